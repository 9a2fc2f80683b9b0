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
    public void BoxAction_RefusesWithoutTheRightToTheBoxes()
    {
        JObject answer = JObject.Parse(site.Get("Admin/Box/Action/CBox.aspx"));
        Assert.Equal("0", (string)answer["Result"]);
        Assert.Contains("您没有网站块的权限", (string)answer["Message"]);
    }

    [Fact]
    public void BoxControl_HandsAUserBoxToItsLoadedPlugin()
    {
        // "+Demo" is the user box of the loaded Demo.dll (class UserBox.Demo): its Show runs, and fails on the
        // hidden parameters that the control's table does not hold, which the control reports.
        Assert.Contains("ModuleError:Exception has been thrown by the target of an invocation.", site.Get("BoxProbe.aspx?box=%2BDemo"));
        // Any other name is a system box, whose renderers this code does not hold.
        Assert.DoesNotContain("ModuleError", site.Get("BoxProbe.aspx?box=cbnavigate2"));
    }
}
