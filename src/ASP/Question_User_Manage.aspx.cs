/*
 * Lists user questions in a paged GridView, either all of them or, when pa_id is given, only those
 * of one paper. A first GET with menu=del deletes by p_Id before listing. Page_Load runs its
 * checks and binds once through RepNodeBind. Later rebinds come only from the page-size,
 * page-dropdown and add handlers. Paging state arrives three ways: query-string links, posted form
 * fields and a one-shot ViewState "page" entry. Each bound row reloads its record to fill the
 * type, class, knowledge and difficulty labels.
 */
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using ZoomLa.BLL;
    using ZoomLa.Common;
    using ZoomLa.Model;

    public class manage_Question_Question_User_Manage : ZoomLa.Common.CompressViewState, IRequiresSessionState
    {
        protected Label lblPaper;
        protected HtmlGenericControl nocontent;
        protected GridView gvCard;
        protected CheckBox CheckSelectAll;
        protected Button BtnAdd;
        protected Label Allnum;
        protected Label Toppage;
        protected Label Nextpage;
        protected Label Downpage;
        protected Label Endpage;
        protected Label Nowpage;
        protected Label PageSize;
        protected TextBox txtPage;
        protected DropDownList DropDownList1;
        protected RangeValidator RangeValidator1;
        protected HtmlForm form1;

        /// <summary>
        /// RepNodeBind, gvCard_RowDataBound, GetKnow and BtnAdd_Click replace these with new
        /// instances before use; only the delete branch in Page_Load uses the initial bqu.
        /// </summary>
        private B_Questions_User bqu = new B_Questions_User();
        private B_Questions_Class bqc = new B_Questions_Class();
        private B_Papers_User bpu = new B_Papers_User();
        private B_Questions_Knowledge bqk = new B_Questions_Knowledge();
        protected DefaultProfile Profile
        {
            get
            {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
        protected ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Both calls come before the delete branch below, so it runs only after them.
            function.AccessRulo();
            B_Admin bll = new B_Admin();
            bll.CheckIsLogin();
            // On postbacks the grid is rebound only by the handlers that call RepNodeBind;
            // CheckSelectAll_CheckedChanged works on the rows kept from the last bind.
            if (!(base.IsPostBack))
            {
                if ((Request.QueryString["menu"] != null) && (Request.QueryString["menu"] == "del"))
                {
                    // The script's location.href reloads the page without menu=del, so a browser
                    // refresh after the alert does not repeat the delete.
                    int id = DataConverter.CLng(Request.QueryString["p_Id"]);
                    bqu.DeleteByGroupID(id);
                    Response.Write("<script>alert('删除成功!');location.href='Question_User_Manage.aspx';</script>");
                }
                RepNodeBind();
            }
        }

        /// <summary>
        /// A new page size starts again at the page set in ViewState. Otherwise a posted
        /// DropDownList1 value takes precedence over the CurrentPage query value. Any value of
        /// zero or below is shown as page 1.
        /// </summary>
        private void RepNodeBind()
        {
            int CurrentPage;
            if (this.ViewState["page"] != null)
            {
                CurrentPage = DataConverter.CLng(this.ViewState["page"]);
                this.ViewState.Remove("page");
            }
            else if (Request.Form["DropDownList1"] != null)
            {
                CurrentPage = DataConverter.CLng(Request.Form["DropDownList1"]);
            }
            else
            {
                CurrentPage = DataConverter.CLng(Request.QueryString["CurrentPage"]);
            }
            int showPage = CurrentPage;
            if (showPage <= 0) { showPage = 1; }
            bqu = new B_Questions_User();
            List<M_Questions_User> cards = new List<M_Questions_User>();
            // An empty pa_id counts as absent and lists every user question through
            // SelectQuestionUsers.
            if ((Request.QueryString["pa_id"] != null) && (Request.QueryString["pa_id"] != ""))
            {
                int pid = DataConverter.CLng(Request.QueryString["pa_id"]);
                cards = bqu.GetSelectByPId(pid);
                lblPaper.Visible = true;
                bpu = new B_Papers_User();
                M_Papers_User mpu = new M_Papers_User();
                mpu.Id = pid;
                M_Papers_User mp = bpu.GetSelectByM_Pu(mpu);
                // The paper name line is filled only when GetSelectByM_Pu returns a record with a
                // positive Id; otherwise lblPaper is visible with its existing text.
                if ((mp != null) && (mp.Id > 0))
                {
                    // P_name is HTML-encoded because the label text is rendered as markup.
                    lblPaper.Text = "<font color='red'>所属试卷:" + HttpUtility.HtmlEncode(mp.P_name) + "</font> &nbsp;   <a href='Papers_User_Manage.aspx'>返回</a>";
                }
            }
            else
            {
                cards = bqu.SelectQuestionUsers();
                lblPaper.Visible = false;
            }
            // Unless txtPage is supplied, pds keeps PagedDataSource's default page size of 10.
            PagedDataSource pds = new PagedDataSource();
            pds.DataSource = cards;
            if ((cards != null) && (cards.Count > 0))
            {
                nocontent.Style["display"] = "none";
                gvCard.Visible = true;
            }
            else
            {
                nocontent.Style["display"] = "";
                gvCard.Visible = false;
            }
            if ((Request.QueryString["txtPage"] != null) && (Request.QueryString["txtPage"] != ""))
            {
                pds.PageSize = System.Convert.ToInt32(Request.QueryString["txtPage"]);
            }
            // The posted txtPage is applied after the query-string one, so it wins when both are
            // present; Convert.ToInt32 throws FormatException on non-numeric text.
            if ((Request.Form["txtPage"] != null) && (Request.Form["txtPage"] != ""))
            {
                pds.PageSize = System.Convert.ToInt32(Request.Form["txtPage"]);
            }
            pds.AllowPaging = true;
            // showPage is 1-based and CurrentPageIndex is 0-based, so page 3 becomes index 2.
            pds.CurrentPageIndex = showPage - 1;
            gvCard.PageSize = pds.PageSize;
            // When one page holds every item, the first page is forced whatever was asked; with
            // size 10 and 7 cards, a request for page 4 shows index 0 and page 1.
            if ((pds != null) && (pds.PageSize >= cards.Count))
            {
                pds.CurrentPageIndex = 0;
                showPage = 1;
            }
            // A page past the last, for example after deletions, shows the last page.
            else if (showPage > pds.PageCount)
            {
                // With 25 cards at size 10 PageCount is 3, so a request for page 5 shows page 3 at
                // index 2.
                showPage = pds.PageCount;
                pds.CurrentPageIndex = showPage - 1;
            }
            gvCard.DataSource = pds;
            gvCard.DataBind();
            if ((cards != null) && (cards.Count > 0))
            {
                Allnum.Text = cards.Count + "";
            }
            else { Allnum.Text = "0"; }
            // prevPage and nextPage are 1-based numbers for the links; nextPage is clamped to
            // pageCount on the last page.
            int pageCount = pds.PageCount;   //总页数
            int prevPage = showPage - 1;  //得到前一页数
            int nextPage = showPage + 1;  //下一页
            int lastPage = pageCount;//尾页
            // Downpage carries the next-page link and is disabled once showPage reaches or passes
            // pageCount.
            if (pageCount <= showPage)
            {
                nextPage = pageCount;
                this.Downpage.Enabled = false;
            }
            else { this.Downpage.Enabled = true; }
            // Nextpage carries the previous-page link (上一页) and is disabled on page 1, where
            // prevPage is clamped to 0.
            if (prevPage <= 0)
            {
                prevPage = 0;
                this.Nextpage.Enabled = false;
            }
            else { this.Nextpage.Enabled = true; }
            // txtPage echoes the size in use, so the links below keep the page size across
            // navigation.
            txtPage.Text = pds.PageSize + "";
            // The type and paper values are URL-encoded so that they cannot break the hand-built
            // query strings below.
            string typeParam = HttpUtility.UrlEncode(Request.QueryString["type"] ?? "");
            string paperParam = HttpUtility.UrlEncode(Request.QueryString["pa_id"] ?? "");
            // The links send Currentpage, which matches RepNodeBind's CurrentPage lookup because
            // ASP.NET query-string keys are case-insensitive; Currentpage=0 is shown as page 1.
            Toppage.Text = "<a href=?txtPage=" + txtPage.Text + "&type=" + typeParam + "&pa_id=" + paperParam + "&Currentpage=0>首页</a>";
            Nextpage.Text = "<a href=?txtPage=" + txtPage.Text + "&type=" + typeParam + "&pa_id=" + paperParam + "&Currentpage=" + prevPage + ">上一页</a>";
            Downpage.Text = "<a href=?txtPage=" + txtPage.Text + "&type=" + typeParam + "&pa_id=" + paperParam + "&Currentpage=" + nextPage + ">下一页</a>";
            Endpage.Text = "<a href=?txtPage=" + txtPage.Text + "&type=" + typeParam + "&pa_id=" + paperParam + "&Currentpage=" + lastPage + ">尾页</a>";
            PageSize.Text = pageCount + "";
            Nowpage.Text = showPage + "";
            // The dropdown is rebuilt with pages 1 to pageCount and set to the shown page, so its
            // posted value drives the next RepNodeBind.
            DropDownList1.Items.Clear();
            for (int i = 1; i <= pageCount; i++)
            {
                this.DropDownList1.Items.Add(i.ToString());
            }
            this.DropDownList1.SelectedValue = Nowpage.Text;
        }

        protected void gvCard_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            // For each data row the record is reloaded by the id in hfId, and separate lookups
            // fill each label, so each row costs several data calls.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HiddenField hfId = (HiddenField)e.Row.FindControl("hfId");
                int id = DataConverter.CLng(hfId.Value);
                Label lblDiff = (Label)e.Row.FindControl("lblDiff");
                Label lblClass = (Label)e.Row.FindControl("lblClass");
                Label lblType = (Label)e.Row.FindControl("lblType");
                Label lblKnow = (Label)e.Row.FindControl("lblKnow");
                bqu = new B_Questions_User();
                M_Questions_User qm = bqu.GetSelect(id);
                // Rows whose record is missing or whose p_Content is an empty string keep their
                // template labels and get no link.
                if ((qm != null) && (qm.p_Content != ""))
                {
                    B_Questions_Type bt = new B_Questions_Type();
                    M_Questions_Type tm = bt.GetSelectById(qm.p_Type);
                    // The type and class labels are set only when the lookup returns a record with
                    // a positive id.
                    if ((tm != null) && (tm.T_Id > 0))
                    {
                        lblType.Text = tm.T_Name;
                    }
                    bqc = new B_Questions_Class();
                    M_Questions_Class cm = bqc.GetSelect(qm.p_Class);
                    if ((cm != null) && (cm.C_id > 0))
                    {
                        lblClass.Text = cm.C_ClassName;
                    }
                    lblKnow.Text = GetKnow(qm.p_Knowledge);
                    HyperLink hl = (HyperLink)e.Row.FindControl("lbTitle");
                    // The title link opens Questions_User_Show.aspx for this row's id.
                    hl.NavigateUrl = "Questions_User_Show.aspx?p_Id=" + id;
                    hl.Attributes.Add("title", "双击查看信息");
                    lblDiff.Text = GetDiff(qm.p_Difficulty);
                }
            }
        }

        /// <summary>
        /// Returns the knowledge point's K_name, or an empty string when no record with a positive
        /// K_id is found.
        /// </summary>
        private string GetKnow(int kid)
        {
            bqk = new B_Questions_Knowledge();
            M_Questions_Knowledge km = bqk.GetSelectById(kid);
            if ((km != null) && (km.K_id > 0))
            {
                return km.K_name;
            }
            else { return ""; }
        }

        /// <summary>
        /// Returns the first 50 characters of longer text and shorter text unchanged.
        /// </summary>
        private string GetCon(string con)
        {
            if (con.Length > 50)
            {
                return con.Substring(0, 50);
            }
            else { return con; }
        }

        protected void txtPage_TextChanged(object sender, System.EventArgs e)
        {
            // RepNodeBind removes this entry after reading it, so the reset to page 1 under the
            // new size applies to this bind only.
            this.ViewState["page"] = "1";
            RepNodeBind();
        }

        protected void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // RepNodeBind reads the chosen page from the posted DropDownList1 value, since
            // ViewState "page" is not set here.
            RepNodeBind();
        }

        protected void CheckSelectAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Sets chkSel on every row to match the header box; gvCard.Rows holds only the rows of
            // the current page.
            for (int i = 0; i < gvCard.Rows.Count; i++)
            {
                CheckBox cb = (CheckBox)gvCard.Rows[i].FindControl("chkSel");
                if (CheckSelectAll.Checked)
                {
                    cb.Checked = true;
                }
                else
                {
                    cb.Checked = false;
                }
            }
        }

        /// <summary>
        /// Copies each checked row into the system questions via B_Questions.GetInsert. A title and
        /// content match from GetSelectByCon shows an alert and returns without rebinding, and rows
        /// handled before it stay inserted. A failed insert calls WriteErrMsg and leaves the loop
        /// before the rebind.
        /// </summary>
        protected void BtnAdd_Click(object sender, System.EventArgs e)
        {
            bqu = new B_Questions_User();
            B_Questions bq = new B_Questions();
            int id = 0;
            for (int i = 0; i < gvCard.Rows.Count; i++)
            {
                CheckBox cb = (CheckBox)gvCard.Rows[i].FindControl("chkSel");
                if (cb.Checked)
                {
                    id = DataConverter.CLng(((HiddenField)gvCard.Rows[i].FindControl("hfId")).Value);
                    M_Questions_User qm = bqu.GetSelect(id);
                    if ((qm != null) && (qm.p_id > 0))
                    {
                        // A match needs a returned record with a positive p_id; otherwise m is
                        // used as the record to fill and insert.
                        M_Questions m = bq.GetSelectByCon(qm.p_title, qm.p_Content);
                        if ((m != null) && (m.p_id > 0))
                        {
                            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script>alert('已存在该试题,请重新添加!');</script>");
                            return;
                        }
                        else
                        {
                            // Only the fields below are copied onto m; GetInsert returns the new
                            // id, and zero or less counts as failure.
                            m.p_Answer = qm.p_Answer;
                            m.p_Class = qm.p_Class;
                            m.p_Content = qm.p_Content;
                            m.p_CreateTime = qm.p_CreateTime;
                            m.p_Difficulty = qm.p_Difficulty;
                            m.p_Inputer = qm.p_Inputer;
                            m.p_Knowledge = qm.p_Knowledge;
                            m.p_title = qm.p_title;
                            m.p_Type = qm.p_Type;
                            m.p_Views = qm.p_Views;
                            int newId = bq.GetInsert(m);
                            if (newId <= 0)
                            {
                                function.WriteErrMsg("添加失败!");
                                break;
                            }
                            else
                            {
                                function.WriteMessage("添加成功", "Question_User_Manage.aspx", "添加为系统试题成功");
                            }
                        }
                    }
                }
            }
            RepNodeBind();
        }

        /// <summary>
        /// Maps difficulty 1 to 5 onto labels from 基础 to 极难, so 3 gives 中等; any other value gives
        /// an empty string.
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
            else
            {
                return "";
            }
        }
    }
}
