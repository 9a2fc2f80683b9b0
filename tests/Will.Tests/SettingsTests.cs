using System.Net.Http;
using Xunit;

[Collection("site")]
public class SettingsTests
{
    private readonly SiteFixture site;

    public SettingsTests(SiteFixture site)
    {
        this.site = site;
    }

    [Fact]
    public void SettingsAndUpdatePages_AnswerWithTheirSignInChecks()
    {
        using (HttpClient admin = site.Visitor())
        {
            site.SignIn(admin, "admin", "admin123");
            foreach (HttpClient client in new[] { admin, site.Visitor() })
            {
                foreach (string page in new[] { "CTime", "ImageCp" })
                    Assert.EndsWith("/Info/NoRigths.aspx", client.GetAsync("Admin/Config/" + page + ".aspx").Result.Headers.Location.OriginalString);
                // The update pages send to an address that is a hidden string of their own.
                foreach (string page in new[] { "Update", "Update2", "Update3" })
                    Assert.EndsWith("/_AdminNoPassword", client.GetAsync("Admin/Config/" + page + ".aspx").Result.Headers.Location.OriginalString);
            }
        }
    }
}
