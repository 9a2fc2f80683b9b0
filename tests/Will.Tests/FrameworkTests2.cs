using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using Will;
using Xunit;

public class InitTests
{
    private static readonly Init init = new Init();

    [Fact]
    public void Validators_AcceptAndRefuse()
    {
        Assert.True(init._IsDigit("123"));
        Assert.False(init._IsDigit(""));
        Assert.True(init._IsEmail("a-b@mail.com"));
        Assert.False(init._IsEmail("a@mail.xyz"));
        Assert.True(init._IsDate("2023-02-31"));
        Assert.True(init._IsPFloat("10"));
        Assert.True(init._IsEmpty(null));
        Assert.False(init._IsEmpty(" "));
    }

    [Fact]
    public void IsCid_ChecksRegionBirthdayAndChecksum()
    {
        Assert.Equal("北京,1949-12-31,女", init._IsCid("11010519491231002X"));
        Assert.Equal("非法证号", init._IsCid("110105194912310021"));
        Assert.Equal("非法地区", init._IsCid("100105194912310021"));
        Assert.Equal(string.Empty, init._IsCid("12345"));
    }

    [Fact]
    public void Dates_AreFormattedOrLeftAsTheyCame()
    {
        Assert.Equal("2020-01-02 03:04:05", init._TurnTimeFull("2020-01-02 03:04:05"));
        Assert.Equal("2020-01-02", init._TurnTimeFrist("2020-01-02 03:04:05"));
        Assert.Equal("2020Will01Will02W03Will04Will05", init._TurnTimeForDisk("2020-01-02 03:04:05"));
        Assert.Equal("soon", init._TurnTimeFull("soon"));
    }

    [Fact]
    public void TurnStrNoHtml_StripsTagsAndFoldsSpaces()
    {
        Assert.Equal("a b \"c\" ", init._TurnStrNoHtml("<p>a</p><b>b</b>\n &quot;c&quot;&nbsp;"));
    }

    [Fact]
    public void FileNames_AreSplitIntoNameAndExtension()
    {
        Assert.Equal("photo", init._GetFileShortName(@"a\b/photo.jpg"));
        Assert.Equal("gz", init._GetFileLastName("a/b.tar.gz"));
        Assert.Equal(string.Empty, init._GetFileLastName("a/README"));
    }

    [Fact]
    public void GetFileLocalPath_RefusesAPathOutsideTheRoot()
    {
        string saved = init.SysRootPath;
        try
        {
            init.SysRootPath = Path.GetTempPath() + "site/";
            Assert.Equal(init.SysRootPath + @"a\b.txt", init._GetFileLocalPath("a/b.txt/"));
            Assert.Throws<UnauthorizedAccessException>(() => init._GetFileLocalPath(@"..\..\etc"));
        }
        finally
        {
            init.SysRootPath = saved;
        }
    }

    [Fact]
    public void Urls_AreJoinedToTheSiteAddress()
    {
        string url = init.SysRootUrl, rel = init.SysRelativePath;
        try
        {
            init.SysRootUrl = "http://site";
            init.SysRelativePath = "/app/";
            Assert.Equal("http://site/app/a/b.css", init._GetFileFullUrl(@"a\b.css"));
            Assert.Equal("/app/a/b.css", init._GetFileRelativeUrl("a/b.css/"));
        }
        finally
        {
            init.SysRootUrl = url;
            init.SysRelativePath = rel;
        }
    }

    [Fact]
    public void GetFileSource_PagesSortsAndFiltersAFileTable()
    {
        DataSet files = new DataSet();
        DataTable table = files.Tables.Add("Table");
        table.Columns.Add("Name", typeof(string));
        table.Columns.Add("Size", typeof(int));
        table.Columns.Add("Ext", typeof(string));
        table.Columns.Add("DateTime", typeof(string));
        table.Columns.Add("Attr", typeof(string));
        foreach (string name in new[] { "c.txt", "a.txt", "b.jpg", "d.txt" })
            table.Rows.Add(name, 1, name.Substring(2), "", "A");
        DataSet page = init._GetFileSource(files, 2, 2, "Name", "Ext = 'txt'", true);
        Assert.Equal(new object[] { "d.txt" }, Array.ConvertAll(page.Tables[0].Select(), r => r[0]));
        Assert.Null(init._GetFileSource((DataSet)null, 2, 1, null, null, true));
    }

