/*
 * Checks the sign-in gate in front of /manage/Bull. Requests without sign-in are redirected to the
 * sign-in page without running, and wrong passwords are refused. A client address outside the
 * site's AccessRule gets 403, and once signed in each plain page opens with its heading.
 */
using System.Net;
using Xunit;

namespace Bull.Tests;

[Collection("site")]
public class SignInTests(Site site)
{
    [Fact]
    public void UnsignedVisitorLandsOnTheSignInPageAndNothingRuns()
    {
        site.Sql("INSERT INTO Bull_Exp (LevelName, Levelnum, ExpNum) VALUES ('unsigned', 1, 1)");
        var id = site.Sql("SELECT max(ID) FROM Bull_Exp");
        // A fresh Browser has no sign-in cookie, so the delete link must redirect without
        // deleting.
        var page = new Browser(site).Get("RankMange.aspx?menu=delete&ID=" + id);
        Assert.Equal("/manage/Login.aspx", page.Url.AbsolutePath);
        Assert.Contains("ReturnUrl=%2fmanage%2fBull%2fRankMange.aspx", page.Url.Query);
        Assert.Equal("1", site.Sql("SELECT count(*) FROM Bull_Exp WHERE ID=" + id));
    }

    [Theory]
    [InlineData("admin", "wrong")]
    [InlineData("admin", "")]
    public void WrongOrEmptyPasswordStaysOnTheSignInPage(string user, string password)
    {
        var browser = new Browser(site);
        // Default.aspx redirects to the sign-in page, and that page's form is then posted.
        var login = browser.Get("Default.aspx");
        var page = browser.Submit(login, "BtnLogin", new() { ["UserName"] = user, ["Password"] = password });
        Assert.Equal("/manage/Login.aspx", page.Url.AbsolutePath);
        Assert.Equal("用户名或密码错误", page.Text("lblMessage"));
        // No cookie was set, so the next request is redirected again.
        Assert.Equal("/manage/Login.aspx", browser.Get("Default.aspx").Url.AbsolutePath);
    }

    [Fact]
    public void RightPasswordReachesTheHomePage()
    {
        var page = Browser.SignedIn(site).Get("Default.aspx");
        Assert.Equal(HttpStatusCode.OK, page.Status);
        Assert.Contains("<a href=\"BullManage.aspx\">", page.Html);
    }

    [Fact]
    public void AddressOutsideTheAccessRuleGets403()
    {
        var page = new Browser(site, "127.0.0.2").Get("Default.aspx");
        Assert.Equal(HttpStatusCode.Forbidden, page.Status);
        Assert.Equal("", page.Html);
    }

    [Theory]
    [InlineData("Default.aspx", "牧场后台管理")]
    [InlineData("AddDrugs.aspx", "添加药品")]
    [InlineData("AddEquipment.aspx", "添加装备")]
    [InlineData("AddTreasures.aspx", "添加宝贝")]
    [InlineData("Equipment.aspx", "装备管理")]
    [InlineData("Treasures.aspx", "宝贝管理")]
    [InlineData("AddGrassland.aspx", "添加牧场")]
    [InlineData("AddScene.aspx", "添加场景")]
    [InlineData("AddStarterList.aspx", "添加新手礼包")]
    [InlineData("Drugs.aspx", "药品管理")]
    [InlineData("Starter.aspx", "新手礼包")]
    [InlineData("Scanlist.aspx", "宝贝列表")]
    public void PlainPageOpens(string url, string heading)
    {
        var page = Browser.SignedIn(site).Get(url);
        Assert.Equal(HttpStatusCode.OK, page.Status);
        // Drops the label's opening tag so that a heading held in lblText reads straight after
        // <h1>.
        Assert.Contains("<h1>" + heading, page.Html.Replace("<span id=\"lblText\">", ""));
    }
}
