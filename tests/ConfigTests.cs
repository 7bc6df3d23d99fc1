/*
 * Checks three settings pages that all save into Bull_Config. Fields lists some input names for
 * each page, Save posts one number into all of them, and AssertShows reloads the page and expects
 * that number back. The tests expect the table to hold a single row however many saves happen, and
 * a save on one page to leave the numbers of the other pages alone.
 */
using Xunit;

namespace Bull.Tests;

[Collection("site")]
public class ConfigTests(Site site)
{
    readonly Browser browser = Browser.SignedIn(site);

    static readonly Dictionary<string, string[]> Fields = new()
    {
        ["GrassConfig.aspx"] = new[] { "sun1", "sun4", "Cloudy1", "Cloudy7", "Rain5", "Grass4", "Bull6", "Treasure3" },
        ["LandManage.aspx"] = new[] { "No1", "No9", "No18" },
        ["PetsManage.aspx"] = new[] { "dog1", "dog1s", "dog1g", "dog5", "dog5s", "dog5g" },
    };

    void Save(string url, int value)
    {
        var changes = Fields[url].ToDictionary(name => name, _ => value.ToString());
        Assert.Contains("更新成功", browser.Submit(browser.Get(url), "EBtnSubmit", changes).Html);
    }

    void AssertShows(string url, int value)
    {
        var page = browser.Get(url);
        foreach (var name in Fields[url]) Assert.Equal(value.ToString(), page.Field(name));
    }

    [Theory]
    [InlineData("GrassConfig.aspx")]
    [InlineData("LandManage.aspx")]
    [InlineData("PetsManage.aspx")]
    public void FirstSaveAddsTheSettingsRowAndTheNumbersShowAgain(string url)
    {
        // With no row present, the first save must insert the row and the second must update it,
        // so the count stays at 1.
        site.Sql("DELETE FROM Bull_Config");
        Save(url, 7);
        Assert.Equal("1", site.Sql("SELECT count(*) FROM Bull_Config"));
        AssertShows(url, 7);
        Save(url, 8);
        Assert.Equal("1", site.Sql("SELECT count(*) FROM Bull_Config"));
        AssertShows(url, 8);
    }

    [Fact]
    public void SavingOnePageKeepsTheOthers()
    {
        site.Sql("DELETE FROM Bull_Config");
        var saved = new Dictionary<string, int>();
        int next = 0;
        // Visits every page twice, and saved keeps the last number each page was given. For
        // example, after the fourth save the page saved first shows 4 while the other two still
        // show 2 and 3.
        foreach (var url in Fields.Keys.Concat(Fields.Keys))
        {
            Save(url, saved[url] = ++next);
            foreach (var (other, value) in saved) AssertShows(other, value);
        }
    }

    [Fact]
    public void NonNumberIsStoredAsZero()
    {
        // Only No2 and No3 change, and the other inputs post back as they were.
        Assert.Contains("更新成功", browser.Submit(browser.Get("LandManage.aspx"), "EBtnSubmit", new() { ["No2"] = "x", ["No3"] = "" }).Html);
        var page = browser.Get("LandManage.aspx");
        Assert.Equal("0|0", page.Field("No2") + "|" + page.Field("No3"));
    }
}
