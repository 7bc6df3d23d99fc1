/*
 * Checks two read-only lists: the scenes in Bull_InfoList and the users' pasture rows in
 * Game_GuserInfo. Each list is seeded with sixteen rows through the Sixteen prefix, so a first
 * page of 15 rows leaves one row for page 2.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Bull.Tests;

[Collection("site")]
public class GameListTests(Site site)
{
    readonly Browser browser = Browser.SignedIn(site);

    /// <summary>
    /// Counts from 1 to 16 recursively, and a following INSERT … SELECT reads n.i.
    /// </summary>
    const string Sixteen = "WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i+1 FROM n WHERE i<16)";

    [Fact]
    public void SceneListShowsTheGamesScenesAndPages()
    {
        site.Sql("DELETE FROM Bull_InfoList");
        Assert.Equal("0", browser.Get("SceneManage.aspx").Text("Allnum"));
        site.Sql(Sixteen + " INSERT INTO Bull_InfoList (SceneName, SceneImg) SELECT '场景' || i, 'scene' || i || '.png' FROM n");
        var first = site.Sql("SELECT min(ID) FROM Bull_InfoList");
        var page = browser.Get("SceneManage.aspx");
        Assert.Equal("16", page.Text("Allnum"));
        Assert.Contains($"<td>{first}</td><td>场景1</td><td>scene1.png</td>", page.Html);
        Assert.Equal(15, Regex.Matches(page.Html, "<td>场景").Count);
        // The scene list also takes its page number from the query string.
        page = browser.Get("SceneManage.aspx?Currentpage=2");
        Assert.Equal("2", page.Text("Nowpage"));
        Assert.Contains("<td>场景16</td>", Assert.Single(Regex.Matches(page.Html, "<td>场景[^<]*</td>")).Value);
    }

    [Fact]
    public void PastureListShowsEachUsersLevelExperienceAndMoney()
    {
        site.Sql("DELETE FROM Game_GuserInfo");
        Assert.Equal("0", browser.Get("GrasslandManage.aspx").Text("Allnum"));
        site.Sql(Sixteen + " INSERT INTO Game_GuserInfo (UserID, Rank, Experience, Money) SELECT 100 + i, i, i * 10.5, i * 1000 FROM n");
        var page = browser.Get("GrasslandManage.aspx");
        Assert.Equal("16", page.Text("Allnum"));
        Assert.Contains("<td>101</td><td>1</td><td>10.5</td><td>1000</td>", page.Html);
        // Counts rows whose first cell is a user ID from 100 to 119; the seeded IDs run from 101
        // to 116.
        Assert.Equal(15, Regex.Matches(page.Html, "<tr><td>1[01][0-9]</td>").Count);
        page = browser.Submit(page, null, new() { ["DropDownList1"] = "2" }, "DropDownList1");
        // Row 16 shows 16 × 10.5 = 168 experience and 16 × 1000 = 16000 money.
        Assert.Contains("<td>116</td><td>16</td><td>168</td><td>16000</td>", page.Html);
    }
}
