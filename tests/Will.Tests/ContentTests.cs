using System.Net;
using System.Net.Http;
using Will;
using Xunit;

[Collection("site")]
public class ContentTests
{
    private readonly SiteFixture site;
    private readonly Con con = new Con();

    public ContentTests(SiteFixture site)
    {
        this.site = site;
    }


    [Fact]
    public void Lists_AnswerWithTheirSignInChecks()
    {
        using (HttpClient admin = site.Visitor())
        using (HttpClient visitor = site.Visitor())
        {
            site.SignIn(admin, "admin", "admin123");
            foreach (HttpClient client in new[] { admin, visitor })
            {
                Assert.EndsWith("/-781007788", SiteFixture.Location(client.GetAsync("Admin/Info/Article.aspx").Result));
                Assert.EndsWith("/-781007788", SiteFixture.Location(client.GetAsync("Admin/Info/ArticleCenter.aspx").Result));
                Assert.EndsWith("/Power.aspx", SiteFixture.Location(client.GetAsync("Admin/Info/Product.aspx").Result));
                Assert.EndsWith("/Info/NoRigths.aspx", SiteFixture.Location(client.GetAsync("Admin/Info/ProductCenter.aspx").Result));
            }
        }
    }

    [Fact]
    public void ProductPara_ListsEveryParameterKind()
    {
        Assert.Contains("产品参数分类", site.Get("Admin/Info/ProductPara.aspx"));
        Assert.True(con._ExecuteNonQuery(DBSource.Local, "INSERT INTO productparatype (ID, Name, sortnum) VALUES ('t1', 'Colour', 2), ('t2', 'Size', 1)"));
        try
        {
            string page = site.Get("Admin/Info/ProductPara.aspx");
            Assert.True(page.IndexOf("title=\"Size\"") < page.IndexOf("title=\"Colour\""));
            Assert.Contains("para_id=\"t1\"", page);
        }
        finally
        {
            con._ExecuteNonQuery(DBSource.Local, "DELETE FROM productparatype");
        }
    }

    [Fact]
    public void ArticleCreate_ShowsASavedArticleOrANewOne()
    {
        Assert.Contains("OpenImageNew('norm','')", site.Get("Admin/Info/ArticleCreate.aspx"));
        Assert.True(con._ExecuteNonQuery(DBSource.Local, "INSERT INTO tblArticle (id, articleauthor, articlecompany, articletext) VALUES ('a1', 'Ann', 'ACME', '<p>Body</p>')"));
        try
        {
            string page = site.Get("Admin/Info/ArticleCreate.aspx?articleid=a1");
            Assert.Contains("id=\"articleauthor\" name=\"articleauthor\" type=\"text\" style=\"width: 200px\" value=\"Ann\"", page);
            Assert.Contains("value=\"ACME\"", page);
            Assert.Contains("<p>Body</p>", page);
            Assert.Contains("OpenImageManage('a1','norm')", page);
        }
        finally
        {
            con._ExecuteNonQuery(DBSource.Local, "DELETE FROM tblArticle");
        }
    }

    [Fact]
    public void ProductCreate_ShowsAProductAndTheParametersOfItsForm()
    {
        // The columns are named by hidden strings (their accessor gives the key); each parameter
        // of productparacolumn has its own column in tblProduct.
        Assert.True(con._ExecuteNonQuery(DBSource.Local, new[] {
            "INSERT INTO productparacolumn (ID, Name, `-781059532`, `-781005362`, `-780918916`) VALUES ('c1', 'Weight', 'w1', 'Weight', '5kg')",
            "ALTER TABLE tblProduct ADD `-781062263w1` VARCHAR(255) NOT NULL DEFAULT ''",
            "INSERT INTO tblProduct (id, `-780765444`, `-781062263w1`) VALUES ('p1', 'ACME', '7kg')" }));
        try
        {
            Assert.Contains("5kg", site.Get("Admin/Info/ProductCreate.aspx"));
            string page = site.Get("Admin/Info/ProductCreate.aspx?ProductID=p1");
            Assert.Contains("ACME", page);
            Assert.Contains("7kg", page);
        }
        finally
        {
            con._ExecuteNonQuery(DBSource.Local, new[] { "DELETE FROM tblProduct", "DELETE FROM productparacolumn", "ALTER TABLE tblProduct DROP `-781062263w1`" });
        }
    }

    [Fact]
    public void ProductChoose_RunsItsScriptStatementsInThePage()
    {
        string page = site.Get("Admin/Info/ProductChoose.aspx?CategoryID=a%26b");
        Assert.Contains("<script type=\"text/javascript\">RefreshTimes = 0;</script>", page);
        Assert.Contains("<script type=\"text/javascript\">document.getElementById('P_ID').focus();</script>", page);
        Assert.Contains("ProductChoose.aspx?CategoryID=a%26b&CallBack=", page);
    }
}
