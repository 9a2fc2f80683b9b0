using System.IO;
using System.Net;
using System.Net.Http;
using Xunit;

[Collection("site")]
public class ShellAndGuideTests
{
    private readonly SiteFixture site;

    public ShellAndGuideTests(SiteFixture site)
    {
        this.site = site;
    }


    private HttpClient Administrator()
    {
        HttpClient admin = site.Visitor();
        site.SignIn(admin, "admin", "admin123");
        return admin;
    }

    [Fact]
    public void SignInPage_ShowsItsForm()
    {
        string page = site.Get("Admin/index.aspx");
        Assert.Contains("name=\"passport\"", page);
        Assert.Contains("name=\"pwd\"", page);
        Assert.Contains("type=\"submit\" name=\"login\"", page);
    }

    [Fact]
    public void ShellPages_AnswerWithTheirSignInChecks()
    {
        using (HttpClient admin = Administrator())
        using (HttpClient visitor = site.Visitor())
        {
            foreach (HttpClient client in new[] { admin, visitor })
            {
                // The administrator holds no rights that the start could load (the teams' columns
                // are hidden strings), so both meet the same checks.
                Assert.EndsWith("/-781007788", SiteFixture.Location(client.GetAsync("Admin/Admin.aspx").Result));
                Assert.Contains("/Admin/NotFound.aspx?Remend=", SiteFixture.Location(client.GetAsync("Admin/Member/index.aspx").Result));
                Assert.EndsWith("/Admin/LostSystem.aspx", SiteFixture.Location(client.GetAsync("Admin/Guide/Console.aspx").Result));
                Assert.EndsWith("/Will_SysMsg.aspx", SiteFixture.Location(client.GetAsync("Admin/Wrong.aspx").Result));
            }
            Assert.Equal("参见 9939 ", visitor.GetStringAsync("Admin/Tools/index.aspx").Result);
        }
    }

    [Fact]
    public void ErrorPages_ShowWhereTheVisitorCameFromAndTakeTheSitesErrors()
    {
        Assert.Contains("来源:Tom &amp; Jerry", site.Get("Admin/NotFound.aspx?Remend=Tom%20%26%20Jerry"));
        Assert.Contains("<title>118727>>", site.Get("Admin/GenericErrorPage.aspx"));
        HttpClient visitor = site.Visitor();
        Assert.Contains("/Admin/GenericErrorPage.aspx?aspxerrorpath=/ErrorProbe.aspx", SiteFixture.Location(visitor.GetAsync("ErrorProbe.aspx").Result));
        Assert.Contains("/Admin/NotFound.aspx?aspxerrorpath=/Admin/none.aspx", SiteFixture.Location(visitor.GetAsync("Admin/none.aspx").Result));
    }

    [Fact]
    public void Download_SendsTheSignatureFileOnceThenSaysItIsMissing()
    {
        string folder = Path.Combine(site.Root, "Will", "ProgramData", "Generate");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "Cver.txt"), "signature");
        try
        {
            HttpResponseMessage sent = site.Client.GetAsync("Admin/Tools/Download/index.aspx").Result;
            Assert.Equal("signature", sent.Content.ReadAsStringAsync().Result);
            Assert.Equal("Cver.txt", sent.Content.Headers.ContentDisposition.FileName);
            Assert.False(File.Exists(Path.Combine(folder, "Cver.txt")));
            Assert.Equal("未找到签名程序", site.Get("Admin/Tools/Download/index.aspx"));
        }
        finally
        {
            Directory.Delete(Path.Combine(site.Root, "Will", "ProgramData"), true);
        }
    }

    [Fact]
    public void Guide_StartsThroughTheRefusingRegistrationService()
    {
        Will.Con con = new Will.Con();
        try
        {
            // A company at step 300 has not begun the guide: its first page reports step 1 to the
            // registration service (the stand-in refuses), then moves the company on to step 360.
            site.Get("CompanyProbe.aspx?step=300");
            Assert.Equal(HttpStatusCode.OK, site.Visitor().GetAsync("Admin/Guide/index.aspx").Result.StatusCode);
            Assert.Equal("360", con._ExecuteDataset(Will.DBSource.Local, "Select Step From [Company]").Tables[0].Rows[0][0].ToString());
        }
        finally
        {
            con._ExecuteNonQuery(Will.DBSource.Local, "Update [Company] Set Step='141'");
            site.Get("CompanyProbe.aspx?step=141");
        }
    }

    [Fact]
    public void Guide_SendsEachVisitorToItsStep()
    {
        using (HttpClient admin = Administrator())
        using (HttpClient visitor = site.Visitor())
        {
            // The seed's company stands at step 141, the guide's last.
            Assert.EndsWith("/Admin/Guide/Finish.aspx", SiteFixture.Location(visitor.GetAsync("Admin/Guide/index.aspx").Result));
            Assert.EndsWith("/un_powered.htm", SiteFixture.Location(admin.GetAsync("Admin/Guide/index.aspx").Result));
            // Another member set the site up: the guide's last step is not this one's.
            site.Get("CompanyProbe.aspx?step=141&admin=ann");
            try
            {
                Assert.EndsWith("/un_powered.htm", SiteFixture.Location(admin.GetAsync("Admin/Guide/index.aspx").Result));
            }
            finally
            {
                site.Get("CompanyProbe.aspx?step=141&admin=");
            }
            // The set-up form carries every field that its class reads.
            string step1 = visitor.GetStringAsync("Admin/Guide/Step1.aspx").Result;
            foreach (string field in new[] { "passport", "email", "pwd", "pwdag", "pagetitle", "Checkbox1", "pagedescription", "pagekeywords", "footinformation", "companylogo", "totalspacesize", "imagecutsize", "imagecutwidth", "passtxt", "lanorder", "AgreeRule", "ButtonD" })
                Assert.Contains("name=\"" + field + "\"", step1);
            Assert.EndsWith("/Admin/Guide/index.aspx", SiteFixture.Location(admin.GetAsync("Admin/Guide/Step1.aspx").Result));
            Assert.EndsWith("/Admin/Guide/User/Login.aspx", SiteFixture.Location(visitor.GetAsync("Admin/Guide/Step2.aspx").Result));
            Assert.EndsWith("/Admin/Authority", SiteFixture.Location(admin.GetAsync("Admin/Guide/Step2.aspx").Result));
        }
    }
}
