/*
 * Covers the user question list page: paging by a page size and a page picker, filtering by user
 * paper, deleting by link, and copying checked questions into the system Questions bank with
 * duplicates refused. Setup puts questions 1 and 2 in user paper 3 and question 3 in no paper.
 */
using System.Data;
using Xunit;

public class QuestionUserTests
{
    private static Site Setup()
    {
        Site.Sql("DELETE FROM Questions_User; DELETE FROM Papers_User; DELETE FROM Questions; DELETE FROM Questions_Class; DELETE FROM Questions_Type; DELETE FROM Questions_Knowledge;"
            + "INSERT INTO Questions_Class VALUES (1, '数学'); INSERT INTO Questions_Type VALUES (2, '单选题'); INSERT INTO Questions_Knowledge VALUES (4, '导数');"
            + "INSERT INTO Papers_User VALUES (3, '小明的试卷');"
            + "INSERT INTO Questions_User (p_id, p_title, p_Content, p_Class, p_Type, p_Difficulty, p_Answer, p_Knowledge, Paper_Id, p_CreateTime, p_Inputer, p_Views) VALUES"
            + " (1, '题一', '内容一', 1, 2, 1, 'A', 4, 3, '2026-03-04 08:00:00', 'xm', 5), (2, '题二', '内容二', 1, 2, 5, 'B', 0, 3, '2026-03-05 08:00:00', 'xm', 0),"
            + " (3, '题三', '内容三', 0, 0, 0, 'C', 0, 0, '2026-03-06 08:00:00', 'xh', 1);");
        return Site.SignedIn();
    }

    [Fact]
    public void ListPagesThroughAllQuestions()
    {
        Site site = Setup();
        // txtPage sets the rows per page: three questions at two a page give two pages, the first
        // holding questions 1 and 2.
        string html = site.Get("Question_User_Manage.aspx?txtPage=2");
        Assert.Contains(">题一</a>", html);
        Assert.Contains("<span id=\"PageSize\">2</span>", html);
        Assert.Contains(">数学</span>", html);
        // Question 2's difficulty 5 shows as 极难.
        Assert.Contains(">极难</span>", html);
        Assert.DoesNotContain(">题三</a>", html);

        // Firing DropDownList1 with value 2 jumps to page 2, which holds only question 3.
        html = site.Post("Question_User_Manage.aspx?txtPage=2", "__EVENTTARGET", "DropDownList1", "DropDownList1", "2", "txtPage", "2");
        Assert.Contains(">题三</a>", html);
        Assert.DoesNotContain(">题一</a>", html);
        Assert.Contains("<span id=\"Nowpage\">2</span>", html);

        // A CurrentPage past the end, 9 of 2 pages, settles on the last page.
        html = site.Get("Question_User_Manage.aspx?txtPage=2&CurrentPage=9");
        Assert.Contains(">题三</a>", html);
        Assert.Contains("<span id=\"Nowpage\">2</span>", html);

        site.Get("Question_User_Manage.aspx?txtPage=1&CurrentPage=3");
        // From page 3 of 3 at one a page, changing txtPage to 2 returns to page 1 of 2, even
        // though DropDownList1 still posts 3.
        html = site.Post("Question_User_Manage.aspx?txtPage=1&CurrentPage=3", "__EVENTTARGET", "txtPage", "txtPage", "2", "DropDownList1", "3");
        Assert.Contains(">题一</a>", html);
        Assert.Contains("<span id=\"Nowpage\">1</span>/<span id=\"PageSize\">2</span>", html);
    }

    [Fact]
    public void PaperIdKeepsThatPapersQuestions()
    {
        Site site = Setup();
        string html = site.Get("Question_User_Manage.aspx?pa_id=3");
        Assert.Contains("所属试卷:小明的试卷", html);
        Assert.Contains(">题二</a>", html);
        Assert.DoesNotContain(">题三</a>", html);

        html = site.Get("Question_User_Manage.aspx?pa_id=3&txtPage=1");
        // Following the Endpage link keeps pa_id, so the last page still shows only paper 3's
        // questions.
        html = site.Get("Question_User_Manage.aspx" + System.Text.RegularExpressions.Regex.Match(html, "<span id=\"Endpage\"><a href=([^>]*)>").Groups[1].Value);
        Assert.Contains("所属试卷:小明的试卷", html);
        Assert.Contains(">题二</a>", html);
    }

    [Fact]
    public void DeleteRemovesTheQuestion()
    {
        Assert.Contains("删除成功", Setup().Get("Question_User_Manage.aspx?menu=del&p_Id=2"));
        Assert.Equal(0, Site.Sql("SELECT * FROM Questions_User WHERE p_id = 2").Rows.Count);
        Assert.Equal(2L, Site.Count("Questions_User"));
    }

    [Fact]
    public void CopyCheckedQuestionsIntoTheSystemBank()
    {
        Site site = Setup();
        site.Get("Question_User_Manage.aspx?pa_id=3");
        // ctl02 and ctl03 are the check boxes of the first two grid rows, questions 1 and 2;
        // txtPage 10 keeps both on the page.
        site.Post("Question_User_Manage.aspx?pa_id=3", "gvCard$ctl02$chkSel", "on", "gvCard$ctl03$chkSel", "on", "txtPage", "10", "DropDownList1", "1", "BtnAdd", "x");
        Assert.Contains("添加成功", site.Html);
        DataTable rows = Site.Sql("SELECT * FROM Questions ORDER BY p_title");
        Assert.Equal(2, rows.Rows.Count);
        // The first row by title is the copy of question 1, and its fields must all come through.
        DataRow copy = rows.Rows[0];
        Assert.Equal("题一", copy["p_title"]);
        Assert.Equal("内容一", copy["p_Content"]);
        Assert.Equal("A", copy["p_Answer"]);
        Assert.Equal(4L, copy["p_Knowledge"]);
        Assert.Equal("xm", copy["p_Inputer"]);
        Assert.Equal(5L, copy["p_Views"]);
        Assert.Equal(new System.DateTime(2026, 3, 4, 8, 0, 0), copy["p_CreateTime"]);

        // Posting question 2 again matches an existing title and content, so the page alerts and
        // the count stays 2.
        site.Post("Question_User_Manage.aspx?pa_id=3", "gvCard$ctl03$chkSel", "on", "txtPage", "10", "DropDownList1", "1", "BtnAdd", "x");
        Assert.Contains("alert('已存在该试题", site.Html);
        Assert.Equal(2L, Site.Count("Questions"));
    }
}
