using System.IO;
using System.Net;
using Xunit;

[Collection("site")]
public class EditorPageTests
{
    private readonly SiteFixture site;

    public EditorPageTests(SiteFixture site)
    {
        this.site = site;
    }

    [Fact]
    public void StyleEditor_WritesTheHeaderOfTheStyleItIsAskedFor()
    {
        Assert.StartsWith("(WillCode|menu|blue|skin)", site.Get("Admin/Tools/StyleEditor/StyleEditor.aspx?stylename=menu&styleskin=blue&sourceinto=view"));
        Assert.StartsWith("(WillCode|skin_top|menu|blue|skin)", site.Get("Admin/Tools/StyleEditor/StyleEditor.aspx?stylename=menu&styleskin=blue&sourcefrom=skin_top&sourceinto=first"));
        Assert.StartsWith("(WillCode|top|menu|blue|skin)", site.Get("Admin/Tools/StyleEditor/StyleEditor.aspx?stylename=menu&styleskin=blue&sourcefrom=menutop&sourceinto=first"));
        // A leading "skin_" is not part of the style's name.
        Assert.StartsWith("(WillCode|menu|blue|skin)", site.Get("Admin/Tools/StyleEditor/StyleEditor.aspx?stylename=skin_menu&styleskin=blue&sourceinto=view"));
    }

    /// <summary>The page, while the site's file holds the text; the file is put back afterwards.</summary>
    private string GetWhileTheFileHolds(string[] file, string text, string page)
    {
        string path = Path.Combine(site.Root, "Will", Path.Combine(file));
        byte[] given = File.Exists(path) ? File.ReadAllBytes(path) : null;
        File.WriteAllText(path, text);
        try
        {
            return site.Get(page);
        }
        finally
        {
            if (given == null) File.Delete(path);
            else File.WriteAllBytes(path, given);
        }
    }

    [Fact]
    public void StyleEditor_ListsTheStylesOfTheBackupByTheirFullNames()
    {
        string page = GetWhileTheFileHolds(new[] { "Admin", "Tools", "StyleEditor", "StyleBackup.css" },
            "[(WillCode|menu|base{right})]\r\n[(WillCode|menu_1|one{right})]\r\n",
            "Admin/Tools/StyleEditor/StyleEditor.aspx?stylename=menu&styleskin=blue");
        Assert.Contains("<span>menu</span>", page);
        Assert.Contains("<span>menu_1</span>", page);
    }

    [Fact]
    public void SkinModify_ShowsTheBlocksOfASharedSkinAsText()
    {
        // A skin kept under its "global_" name: its blocks are opened by the markers with the
        // block's label in place of the prefix, and the base block has none.
        string page = GetWhileTheFileHolds(new[] { "JS", "ConfigFile", "ConfigSystemSkinDisplay.htm" },
            "/*path*/skins/global_blue/*/path*/\r\n/*path*/skins/（通用）blue/*/path*/<b>x</b></textarea>\r\n",
            "Admin/Tools/SkinEditor/SkinModify.aspx?postvalue=blue&postvalue2=skins/");
        Assert.Contains("name=\"default_4\" class=\"editor\" rows=\"1\" cols=\"1\"></textarea>", page);
        Assert.Contains("&lt;b&gt;x&lt;/b&gt;&lt;/textarea&gt;</textarea>", page);
    }

    [Fact]
    public void StyleDo_RefusesWithoutTheRightToEditTheSite()
    {
        // It asks for Edit on System_WebPage_Manage, which InitPower does not register: nobody has it.
        Assert.Equal("您无权更新网站样式.", site.Get("Admin/Tools/StyleEditor/Action/StyleDo.aspx"));
    }

    [Fact]
    public void ViewAndHtmlEditors_CarryTheirActionIntoTheirScript()
    {
        Assert.Equal("<script src=\"/Admin/Tools/StyleEditor/StyleSet.js?v=5.6\"></script><script> _id('it\\u0027s');</script>",
            site.Get("Admin/Tools/StyleEditor/StyleView.aspx?action=it%27s"));
        string html = site.Get("Admin/Tools/wEditor/HtmlModify.aspx?action=open&fileName=a.htm");
        Assert.Contains("PageJs.wFile.POS.filePath=\"a.htm\";", html);
        Assert.Contains("_id('open');", html);
    }

    [Fact]
    public void SkinStyleAndSqlEditors_ReadTheirSettings()
    {
        // A new site's skin and style settings hold no skin or style yet.
        Assert.Contains("“skins/blue”配置样式不存在！", site.Get("Admin/Tools/SkinEditor/SkinModify.aspx?postvalue=blue&postvalue2=skins/"));
        Assert.Contains("风格专辑中\"albumred\"分类风格还没有添加！", site.Get("Admin/Tools/StyleEditor/StyleModify.aspx?Me=red&File=album"));
        // A new statement starts as a key selection, ascending.
        string sql = site.Get("Admin/Tools/SqlEditor/SqlEditor.aspx");
        Assert.Contains("<option selected=\"selected\" value=\"selectkey\">", sql);
        Assert.Contains("<option selected=\"selected\" value=\"asc\">", sql);
    }
}
