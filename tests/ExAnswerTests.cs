/*
 * Exercises the answer list page against seeded data: paging ten rows a page with each student's
 * class group shown, deleting one row by link, and deleting checked rows by postback; the page is
 * used without signing in.
 */
using Xunit;

public class ExAnswerTests
{
    private static Site Setup()
    {
        // Answer i goes to student 10 + i % 2, so odd ids belong to student 11 in group 2 and even
        // ids to student 10 in group 1.
        Site.Sql("DELETE FROM ExAnswer; DELETE FROM ExStudent; DELETE FROM ExClassgroup;"
            + "INSERT INTO ExClassgroup VALUES (1, '一班'), (2, '二班'); INSERT INTO ExStudent VALUES (10, 1), (11, 2);"
            + "WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 12) INSERT INTO ExAnswer SELECT i, 10 + i % 2 FROM n;");
        return new Site();
    }

    [Fact]
    public void ListsAnswersWithGroupsTenAPage()
    {
        Site site = Setup();
        string html = site.Get("ExAnswerManage.aspx");
        Assert.Contains("<td>11</td>\n                        <td>二班</td>", html.Replace("\r", ""));
        Assert.Contains("<td>10</td>\n                        <td>一班</td>", html.Replace("\r", ""));
        // Twelve answers at ten a page make two pages.
        Assert.Contains("<span id=\"PageSize\">2</span>", html);
        Assert.Equal(10, System.Text.RegularExpressions.Regex.Matches(html, "name=\"item\"").Count);
        html = site.Get("ExAnswerManage.aspx?CurrentPage=2");
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(html, "name=\"item\"").Count);
    }

    [Fact]
    public void DeleteByLinkRemovesOne()
    {
        string html = Setup().Get("ExAnswerManage.aspx?menu=delete&id=5");
        Assert.Contains("<span id=\"Allnum\">11</span>", html);
        Assert.Equal(0, Site.Sql("SELECT * FROM ExAnswer WHERE id = 5").Rows.Count);
    }

    [Fact]
    public void DeleteCheckedRemovesThem()
    {
        Site site = Setup();
        // This GET supplies the hidden fields that the following Post sends back.
        site.Get("ExAnswerManage.aspx");
        site.Post("ExAnswerManage.aspx", "item", "2", "item", "3", "DropDownList1", "1", "Button3", "x");
        Assert.Contains("location.href='ExAnswerManage.aspx'", site.Html);
        Assert.Equal(0, Site.Sql("SELECT * FROM ExAnswer WHERE id IN (2, 3)").Rows.Count);
        Assert.Equal(10L, Site.Count("ExAnswer"));
    }
}
