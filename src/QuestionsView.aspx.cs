/*
 * Shows one question read-only from its p_Id query value, turning its stored class, type,
 * difficulty, knowledge point and paper ids into display names. A lookup that finds no matching
 * record leaves its field as it was. An id that is missing or not positive shows nothing. The
 * buttons send the user to the edit form, the add form or back to the question list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZoomLa.Common;
using ZoomLa.BLL;
using ZoomLa.Model;

public partial class manage_Question_QuestionsView : CompressViewState
{
    B_Admin badmin = new B_Admin();
    B_Questions bq = null;
    B_Papers_System bps = null;
    B_Questions_Knowledge bqk = null;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the login check guards this page, and the fields are filled on every request,
        // postbacks included.
        badmin.CheckIsLogin();
        if (Request.QueryString["p_Id"] != null && Request.QueryString["p_Id"] != "")
        {
            int id = DataConverter.CLng(Request.QueryString["p_Id"]);
            if (id > 0)
            {
                bq = new B_Questions();
                M_Questions mQ = bq.GetSelect(id);
                // A positive p_id is taken as proof that the question exists.
                if (mQ != null && mQ.p_id > 0)
                {
                    txtP_title.Text = mQ.p_title;
                    txtP_Content.Text = mQ.p_Content;
                    B_Questions_Class bqc = new B_Questions_Class();
                    M_Questions_Class mqc = bqc.GetSelect(mQ.p_Class);
                    if (mqc != null && mqc.C_id > 0)
                    {
                        txtC_Class.Text = mqc.C_ClassName;
                    }
                    B_Questions_Type bqt = new B_Questions_Type();
                    M_Questions_Type mt = bqt.GetSelectById(mQ.p_Type);
                    if (mt != null && mt.T_Id > 0)
                    {
                        ddlType.Text = mt.T_Name.ToString();
                    }
                    rblDiff.Text = GetDiff(mQ.p_Difficulty);
                    txtAn.Text = mQ.p_Answer;
                    txtKnowledge.Text = GetKnow(mQ.p_Knowledge);
                    // Kept in a hidden field so EBtnSubmit_Click can open the edit form for this
                    // question.
                    hfId.Value = mQ.p_id.ToString();
                    int paperId = mQ.Paper_Id;
                    bps = new B_Papers_System();
                    M_Papers_System mPs = new M_Papers_System();
                    mPs.Id = paperId;
                    // The paper is looked up by a model carrying only its Id.
                    M_Papers_System mpss = bps.GetSelectByM_Ps(mPs);
                    if (mpss != null && mpss.Id > 0)
                    {
                        lblPaper.Text = mpss.p_name;
                    }
                }
            }
        }
    }

    #region 知识点
    /// <summary>
    /// Returns the knowledge point name, or an empty string when no record with a positive K_id is
    /// found.
    /// </summary>
    private string GetKnow(int kid)
    {
        bqk = new B_Questions_Knowledge();
        M_Questions_Knowledge mKno = bqk.GetSelectById(kid);
        if (mKno != null && mKno.K_id > 0)
        {
            return mKno.K_name;
        }
        else
        {
            return "";
        }
    }
    #endregion

    #region 难度
    /// <summary>
    /// Maps difficulty levels 1 to 5 to labels running from basic to very hard; any other value,
    /// such as 0, gives an empty string.
    /// </summary>
    private string GetDiff(int difficulty)
    {
        if (difficulty == 1)
        {
            return "基础";
        }
        else if (difficulty == 2)
        {
            return "容易";
        }
        else if (difficulty == 3)
        {
            return "中等";
        }
        else if (difficulty == 4)
        {
            return "偏难";
        }
        else if (difficulty == 5)
        {
            return "极难";
        }
        return "";
    }
    #endregion

    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        int id = DataConverter.CLng(hfId.Value);
        // Passes the id from the hidden field, so a value that did not convert is sent as 0.
        Response.Redirect("AddQuestion.aspx?Operation=Edit&p_Id=" + id);
    }
    protected void ABtnSubmit_Click(object sender, EventArgs e)
    {
        Response.Redirect("AddQuestion.aspx?Operation=Add");
    }
    protected void BtnBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("QuestionManage.aspx");
    }
}
