/*
 * Lists exam answer records ten per page and deletes them by group id. A delete comes either from
 * a menu=delete link or from several checked items posted as a comma-separated item field. Every
 * load, postbacks included, runs any requested delete and then rebinds the full list through
 * Page_list, which also builds the paging links and the page dropdown. GetGroup resolves a student
 * id to the name of that student's group.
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
using ZoomLa.BLL;
using System.Data.SqlClient;
using System.Data.OleDb;

public partial class manage_Question_ExAnswerManage : CustomerPageAction
{
    protected B_ExAnswer banswer = new B_ExAnswer();
    protected B_ExClassgroup bgroup = new B_ExClassgroup();
    protected B_ExStudent bstudent = new B_ExStudent();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The delete runs before the list is read, so removed rows are already gone from the page
        // that is shown.
        if (Request.QueryString["menu"] != null && Request.QueryString["menu"] == "delete")
        {
            int id = DataConverter.CLng(Request.QueryString["id"]);
            banswer.DeleteByGroupID(id);
        }
        DataTable dt = banswer.Select_All();
        Page_list(dt);
    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        // Checkboxes sharing the name item post their values as one comma-separated string; for
        // example "3,7" deletes groups 3 and 7.
        string ids = Request.Form["item"];

        if (ids != null && ids != "")
        {
            if (ids.IndexOf(',') > -1)
            {
                string[] strArr = ids.Split(',');
                for (int i = 0; i < strArr.Length; i++)
                {
                    banswer.DeleteByGroupID(DataConverter.CLng(strArr[i]));
                }
            }
            else
            {
                int id = DataConverter.CLng(ids);
                banswer.DeleteByGroupID(id);
            }
            // Reloads the page by script so the list is rebound after the deletes, since Page_Load
            // bound it before this handler ran.
            Response.Write("<script>alert('操作成功!');location.href='ExAnswerManage.aspx';</script>");
        }
    }

    protected string GetGroup(string studid)
    {
        // Two lookups: the student record gives the group id in Stugroup, and that group's
        // Regulationame is returned.
        int id = bstudent.GetSelect(DataConverter.CLng(studid)).Stugroup;
        return bgroup.GetSelect(id).Regulationame;
    }

    #region 分页类Page_list(DataTable Cll)
    public void Page_list(DataTable Cll)
    {
        int currentpage;

        // A value posted from the page dropdown wins over the CurrentPage query value. With
        // neither, Convert.ToInt32(null) gives 0, which the check below turns into page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            currentpage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            currentpage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }

        if (currentpage <= 0)
            currentpage = 1;

        PagedDataSource objPds1 = new PagedDataSource();
        objPds1.DataSource = Cll.DefaultView;
        objPds1.AllowPaging = true;
        objPds1.PageSize = 10;
        // PagedDataSource counts pages from zero, hence the minus one.
        objPds1.CurrentPageIndex = currentpage - 1;
        Repeater1.DataSource = objPds1;
        Repeater1.DataBind();
        //总记录数
        Allnum.Text = Cll.DefaultView.Count.ToString();

        int totalPage = objPds1.PageCount;
        int beforepage = currentpage - 1;
        int nextpage = currentpage + 1;
        int endpage = totalPage;

        #region 判断nextpage的有效性
        // Example: 25 rows give PageCount 3. On page 3, nextpage stays 3 and Downpage is disabled;
        // on page 1, beforepage becomes 0 and Nextpage is disabled.
        if (totalPage <= currentpage)
        {
            nextpage = totalPage;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        #endregion

        #region 判断beforepage的有效性
        if (beforepage <= 0)
        {
            beforepage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        #endregion
        // The first-page link passes 0, which the check above turns into page 1.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + beforepage.ToString() + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + nextpage.ToString() + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + endpage.ToString() + ">尾页</a>";
        Nowpage.Text = currentpage.ToString();
        PageSize.Text = totalPage.ToString();
        Label1.Text = objPds1.PageSize.ToString();

        if (!this.IsPostBack)
        {
            // Page numbers are added only on first load, because the dropdown keeps its items
            // across postbacks.
            for (int i = 1; i <= totalPage; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
    #endregion
}
