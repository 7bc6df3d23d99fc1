/*
 * Tests the grass form, whose single save writes the grass to Bull_Grass and its three growth
 * times to Bull_GrassQuarterly. The two are linked by GrassID, which these queries compare as
 * text. Grass builds a full set of form values for a name, and the edit test also uses it as the
 * expected contents of the edit form. The last test checks the eight grass choices on the starter
 * form.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Bull.Tests;

[Collection("site")]
public class GrassTests(Site site)
{
    readonly Browser browser = Browser.SignedIn(site);

    static Dictionary<string, string> Grass(string name) => new()
    {
        ["GrassName"] = name, ["Buy"] = "10", ["Fruit"] = "20", ["Ask"] = "3", ["Harvest"] = "2", ["Experience"] = "1.5",
        ["HouseExperience"] = "2.5", ["Rank"] = "4", ["GrassBigImg"] = "g.png", ["GrassImg"] = "s.png", ["GrassInfo"] = "说明",
        ["shu"] = "木", ["Season"] = "3", ["leaf"] = "5", ["txt_mature"] = "6", ["sprout"] = "7",
    };

    [Fact]
    public void AddedGrassIsListedWithItsGrowthTimes()
    {
        site.Sql("DELETE FROM Bull_Grass");
        Assert.Contains("添加成功", browser.Submit(browser.Get("AddGrass.aspx"), "EBtnSubmit", Grass("牧草")).Html);
        var id = site.Sql("SELECT ID FROM Bull_Grass WHERE GrassName='牧草'");
        Assert.Equal("10|20|3|2|4|1.5|2.5|g.png|s.png|说明|木|3", site.Sql($"SELECT Buy, Fruit, Ask, Harvest, Rank, Experience, HouseExperience, GrassBigImg, GrassImg, GrassInfo, shu, Season FROM Bull_Grass WHERE ID={id}"));
        // The form's txt_mature input lands in the mature column.
        Assert.Equal("5|6|7", site.Sql($"SELECT leaf, mature, sprout FROM Bull_GrassQuarterly WHERE GrassID='{id}'"));
        Assert.Contains($"<td>{id}</td><td>牧草</td><td>10</td>", browser.Get("GrassManage.aspx").Html);
    }

    [Fact]
    public void EditShowsTheGrassAndSavesBothRows()
    {
        browser.Submit(browser.Get("AddGrass.aspx"), "EBtnSubmit", Grass("草甲"));
        var id = site.Sql("SELECT ID FROM Bull_Grass WHERE GrassName='草甲'");
        var form = browser.Get("AddGrass.aspx?menu=edit&ID=" + id);
        // Every value posted on add, growth times included, must come back in the edit form's
        // inputs and selects.
        foreach (var (name, value) in Grass("草甲")) Assert.Equal(value, form.Field(name));
        var page = browser.Submit(form, "EBtnSubmit", new() { ["GrassName"] = "草乙", ["Season"] = "4", ["txt_mature"] = "60" });
        Assert.Contains("修改成功", page.Html);
        // Joining both tables shows the name and season saved, mature changed, and leaf and sprout
        // kept from the form.
        Assert.Equal("草乙|4|5|60|7", site.Sql($"SELECT GrassName, Season, leaf, mature, sprout FROM Bull_Grass, Bull_GrassQuarterly WHERE Bull_Grass.ID={id} AND GrassID='{id}'"));
    }

    [Fact]
    public void SavingAGrassWithoutGrowthTimesAddsThem()
    {
        // Inserted directly, so this grass has no Bull_GrassQuarterly row yet.
        site.Sql("INSERT INTO Bull_Grass (GrassName) VALUES ('野草')");
        var id = site.Sql("SELECT ID FROM Bull_Grass WHERE GrassName='野草'");
        var form = browser.Get("AddGrass.aspx?menu=edit&ID=" + id);
        Assert.Equal("0", form.Field("leaf"));
        Assert.Contains("修改成功", browser.Submit(form, "EBtnSubmit", new() { ["leaf"] = "8" }).Html);
        // The result is "8" only if exactly one growth row now exists, so the save added the
        // missing row once.
        Assert.Equal("8", site.Sql($"SELECT group_concat(leaf) FROM Bull_GrassQuarterly WHERE GrassID='{id}'"));
    }

    [Fact]
    public void DeleteLinkDeletesTheGrass()
    {
        site.Sql("INSERT INTO Bull_Grass (GrassName) VALUES ('枯草')");
        var id = site.Sql("SELECT ID FROM Bull_Grass WHERE GrassName='枯草'");
        browser.Get("GrassManage.aspx?menu=delete&ID=" + id);
        Assert.Equal("0", site.Sql("SELECT count(*) FROM Bull_Grass WHERE ID=" + id));
    }

    [Fact]
    public void StarterFormOffersEveryGrassEightTimes()
    {
        site.Sql("DELETE FROM Bull_Grass; INSERT INTO Bull_Grass (GrassName) VALUES ('草一'), ('草二')");
        var ids = site.Sql("SELECT group_concat(ID) FROM Bull_Grass").Split(',');
        var page = browser.Get("AddStarter.aspx");
        for (int i = 1; i <= 8; i++)
        {
            // The lazy match up to the first </select> isolates DropDownListN, and Singleline lets
            // that match span lines.
            var list = Regex.Match(page.Html, $"<select name=\"DropDownList{i}\".*?</select>", RegexOptions.Singleline).Value;
            // Each list starts with an empty-valued prompt and then holds every grass as ID and
            // name, in the order the IDs came back. Each quantity box starts at 0.
            Assert.Equal($"|请选择,{ids[0]}|草一,{ids[1]}|草二", string.Join(",", Regex.Matches(list, "value=\"([^\"]*)\">([^<]*)<").Select(m => m.Groups[1].Value + "|" + m.Groups[2].Value)));
            Assert.Equal("0", page.Field("TextBox" + i));
        }
    }
}
