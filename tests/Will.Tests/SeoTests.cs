using System.Net;
using System.Net.Http;
using Xunit;

[Collection("site")]
public class SeoTests
{
    private readonly SiteFixture site;

    public SeoTests(SiteFixture site)
    {
        this.site = site;
    }

    [Fact]
    public void SeoPages_AnswerWithTheirSignInChecks()
    {
        using (HttpClient admin = site.Visitor())
        {
            site.SignIn(admin, "admin", "admin123");
            foreach (HttpClient client in new[] { admin, site.Visitor() })
            {
                foreach (string page in new[] { "R301", "Rewrite", "Rules", "Statistics", "Total" })
                    Assert.EndsWith("/Tools/Login/Regist.aspx", client.GetAsync("Admin/SEO/" + page + ".aspx").Result.Headers.Location.OriginalString);
                // The pages of namespace ASP send to an address that is a hidden string.
                foreach (string page in new[] { "Feedback2", "IndexCode", "Join", "Land", "Online", "Outlink" })
                    Assert.EndsWith("/-781007788", client.GetAsync("Admin/SEO/" + page + ".aspx").Result.Headers.Location.OriginalString);
                Assert.Contains("/Admin/NotFound.aspx?Remend=", client.GetAsync("Admin/SEO/Feedback.aspx").Result.Headers.Location.OriginalString);
            }
        }
    }
}
