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
    public void IsAllow_GrantsOnlyWhatTheTeamsRightsHold()
    {
        string probe = site.Get("InitPageProbe.aspx");
        Assert.Contains("Editor=True\n", probe);
        Assert.Contains("EditorNone=False\n", probe);
        Assert.Contains("Visitor=False\n", probe);
    }
}
