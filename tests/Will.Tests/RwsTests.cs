using System.Web.Services.Protocols;
using WILL_RWS;
using Xunit;

[Collection("site")]
public class RwsTests
{
    public RwsTests(SiteFixture site)
    {
    }

    private static RWS Client()
    {
        RWS rws = new RWS { Url = SiteFixture.Url + "stubs/RWS.asmx" };
        rws.WillHeaderValue = new WillHeader { Username = "user", Password = "password" };
        return rws;
    }

    [Fact]
    public void RegistrationService_RefusesEveryRequest()
    {
        RWS rws = Client();
        Assert.Equal(new[] { "False" }, rws.New310SetRegist("1", "example.com", "c", "a", "b", "n", "t"));
        Assert.Equal(new[] { "False" }, rws.New310SetInfo2("example.com", "", "t", "admin", "a@b.com", "v", "", "", "", true));
        string number = "x";
        Assert.Equal(0, rws.New310GetDomainInfo("example.com", ref number).Tables[0].Rows.Count);
        Assert.Throws<SoapException>(() => rws.New310SetStep(1));
    }
}
