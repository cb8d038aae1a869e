/*
 * Adds or edits a test paper from an admin page, with the mode set by the menu query value. On
 * first load the page fills the class dropdown. In Edit mode it also reads the paper named by
 * paper_id and keeps that id in ViewState for the submit postback. Submitting first looks up a
 * paper built from the entered name and selected class: a hit shows an alert, otherwise the page
 * updates or inserts and reports the outcome.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZoomLa.Common;
using System.Data.SqlClient;
using ZoomLa.BLL;
using ZoomLa.Model;

public partial class manage_Question_Add_Papers_System : CompressViewState
{
    /// <summary>
    /// Both business objects are created inside the methods that use them, so they hold nothing
    /// between requests.
    /// </summary>
    B_Questions_Class bqc = null;
    B_Papers_System bps = null;
    protected void Page_Load(object sender, EventArgs e)
    {
        // The access check and the admin login check run before any data is read or shown.
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            // The dropdown is filled only on first load; on postback its items and selection come
            // back from view state, so filling it again would add the classes a second time.
            BindDrop();
            if (Request.QueryString["menu"] != null && Request.QueryString["menu"] != "")
            {
                string menu = Request.QueryString["menu"].ToString();
                if (Request.QueryString["paper_id"] != null && Request.QueryString["paper_id"] != "")
                {
                    int paperId = DataConverter.CLng(Request.QueryString["paper_id"].ToString());
                    // Stored so EBtnSubmit_Click knows which paper to update; there the query
                    // string is read again only for the mode.
                    this.ViewState["paper_id"] = paperId;
                    bps = new B_Papers_System();
                    M_Papers_System mPs = new M_Papers_System();
                    mPs.Id = paperId;
                    M_Papers_System mps = bps.GetSelectByM_Ps(mPs);

                    if (menu.Trim().Equals("Edit"))
                    {
                        Label1.Text = "修改试卷";
                        Label2.Text = "修改试卷";
                        ddlC_ClassId.Visible = true;
                        if (mps != null && mps.Id > 0)
                        {
                            txtPaperName.Text = mps.p_name;
                            // Setting Text on the dropdown selects the item whose value equals the
                            // paper's class id, matching the C_id values loaded by BindDrop.
                            ddlC_ClassId.Text = mps.p_type.ToString();
                            hfC_Id.Value = mps.Id.ToString();
                        }

                    }
                }
                // Add mode only changes the headings and leaves the form empty.
                if (menu.Trim().Equals("Add"))
                {
                    Label1.Text = "添加试卷";
                    Label2.Text = "添加试卷";
                }
            }
        }
    }

    /// <summary>
    /// Builds one dropdown item per class row, with C_id as the value and C_ClassName as the
    /// visible text; a null or empty table leaves the list empty.
    /// </summary>
    private void BindDrop()
    {
        bqc = new B_Questions_Class();
        DataTable dt = bqc.Select_All();
        if (dt != null && dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem lt = new ListItem();
                lt.Value = dt.Rows[i]["C_id"].ToString();
                lt.Text = dt.Rows[i]["C_ClassName"].ToString();
                ddlC_ClassId.Items.Add(lt);
            }
        }
    }

    protected void BtnBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("Papers_System_Manage.aspx");
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        bps = new B_Papers_System();
        M_Papers_System mps = new M_Papers_System();
        mps.p_name = txtPaperName.Text;
        mps.p_type = DataConverter.CLng(ddlC_ClassId.SelectedValue);
        // The lookup model carries only the entered name and the selected class. A returned record
        // with a positive Id is treated as a paper that already exists, and nothing is saved.
        M_Papers_System mm = bps.GetSelectByM_Ps(mps);
        if (mm != null && mm.Id > 0)
        {
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "script", "<script>alert('已存在该试卷,请重新编辑!');</script>");
        }
        else
        {
            if (Request.QueryString["menu"] != null && Request.QueryString["menu"] != "")
            {
                string menu = Request.QueryString["menu"].ToString();

                if (menu.Trim().Equals("Edit"))
                {
                    // The id comes from ViewState set during the first load, not from the form, so
                    // it survives the postback.
                    int paId = DataConverter.CLng(this.ViewState["paper_id"]);
                    mm.Id = paId;
                    mm.p_name = txtPaperName.Text.Trim();
                    mm.p_type = DataConverter.CLng(ddlC_ClassId.SelectedValue);

                    bool result = bps.GetUpdate(mm);
                    if (result)
                    {
                        function.WriteMessage("修改成功!", "/Manage/Question/Papers_System_Manage.aspx", "修改试卷");
                    }
                    else
                    {
                        function.WriteErrMsg("修改失败!");
                    }
                }
                else
                {
                    mm.p_name = txtPaperName.Text.Trim();
                    mm.p_type = DataConverter.CLng(ddlC_ClassId.SelectedValue);
                    // GetInsert returns the new id; any value that is not positive is treated as
                    // failure.
                    int newId = bps.GetInsert(mm);
                    if (newId > 0)
                    {
                        function.WriteMessage("添加成功!", "/Manage/Question/Papers_System_Manage.aspx", "添加试卷");
                    }
                    else
                    {
                        function.WriteErrMsg("添加失败!");
                    }
                }
            }
        }
    }
}
