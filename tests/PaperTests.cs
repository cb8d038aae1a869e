/*
 * Walks the paper form through adding a paper, refusing a second with the same name and class,
 * editing it in place and going back to the list.
 */
using System.Data;
using Xunit;

public class PaperTests
{
    [Fact]
    public void AddRefuseDuplicateAndEditPaper()
    {
        // The two classes fill the ddlC_ClassId options that the form posts.
        Site.Sql("DELETE FROM Papers_System; DELETE FROM Questions_Class; INSERT INTO Questions_Class VALUES (1, '数学'), (2, '语文');");
        Site site = Site.SignedIn();
        site.Get("Add_Papers_System.aspx?menu=Add");
        Assert.Contains("<option value=\"2\">语文</option>", site.Html);
        site.Post("Add_Papers_System.aspx?menu=Add", "txtPaperName", "期末试卷", "ddlC_ClassId", "2", "EBtnSubmit", "保存");
        Assert.Contains("添加成功", site.Html);
        // With the same name and class again, the page alerts and no second row is stored.
        site.Post("Add_Papers_System.aspx?menu=Add", "txtPaperName", "期末试卷", "ddlC_ClassId", "2", "EBtnSubmit", "保存");
        Assert.Contains("alert('已存在该试卷", site.Html);
        DataTable rows = Site.Sql("SELECT * FROM Papers_System");
        Assert.Equal(1, rows.Rows.Count);
        // SQLite integer columns come back as long.
        long id = (long)rows.Rows[0]["Id"];

        string edit = "Add_Papers_System.aspx?menu=Edit&paper_id=" + id;
        site.Get(edit);
        Assert.Contains("value=\"期末试卷\"", site.Html);
        // Edit mode loads the stored paper back into the form, with class 2 selected.
        Assert.Contains("<option selected=\"selected\" value=\"2\">", site.Html);
        // the view state comes gzip-compressed in CompressViewState's field
        Assert.Matches("name=\"__VSTATE\" id=\"__VSTATE\" value=\"H4sI", site.Html);
        site.Post(edit, "txtPaperName", "期中试卷", "ddlC_ClassId", "2", "EBtnSubmit", "保存");
        Assert.Contains("修改成功", site.Html);
        Assert.Equal("期中试卷", Site.Sql("SELECT p_name FROM Papers_System WHERE Id = " + id).Rows[0][0]);
        Assert.Equal(1L, Site.Count("Papers_System"));

        site.Post(edit, "BtnBack", "返回");
        // BtnBack answers with a redirect, so Location names the list page.
        Assert.EndsWith("/Papers_System_Manage.aspx", site.Location);
    }
}