    [Fact]
    public void GetFileSource_ListsAFoldersSubfoldersAndFiles()
    {
        string saved = init.SysRootPath;
        string dir = Path.Combine(Path.GetTempPath(), "will-disk-" + Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(dir + "box/sub");
        File.WriteAllText(dir + "box/note.txt", "hello");
        try
        {
            init.SysRootPath = dir;
            DataTable rows = init._GetFileSource("box", null, null).Tables[0];
            Assert.Equal(new object[] { "sub", "note.txt" }, Array.ConvertAll(rows.Select(), r => r["Name"]));
            Assert.Equal("D", rows.Rows[0]["Attr"]);
            Assert.StartsWith(DateTime.Now.Year + "Will", (string)rows.Rows[0]["DateTime"]);
            Assert.Equal(1, rows.Rows[1]["Size"]);
            Assert.Equal("txt", rows.Rows[1]["Ext"]);
        }
        finally
        {
            init.SysRootPath = saved;
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void ZipAndUnZip_RoundTripAFileUnderTheSiteRoot()
    {
        string saved = init.SysRootPath;
        string dir = Path.Combine(Path.GetTempPath(), "will-zip-" + Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(dir + "in");
        try
        {
            init.SysRootPath = dir;
            File.WriteAllText(dir + "in/note.txt", "hello zip");
            Assert.True(init._Zip(new[] { "in/note.txt" }, null, "packs/pack.zip", null, null, true, false, 6));
            Assert.True(init._UnZip("packs/pack.zip", "out", null, true));
            Assert.Equal("hello zip", File.ReadAllText(dir + "out/in/note.txt"));
        }
        finally
        {
            init.SysRootPath = saved;
            Directory.Delete(dir, true);
        }
    }
}

public class ListTests
{
    private static List NewList(int rows)
    {
        DataSet data = new DataSet();
        DataTable table = data.Tables.Add("Table");
        table.Columns.Add("ID", typeof(string));
        table.Columns.Add("Name", typeof(string));
        for (int i = 1; i <= rows; i++) table.Rows.Add(i.ToString(), "name<" + i + ">");
        return new List
        {
            ListID = "L",
            PageName = "list.aspx",
            ListLanguage = "p0|p1|p2|p3|p4|p5|p6|p7|p8",
            SelectKey = "ID",
            ListHTML = new[] { "<tr class='[MyTrClass]'>[MycolumnValue1]<!--CHECKBOX--></tr>" },
            InfoHTML = "<i>[MyChkedInfo]</i>",
            DataSource = data,
            DataCount = rows,
            PageSize = 10,
            PageIndex = 1,
            Ascending = "ASC",
            PagingPosType = PagingPosType.Both,
        };
    }

    [Fact]
    public void GetList_RendersEveryRowEncodedWithItsCheckbox()
    {
        string html = NewList(2)._GetList();
        Assert.Contains("<tr class='L_Tr_0'>name&lt;1&gt;<input type='checkbox' name='itemCheckList' value='1'", html);
        Assert.Contains("L_Tr_1", html);
        Assert.Contains("<i>1,2,</i>", html);
    }

    [Fact]
    public void GetList_NumbersEveryPageAndLinksTheOthers()
    {
        List list = NewList(3);
        list.DataCount = 35;
        list.PageIndex = 2;
        string html = list._GetList();
        Assert.Contains("LPageIndex=1", html);
        Assert.Contains("LPageIndex=4", html);
        Assert.DoesNotContain("LPageIndex=2", html);
        Assert.DoesNotContain("LPageIndex=5", html);
    }

    [Fact]
    public void GetList_DrawsTheKindsThatTheAjaxHandlerNames()
    {
        foreach (ListType kind in new[] { ListType.Lay, ListType.List })
        {
            List list = NewList(3);
            list.ListType = kind;
            list.DataCount = 35;
            list.PagingType = PagingType.Number;
            list.PagingPosType = PagingPosType.Default;
            string html = list._GetList();
            Assert.Contains("L_Tr_2", html);
            Assert.Contains("LPageIndex=4", html);
            Assert.Contains("<div id='page_L'", html);
        }
    }
}

public class ModuleTests
{
    [Fact]
    public void Read2Buffer_ReadsAStreamLongerThanTheBuffer()
    {
        byte[] data = new byte[5000];
        new Random(1).NextBytes(data);
        Assert.Equal(data, new Module()._Read2Buffer(new MemoryStream(data), 1024));
        Assert.Equal(data, new Module()._Read2Buffer(new MemoryStream(data), 0));
        Assert.Empty(new Module()._Read2Buffer(new MemoryStream(), 8));
    }
}
