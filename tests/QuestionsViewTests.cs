/*
 * Checks the question view page: each id the question holds is shown by the linked row's name, the
 * edit button redirects to AddQuestion, and an unknown id gives an empty form.
 */
using Xunit;

public class QuestionsViewTests
{
    [Fact]
    public void ShowsEachFieldOfAQuestionByName()
    {
        // Question 7 points at class 1, type 2, knowledge 4 and paper 6, each seeded with a name.
        Site.Sql("DELETE FROM Questions; DELETE FROM Questions_Class; DELETE FROM Questions_Type; DELETE FROM Questions_Knowledge; DELETE FROM Papers_System;"
            + "INSERT INTO Questions_Class VALUES (1, '数学'); INSERT INTO Questions_Type VALUES (2, '单选题'); INSERT INTO Questions_Knowledge VALUES (4, '导数');"
            + "INSERT INTO Papers_System VALUES (6, '期末试卷', 1);"
            + "INSERT INTO Questions (p_id, p_title, p_Content, p_Class, p_Type, p_Difficulty, p_Answer, p_Knowledge, Paper_Id) VALUES (7, '求导', 'x^2 的导数', 1, 2, 3, '2x', 4, 6);");
        Site site = Site.SignedIn();
        string html = site.Get("QuestionsView.aspx?p_Id=7");
        Assert.Contains("value=\"求导\" name=\"txtP_title\"", html);
        Assert.Contains("x^2 的导数", html);
        Assert.Contains("value=\"数学\" name=\"txtC_Class\"", html);
        Assert.Contains("<span id=\"ddlType\">单选题</span>", html);
        // Difficulty 3 is shown as 中等.
        Assert.Contains("<span id=\"rblDiff\">中等</span>", html);
        Assert.Contains("2x</textarea>", html);
        Assert.Contains("value=\"导数\" name=\"txtKnowledge\"", html);
        Assert.Contains("<span id=\"lblPaper\">期末试卷</span>", html);

        site.Post("QuestionsView.aspx?p_Id=7", "EBtnSubmit", "修改");
        Assert.EndsWith("/AddQuestion.aspx?Operation=Edit&p_Id=7", site.Location);

        // Id 99 matches no row, so the title input has no value and the paper label is empty.
        html = site.Get("QuestionsView.aspx?p_Id=99");
        Assert.Contains("<input type=\"text\" name=\"txtP_title\"", html);
        Assert.Contains("<span id=\"lblPaper\"></span>", html);
    }
}
