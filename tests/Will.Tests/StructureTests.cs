using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

[Collection("site")]
public class StructureTests
{
    private readonly SiteFixture site;

    public StructureTests(SiteFixture site)
    {
        this.site = site;
    }

    [Fact]
    public void StructurePages_AnswerWithTheirSignInChecks()
    {
        using (HttpClient admin = site.Visitor())
        {
            site.SignIn(admin, "admin", "admin123");
            foreach (HttpClient client in new[] { admin, site.Visitor() })
            {
                foreach (string page in new[] { "PageCenter", "PageManage", "BoxManage", "FeedBackCreate", "FeedBackManage" })
                    Assert.EndsWith("/AccessLimited.aspx?type=System_Manage", client.GetAsync("Admin/WebPage/" + page + ".aspx").Result.Headers.Location.OriginalString);
                foreach (string page in new[] { "WebDir", "WebDirCenter", "Skin" })
                    Assert.EndsWith("/Will_SysMsg.aspx", client.GetAsync("Admin/WebPage/" + page + ".aspx").Result.Headers.Location.OriginalString);
            }
        }
    }

    [Fact]
    public void PageManageAction_InsertsOnlyForThoseWithTheRightToInsert()
    {
        HttpResponseMessage answer = site.Visitor().PostAsync("Admin/WebPage/Action/PageManage.aspx", new FormUrlEncodedContent(new[] {
            new System.Collections.Generic.KeyValuePair<string, string>("action", "insert"),
            new System.Collections.Generic.KeyValuePair<string, string>("web", "abc") })).Result;
        Assert.EndsWith("/AccessLimited.aspx?type=System_Manage", answer.Headers.Location.OriginalString);
    }

    [Fact]
    public void BoxAction_RefusesWithoutTheRightToTheBoxes()
    {
        JObject answer = JObject.Parse(site.Get("Admin/Box/Action/CBox.aspx"));
        Assert.Equal("0", (string)answer["Result"]);
        Assert.Contains("您没有网站块的权限", (string)answer["Message"]);
    }

    [Fact]
    public void BoxControl_HandsAUserBoxWithItsParametersToItsLoadedPlugin()
    {
        // "+Demo" is the user box that the start registered from the loaded Demo.dll (class
        // UserBox.Demo). The control fills the box's parameters from its style by the registry's
        // field list, which the probe gives in the form that the control parses.
        string page = site.Get("BoxProbe.aspx?box=%2BDemo&style=" + WebUtility.UrlEncode("BoxStyle=red;DemoText=hello;") + "&fields=" + WebUtility.UrlEncode("0;BoxStyle|0;DemoText"));
        Assert.Contains("<div class=\"red\">hello</div>", page);
    }
}
