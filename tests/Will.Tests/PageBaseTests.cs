using System.Collections.Generic;
using System.Net.Http;
using Xunit;

[Collection("site")]
public class PageBaseTests
{
    private readonly SiteFixture site;

    public PageBaseTests(SiteFixture site)
    {
        this.site = site;
    }

    [Fact]
    public void RequestReading_TakesFormAndQueryFieldsWithTheirDefaults()
    {
        HttpResponseMessage response = site.Client.PostAsync("InitPageProbe.aspx?q=find%20me",
            new FormUrlEncodedContent(new Dictionary<string, string> { { "name", "Will" } })).Result;
        string probe = response.Content.ReadAsStringAsync().Result;
        Assert.Contains("Form=Will|dflt\n", probe);
        Assert.Contains("Query=find me|\n", probe);
    }

    [Fact]
    public void IsAllow_GrantsOnlyWhatTheTeamsRightsHold()
    {
        string probe = site.Get("InitPageProbe.aspx");
        Assert.Contains("Editor=True\n", probe);
        Assert.Contains("EditorNone=False\n", probe);
        Assert.Contains("Visitor=False\n", probe);
    }
}
