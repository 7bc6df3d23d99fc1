/*
 * Drives the bull add, edit, list and delete pages through a signed-in Browser and checks both the
 * HTML and the Bull_Niu rows read back with sqlite3, whose columns come joined by "|". Add sets
 * the name and presses EBtnSubmit on whatever form it is given. On an edit form, inputs that are
 * not passed keep the values the form was showing. Every test shares one Site and its database, so
 * each test either empties Bull_Niu first or looks rows up by a name no other test uses.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Bull.Tests;

[Collection("site")]
public class BullTests(Site site)
{
    readonly Browser browser = Browser.SignedIn(site);

    Page Add(Page form, string name, Dictionary<string, string> fields)
    {
        // Overwrites any NiuName in fields, so callers pass only the other inputs.
        fields["NiuName"] = name;
        return browser.Submit(form, "EBtnSubmit", fields);
    }

    [Fact]
    public void AddedBullIsListedWithItsValues()
    {
        site.Sql("DELETE FROM Bull_Niu");
        var page = Add(browser.Get("AddBull.aspx"), "黄牛",
            new() { ["Appetite"] = "7", ["BigImg"] = "big.png", ["smallimg"] = "small.png", ["BuyMoney"] = "300" });
        Assert.Contains("添加成功", page.Html);
        // Inputs that are not posted fall back to defaults, so NiuType and Savvy read 0. BuyMoney
        // reads 300.0 because sqlite3 prints the stored real value, while the list below shows it
        // as 300.
        Assert.Equal("0|7|0|big.png|small.png|300.0", site.Sql("SELECT NiuType, Appetite, Savvy, BigImg, smallImg, BuyMoney FROM Bull_Niu WHERE NiuName='黄牛'"));
        Assert.Matches("<td>黄牛</td><td>0</td><td>7</td>.*<td>big.png</td><td>small.png</td><td>300</td>", browser.Get("BullManage.aspx").Html);
    }

    [Fact]
    public void FightingTypeShowsTheStatRowsAndAddsTheBullWithThem()
    {
        var form = browser.Get("AddBull.aspx");
        Assert.DoesNotContain("id=\"s1\"", form.Html);
        // With no button, this posts back as the NiuType_1 radio does through AutoPostBack, and
        // the reply is the form again with stat rows s1 to s6 showing.
        form = browser.Submit(form, null, new() { ["NiuType"] = "1" }, "NiuType_1");
        for (int i = 1; i <= 6; i++) Assert.Contains($"id=\"s{i}\"", form.Html);
        var page = Add(form, "斗牛", new() { ["Savvy"] = "1", ["Speed"] = "2", ["Lucky"] = "3", ["Attack"] = "4", ["Defense"] = "5", ["Dodge"] = "6" });
        Assert.Contains("添加成功", page.Html);
        Assert.Equal("1|1|2|3|4|5|6", site.Sql("SELECT NiuType, Savvy, Speed, Lucky, Attack, Defense, Dodge FROM Bull_Niu WHERE NiuName='斗牛'"));
        // This posts from the form that still carries type 1; switching the radio to 0 hides the
        // stat rows again.
        form = browser.Submit(form, null, new() { ["NiuType"] = "0" }, "NiuType_0");
        Assert.DoesNotContain("id=\"s1\"", form.Html);
    }

    [Fact]
    public void EditShowsTheStoredBullAndSavesIt()
    {
        Add(browser.Get("AddBull.aspx"), "水牛", new() { ["Appetite"] = "3", ["BuyMoney"] = "50" });
        var id = site.Sql("SELECT ID FROM Bull_Niu WHERE NiuName='水牛'");
        var form = browser.Get("AddBull.aspx?menu=edit&id=" + id);
        Assert.Equal("修改牛信息", form.Text("lblText"));
        Assert.Equal("3", form.Field("Appetite"));
        Assert.Equal("50", form.Field("BuyMoney"));
        // Only Appetite changes and BuyMoney 50 travels with the form. The name count of 1 below
        // shows the save updated the row instead of adding one.
        var page = Add(form, "水牛", new() { ["Appetite"] = "9" });
        Assert.Contains("修改成功", page.Html);
        Assert.Equal("9|50.0|1", site.Sql($"SELECT Appetite, BuyMoney, (SELECT count(*) FROM Bull_Niu WHERE NiuName='水牛') FROM Bull_Niu WHERE ID={id}"));
    }

    [Fact]
    public void DeleteRemovesTheBull()
    {
        site.Sql("INSERT INTO Bull_Niu (NiuName) VALUES ('待删')");
        var id = site.Sql("SELECT ID FROM Bull_Niu WHERE NiuName='待删'");
        browser.Get("BullManage.aspx?menu=delete&ID=" + id);
        Assert.Equal("0", site.Sql("SELECT count(*) FROM Bull_Niu WHERE ID=" + id));
    }

    [Fact]
    public void ListShowsFifteenAPageAndTheDropDownChangesThePage()
    {
        // Empties the table and inserts bull1 to bull16 through a recursive count, one row more
        // than a page holds.
        site.Sql("DELETE FROM Bull_Niu; WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i+1 FROM n WHERE i<16) INSERT INTO Bull_Niu (NiuName) SELECT 'bull' || i FROM n");
        var page = browser.Get("BullManage.aspx");
        Assert.Equal("16", page.Text("Allnum"));
        Assert.Equal(15, Regex.Matches(page.Html, "menu=delete").Count);
        Assert.Contains("<option value=\"2\">2</option>", page.Html);
        // Choosing page 2 posts back through the drop-down's AutoPostBack, and that last page
        // holds only the sixteenth row.
        page = browser.Submit(page, null, new() { ["DropDownList1"] = "2" }, "DropDownList1");
        Assert.Equal("2", page.Text("Nowpage"));
        Assert.Single(Regex.Matches(page.Html, "menu=delete"));
        Assert.Contains("<td>bull16</td>", page.Html);
    }

    [Fact]
    public void NonNumberIsStoredAsZero()
    {
        // Neither "abc" nor a blank is a number, and both must be stored as 0 instead of failing
        // the save.
        Add(browser.Get("AddBull.aspx"), "乱填", new() { ["Appetite"] = "abc", ["BuyMoney"] = " " });
        Assert.Equal("0|0.0", site.Sql("SELECT Appetite, BuyMoney FROM Bull_Niu WHERE NiuName='乱填'"));
    }
}
