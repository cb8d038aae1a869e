/*
 * Lists score statistics records in a paged Repeater and deletes them by group id, either one
 * record from a "menu=delete" query string or several from the posted "item" form values. Every
 * request checks access and admin login, reloads all records through Select_All and hands the
 * table to Page_list. Page_list reads the page number and page size from the form or query string,
 * binds the page and builds the first, previous, next and last links. The Get* helpers turn a
 * stored course or paper id into a name or start time.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZoomLa.BLL;
using ZoomLa.Common;
using ZoomLa.Model;
public partial class manage_Question_ScoreStatics : CustomerPageAction
{
    B_Course bcourse = new B_Course();
    B_ScoreStatics bscore = new B_ScoreStatics();
    B_Admin badmin = new B_Admin();
    B_Exam_Sys_Papers bps = new B_Exam_Sys_Papers();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        badmin.CheckIsLogin();
        // The delete runs only on a plain request and before Select_All, so the list bound below
        // already leaves out the deleted group.
        if (!Page.IsPostBack && !string.IsNullOrEmpty(Request.QueryString["menu"]) && Request.QueryString["menu"] == "delete")
        {
            int id = DataConverter.CLng(Request.QueryString["id"]);
            bscore.DeleteByGroupID(id);
        }
        DataTable dt = bscore.Select_All();
        if (dt != null)
        {
            Page_list(dt);
        }
    }

    public string GetCourse(string course)
    {
        int id = DataConverter.CLng(course);
        M_Course model = bcourse.GetSelect(id);
        // A null model or one with id 0 counts as not found and yields an empty string, so a bad
        // id renders as a blank cell instead of throwing.
        if (model != null && model.id > 0)
        {
            return model.CourseName;
        }
        return "";
    }
    public string GetPName(string paperId)
    {
        int id = DataConverter.CLng(paperId);
        M_Exam_Sys_Papers model = bps.GetSelect(id);
        if (model != null && model.id > 0)
        {
            return model.p_name;
        }
        return "";
    }
    public string GetPTime(string paperId)
    {
        int id = DataConverter.CLng(paperId);
        M_Exam_Sys_Papers model = bps.GetSelect(id);
        if (model != null && model.id > 0)
        {
            // The begin time goes through CDate and is then formatted with the server's current
            // culture.
            return DataConverter.CDate(model.p_BeginTime).ToString();
        }
        return "";
    }




    /// <summary>
    /// 分页函数
    /// </summary>
    public void Page_list(DataTable Cll)
    {
        int showPage;
        int prevPage;
        int CurrentPage = 0;
        // The posted dropdown value wins over the query string. With neither present,
        // Convert.ToInt32 of a null string gives 0, which is clamped to page 1 below.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        showPage = CurrentPage;
        if (showPage <= 0)
        {
            showPage = 1;
        }
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = Cll.DefaultView;
        pds.AllowPaging = true;
        if (Request.QueryString["txtPage"] != null && Request.QueryString["txtPage"] != "")
        {
            pds.PageSize = DataConverter.CLng(Request.QueryString["txtPage"]);
        }
        // A posted page size overrides one from the query string. If neither is given, the
        // PagedDataSource keeps its default size.
        if (Request.Form["txtPage"] != null && Request.Form["txtPage"] != "")
        {
            pds.PageSize = DataConverter.CLng(Request.Form["txtPage"]);
        }
        // showPage counts from 1 but CurrentPageIndex counts from 0, so page 3 becomes index 2.
        pds.CurrentPageIndex = showPage - 1;
        Repeater1.DataSource = pds;
        Repeater1.DataBind();
        Allnum.Text = Cll.DefaultView.Count.ToString();
        int allpage = pds.PageCount;
        prevPage = showPage - 1;
        int nextPage = showPage + 1;
        int lastPage = allpage;
        // On or past the last page the next link points at the last page and is disabled. With 5
        // pages on page 5, nextPage stays 5.
        if (allpage <= showPage)
        {
            nextPage = allpage;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // On page 1, prevPage is 0 and the previous link is disabled.
        if (prevPage <= 0)
        {
            prevPage = 0;
            // Nextpage carries the previous-page link and Downpage the next-page link, as the
            // texts set below show.
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        // Query string keys match without regard to case, so Currentpage here is read as
        // CurrentPage, and the 0 in the first-page link is clamped to page 1.
        Toppage.Text = "<a href=?Currentpage=0&txtPage=" + pds.PageSize + ">首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + prevPage + "&txtPage=" + pds.PageSize + " >上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + nextPage + "&txtPage=" + pds.PageSize + " >下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + lastPage + "&txtPage=" + pds.PageSize + " >尾页</a>";
        Nowpage.Text = showPage.ToString();
        PageSize.Text = allpage.ToString();
        txtPage.Text = pds.PageSize.ToString();
        if (!Page.IsPostBack)
        {
            int i;
            // The dropdown is filled only on the first load, with one entry per page from 1 to the
            // page count.
            for (i = 1; i <= allpage; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }

    protected void txtPage_TextChanged(object sender, EventArgs e)
    {
        ViewState["page"] = "1";
        DataTable dt = bscore.Select_All();
        if (dt != null)
        {
            Page_list(dt);
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        DataTable dt = bscore.Select_All();
        if (dt != null)
        {
            Page_list(dt);
        }
    }

    /// <summary>
    /// Checkboxes that share the name "item" post their values as one comma-joined string, and each
    /// id in it is deleted. The list bound during Page_Load still shows the deleted rows, so the
    /// script reloads the page after the alert.
    /// </summary>
    protected void Button3_Click(object sender, EventArgs e)
    {
        string ids = Request.Form["item"];
        if (ids != null && ids != "")
        {
            if (ids.IndexOf(',') > -1)
            {
                string[] strArr = ids.Split(',');
                for (int i = 0; i < strArr.Length; i++)
                {
                    bscore.DeleteByGroupID(DataConverter.CLng(strArr[i]));
                }
            }
            else
            {
                bscore.DeleteByGroupID(DataConverter.CLng(ids));
            }
            Response.Write("<script>alert('操作成功!');location.href='ScoreStatics.aspx';</script>");
        }
    }
}
