/*
 * Checks the score list page: each score shows its course name and the paper's name and begin
 * time, the page count follows the txtPage size, and deleting by link or by checked rows removes
 * scores only.
 */
using Xunit;

public class ScoreStaticsTests
{
    private static Site Setup()
    {
        // Three scores against two courses and one paper.
        Site.Sql("DELETE FROM ScoreStatics; DELETE FROM Course; DELETE FROM Exam_Sys_Papers;"
            + "INSERT INTO Course VALUES (1, '高等数学'), (2, '大学英语'); INSERT INTO Exam_Sys_Papers VALUES (5, '期中考试', '2026-05-06 09:30:00');"
            + "INSERT INTO ScoreStatics VALUES (1, 1, 5), (2, 2, 5), (3, 1, 0);");
        return Site.SignedIn();
    }

    [Fact]
    public void ListsScoresWithCourseAndPaperPagedBySize()
    {
        Site site = Setup();
        string html = site.Get("ScoreStatics.aspx");
        Assert.Contains("<td>大学英语</td>", html);
        Assert.Contains("<td>期中考试</td>", html);
        // The expected text uses the test process's DateTime.ToString, so the site and the tests
        // must format dates alike.
        Assert.Contains("<td>" + new System.DateTime(2026, 5, 6, 9, 30, 0) + "</td>", html);
        // Three rows fit one page at the default size.
        Assert.Contains("<span id=\"PageSize\">1</span>", html);

        html = site.Post("ScoreStatics.aspx", "__EVENTTARGET", "txtPage", "txtPage", "2", "DropDownList1", "1");
        // Two rows a page make two pages, with two rows on the first.
        Assert.Contains("<span id=\"PageSize\">2</span>", html);
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(html, "name=\"item\"").Count);
    }

    [Fact]
    public void DeleteByLinkRemovesOne()
    {
        Setup().Get("ScoreStatics.aspx?menu=delete&id=3");
        Assert.Equal(2L, Site.Count("ScoreStatics"));
        Assert.Equal(0, Site.Sql("SELECT * FROM ScoreStatics WHERE id = 3").Rows.Count);
    }

    [Fact]
    public void DeleteCheckedRemovesScoresAndKeepsCourses()
    {
        Site site = Setup();
        site.Get("ScoreStatics.aspx");
        site.Post("ScoreStatics.aspx", "item", "1", "item", "2", "txtPage", "10", "DropDownList1", "1", "Button3", "x");
        Assert.Contains("操作成功", site.Html);
        Assert.Equal(1L, Site.Count("ScoreStatics"));
        Assert.Equal(2L, Site.Count("Course"));
    }
}
