using Xunit;

[Collection("site")]
public class UwsTests
{
    private readonly SiteFixture site;

    public UwsTests(SiteFixture site)
    {
        this.site = site;
    }

    [Fact]
    public void Client_TakesItsAddressFromTheSettingAndRefusesAHiddenMethodName()
    {
        string probe = site.Get("UwsProbe.aspx");
        Assert.Contains("Url=http://127.0.0.1:8080/stubs/UWS.asmx\n", probe);
        // The client names each web method by a hidden string, whose accessor gives its key: the
        // SOAP layer finds no method of that name and sends nothing.
        Assert.Contains("Refused=ArgumentException", probe);
    }
}
