/*
 * Covers the level pages backed by Bull_Exp: adding and editing one level, the batch that makes a
 * range of levels, and deleting one or several levels. Insert seeds a level straight into the
 * table with level number and experience both 1 and returns its ID.
 */
using Xunit;

namespace Bull.Tests;

[Collection("site")]
public class RankTests(Site site)
{
    readonly Browser browser = Browser.SignedIn(site);

    string Insert(string name)
    {
        site.Sql($"INSERT INTO Bull_Exp (LevelName, Levelnum, ExpNum) VALUES ('{name}', 1, 1)");
        return site.Sql($"SELECT ID FROM Bull_Exp WHERE LevelName='{name}'");
    }

    [Fact]
    public void AddedLevelIsListed()
    {
        site.Sql("DELETE FROM Bull_Exp");
        var form = browser.Get("AddRank.aspx");
        Assert.Equal("添加等级", form.Text("lblText"));
        var page = browser.Submit(form, "EBtnSubmit", new() { ["LevelName"] = "新手", ["Levelnum"] = "1", ["ExpNum"] = "100" });
        Assert.Contains("添加成功", page.Html);
        Assert.Contains("<td>新手</td><td>1</td><td>100</td>", browser.Get("RankMange.aspx").Html);
    }

    [Fact]
    public void EditShowsTheLevelAndSavesIt()
    {
        var id = Insert("老手");
        var form = browser.Get("AddRank.aspx?menu=edit&ID=" + id);
        Assert.Equal("老手", form.Field("LevelName"));
        var page = browser.Submit(form, "EBtnSubmit", new() { ["ExpNum"] = "500" });
        Assert.Contains("修改成功", page.Html);
        Assert.Equal("老手|1|500", site.Sql("SELECT LevelName, Levelnum, ExpNum FROM Bull_Exp WHERE ID=" + id));
    }

    [Fact]
    public void BatchMakesTheLevelsAndARerunUpdatesThem()
    {
        site.Sql("DELETE FROM Bull_Exp");
        var form = browser.Get("AddRank.aspx");
        // Button2 runs the batch for levels startnum to endnum with the step num.
        Assert.Contains("添加成功", browser.Submit(form, "Button2", new() { ["startnum"] = "1", ["endnum"] = "12", ["num"] = "200" }).Html);
        // With num 200, level 1 gets 200 and each later level n gets 200 × (n + 1), so level 2
        // gets 600 and level 12 gets 2600. Names are LV. followed by a two-digit number.
        Assert.Equal("LV.01|200,LV.02|600,LV.03|800,LV.09|2000,LV.10|2200,LV.12|2600",
            site.Sql("SELECT group_concat(LevelName || '|' || ExpNum) FROM (SELECT * FROM Bull_Exp WHERE Levelnum IN (1,2,3,9,10,12) ORDER BY Levelnum)"));
        // Spoils levels 10 to 12 and then reruns the batch over them. The count staying at 12
        // shows the rerun updated those rows, and their amounts come back as 2200, 2400 and 2600.
        site.Sql("UPDATE Bull_Exp SET ExpNum=1 WHERE Levelnum>=10");
        browser.Submit(form, "Button2", new() { ["startnum"] = "10", ["endnum"] = "12", ["num"] = "200" });
        Assert.Equal("12|2200,2400,2600", site.Sql("SELECT count(*), (SELECT group_concat(ExpNum) FROM (SELECT ExpNum FROM Bull_Exp WHERE Levelnum>=10 ORDER BY Levelnum)) FROM Bull_Exp"));
    }

    [Fact]
    public void DeleteLinkDeletesTheLevel()
    {
        var id = Insert("删我");
        browser.Get("RankMange.aspx?menu=delete&ID=" + id);
        Assert.Equal("0", site.Sql("SELECT count(*) FROM Bull_Exp WHERE ID=" + id));
    }

    [Fact]
    public void BatchDeleteDeletesTheTickedLevels()
    {
        string one = Insert("勾一"), two = Insert("勾二"), three = Insert("勾三"), kept = Insert("不勾");
        var page = browser.Submit(browser.Get("RankMange.aspx"), "BatchDel", new() { ["Item"] = one });
        Assert.Contains("操作成功", page.Html);
        // Two IDs joined by a comma, which is how FormFields posts two ticked Item boxes.
        browser.Submit(browser.Get("RankMange.aspx"), "BatchDel", new() { ["Item"] = two + "," + three });
        Assert.Equal(kept, site.Sql($"SELECT group_concat(ID) FROM Bull_Exp WHERE ID IN ({one},{two},{three},{kept})"));
    }

    [Fact]
    public void BatchDeleteWithNothingTickedDeletesNothing()
    {
        Insert("留着");
        var count = site.Sql("SELECT count(*) FROM Bull_Exp");
        // With no Item field at all, the page warns and deletes nothing.
        var page = browser.Submit(browser.Get("RankMange.aspx"), "BatchDel", new());
        Assert.Contains("请选择要删除的等级！", page.Html);
        Assert.Equal(count, site.Sql("SELECT count(*) FROM Bull_Exp"));
    }
}
