using System.Net;
using System.Net.Http;
using Xunit;

[Collection("site")]
public class AccountTests
{
    private readonly SiteFixture site;

    public AccountTests(SiteFixture site)
    {
        this.site = site;
    }


    [Fact]
    public void SignInAndOut_TheSeededAdministrator()
    {
        using (HttpClient admin = site.Visitor())
        {
            HttpResponseMessage signIn = site.SignIn(admin, "admin", "admin123");
            // The company's Step is not the finished one, so the sign-in sends on to the guide
            // (a hidden address).
            Assert.EndsWith("-781022619", SiteFixture.Location(signIn));
            Assert.Contains("Passport=admin\nName=Administrator|Team=Administrators|Role=0|Email=admin@localhost\n", admin.GetStringAsync("UserProbe.aspx").Result);

            HttpResponseMessage leave = admin.GetAsync("Admin/Tools/Login/Leave.aspx").Result;
            Assert.EndsWith("/Tools/Login/Regist.aspx", SiteFixture.Location(leave));
            Assert.Contains("Passport=\n", admin.GetStringAsync("UserProbe.aspx").Result);
        }
    }

    [Fact]
    public void SignIn_RefusesAWrongPasswordAndAnUnknownPassport()
    {
        using (HttpClient visitor = site.Visitor())
        {
            HttpResponseMessage wrong = site.SignIn(visitor, "admin", "not-it");
            Assert.Equal(HttpStatusCode.OK, wrong.StatusCode);
            Assert.Contains("errPassword", wrong.Content.ReadAsStringAsync().Result);
            Assert.Contains("errUser", site.SignIn(visitor, "nobody", "x").Content.ReadAsStringAsync().Result);
            Assert.Contains("Passport=\n", visitor.GetStringAsync("UserProbe.aspx").Result);
        }
    }

    [Fact]
    public void Leave_SendsOnlyToAPageOfThisSite()
    {
        // The next page is put behind the site's path, so "/example.com/" would leave the site.
        using (HttpClient visitor = site.Visitor())
        {
            Assert.EndsWith("/Admin/Config/Email.aspx", SiteFixture.Location(visitor.GetAsync("Admin/Tools/Login/Leave.aspx?NextPageReturn=1&NextPageUrl=Admin/Config/Email.aspx").Result));
            Assert.EndsWith("/Tools/Login/Regist.aspx", SiteFixture.Location(visitor.GetAsync("Admin/Tools/Login/Leave.aspx?NextPageReturn=1&NextPageUrl=/example.com/").Result));
        }
    }

    [Fact]
    public void Regist_ShowsTheSignInForm()
    {
        string page = site.Get("Admin/Tools/Login/Regist.aspx");
        Assert.Contains("name=\"txtPasswordToEdit\"", page);
        Assert.Contains("js/Admin_Tools_Login_Regist.js", page);
    }

    [Fact]
    public void ValidateCode_DrawsAGifOfANewCodeEachTime()
    {
        byte[] first = site.Client.GetByteArrayAsync("Admin/Tools/Login/ValidateCode.aspx").Result;
        byte[] second = site.Client.GetByteArrayAsync("Admin/Tools/Login/ValidateCode.aspx").Result;
        Assert.Equal("GIF87a", System.Text.Encoding.ASCII.GetString(first, 0, 6));
        Assert.NotEqual(first, second);
    }

    [Fact]
    public void AccountPages_AnswerEvenTheAdministratorWithTheirSignInCheck()
    {
        // The settings pages ask for Update (restart for Modify) on the System rights, which
        // register only 操作: nobody, signed in or not, passes them.
        using (HttpClient admin = site.Visitor())
        using (HttpClient visitor = site.Visitor())
        {
            site.SignIn(admin, "admin", "admin123");
            foreach (HttpClient client in new[] { admin, visitor })
            {
                foreach (string page in new[] { "Password", "Personal", "Safe", "Face", "Email" })
                    Assert.EndsWith("/Info/NoRigths.aspx", SiteFixture.Location(client.GetAsync("Admin/Config/" + page + ".aspx").Result));
                Assert.EndsWith("/-781007788", SiteFixture.Location(client.GetAsync("Admin/Tools/restart.aspx").Result));
            }
        }
    }
}
