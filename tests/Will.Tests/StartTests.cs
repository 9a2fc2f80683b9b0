using System.Data;
using Will;
using Xunit;

[Collection("site")]
public class StartTests
{
    private readonly SiteFixture site;

    public StartTests(SiteFixture site)
    {
        this.site = site;
    }

    [Fact]
    public void ApplicationStart_LoadsTheCompanyTheBoxRegistryAndThePlugin()
    {
        string probe = site.Get("StartProbe.aspx");
        Assert.Contains("Company=Demo Company\n", probe);
        Assert.Contains("UserBox=501+Demo\n", probe);
        Assert.Contains("Assemble=Demo\n", probe);
        Assert.Contains("CBox=25\n", probe);
    }

    [Fact]
    public void ApplicationStart_KeepsTheAdministratorOutWithoutAValidServiceNumber()
    {
        // The seed holds no SevNum, so the start's licence check clears the company's administrator.
        Assert.Contains("Admin=\n", site.Get("StartProbe.aspx"));
        DataSet company = new Con()._ExecuteDataset(DBSource.Local, "Select Admin, SevNum From [Company] where Flag=1");
        Assert.Equal("admin", company.Tables[0].Rows[0]["Admin"]);
    }

    [Fact]
    public void SessionStart_CountsEachNewVisitor()
    {
        Con con = new Con();
        int before = Online(con);
        using (var first = site.Visitor())
        using (var second = site.Visitor())
        {
            first.GetStringAsync("StartProbe.aspx").Wait();
            first.GetStringAsync("StartProbe.aspx").Wait();
            second.GetStringAsync("StartProbe.aspx").Wait();
        }
        Assert.Equal(before + 2, Online(con));
    }

    private static int Online(Con con)
    {
        return (int)con._ExecuteDataset(DBSource.Local, "Select Online From [WillHead]").Tables[0].Rows[0][0];
    }
}
