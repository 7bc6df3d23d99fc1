/*
 * Exercises the fertilizer form and list. Save fills every fertilizer input, with a price of 12.5,
 * and presses EBtnSubmit on the form it is given, so the same helper adds or edits depending on
 * that form. Rows are seeded into Bull_Fertilizer and read back from it directly with sqlite3.
 */
using Xunit;

namespace Bull.Tests;

[Collection("site")]
public class FertilizerTests(Site site)
{
    readonly Browser browser = Browser.SignedIn(site);

    Page Save(Page form, string name) => browser.Submit(form, "EBtnSubmit",
        new() { ["FertilizerName"] = name, ["Price"] = "12.5", ["Reduction"] = "3", ["SmallImg"] = "f.png", ["ShowSwf"] = "f.swf" });

    [Fact]
    public void AddedFertilizerIsListed()
    {
        site.Sql("DELETE FROM Bull_Fertilizer");
        var form = browser.Get("AddFertilizer.aspx");
        Assert.Equal("添加肥料信息", form.Text("lblText"));
        // The form carries a script link back to the list, with its quotes HTML-encoded as &#39;.
        Assert.Contains("location.href=&#39;FertilizerManage.aspx&#39;", form.Html);
        Assert.Contains("添加成功", Save(form, "化肥").Html);
        Assert.Contains("<td>化肥</td><td>12.5</td><td>3</td><td>f.png</td><td>f.swf</td>", browser.Get("FertilizerManage.aspx").Html);
    }

    [Fact]
    public void EditShowsTheFertilizerAndSavesItInPlace()
    {
        site.Sql("INSERT INTO Bull_Fertilizer (FertilizerName, Price, Reduction) VALUES ('旧肥', 12.5, 1)");
        var id = site.Sql("SELECT ID FROM Bull_Fertilizer WHERE FertilizerName='旧肥'");
        var form = browser.Get("AddFertilizer.aspx?menu=edit&ID=" + id);
        Assert.Equal("修改肥料信息", form.Text("lblText"));
        // A stored 12.5 is shown with two decimals.
        Assert.Equal("12.50", form.Field("Price"));
        Assert.Contains("修改成功", Save(form, "新肥").Html);
        // The new name, a reduction of 3 and a zero count for the old name show the edit rewrote
        // the same row, found by its ID.
        Assert.Equal("新肥|3|0", site.Sql($"SELECT FertilizerName, Reduction, (SELECT count(*) FROM Bull_Fertilizer WHERE FertilizerName='旧肥') FROM Bull_Fertilizer WHERE ID={id}"));
    }

    [Fact]
    public void EditOfAMissingFertilizerShowsAnEmptyFormThatAdds()
    {
        var form = browser.Get("AddFertilizer.aspx?menu=edit&ID=99999");
        // An unknown ID gives a blank form with no ID input at all, so the save that follows adds
        // a new row.
        Assert.Equal("", form.Field("FertilizerName"));
        Assert.Null(form.Field("ID"));
        Assert.Contains("添加成功", Save(form, "补的肥").Html);
        Assert.Equal("1", site.Sql("SELECT count(*) FROM Bull_Fertilizer WHERE FertilizerName='补的肥'"));
    }

    [Fact]
    public void DeleteLinkDeletesTheFertilizer()
    {
        site.Sql("INSERT INTO Bull_Fertilizer (FertilizerName) VALUES ('删肥')");
        var id = site.Sql("SELECT ID FROM Bull_Fertilizer WHERE FertilizerName='删肥'");
        browser.Get("FertilizerManage.aspx?menu=delete&ID=" + id);
        Assert.Equal("0", site.Sql("SELECT count(*) FROM Bull_Fertilizer WHERE ID=" + id));
    }
}
