using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Will;
using Xunit;

public class PowerTests
{
    // The allowed marker and the range separator are hidden strings: their accessor gives the key.
    private const string Allowed = "465517551";

    [Fact]
    public void AddPower_GrantsTheOperationsOfARegisteredResourceByPosition()
    {
        Power power = new Power();
        power._InitPower("p-article", new[] { OperationType.List, OperationType.Delete, OperationType.Modify });
        // Range is joined to the last entry behind the hidden separator, so the entries come first.
        power._AddPower("p-team", "p-area,north|p-article," + Allowed + ",0", "", true);
        Assert.True(Power._IsAllow("p-team", "any", "p-article", OperationType.List));
        Assert.False(Power._IsAllow("p-team", "any", "p-article", OperationType.Delete));
        Assert.False(Power._IsAllow("p-team", "any", "p-article", OperationType.Insert));
        Assert.False(Power._IsAllow("p-other", "any", "p-article", OperationType.List));
        Assert.False(Power._IsAllow(null, "any", "p-article", OperationType.List));
        Assert.Equal("north", Power._GetRange("p-team", null, "p-area"));
        Assert.Null(Power._GetRange("p-team", null, "p-none"));
    }

    [Fact]
    public void AddPower_KeepsATeamsFirstRights()
    {
        Power power = new Power();
        power._InitPower("p-page", new[] { OperationType.Visable });
        power._AddPower("p-first", "p-page," + Allowed + "|p-area,a", "", true);
        power._AddPower("p-first", "p-page,0|p-area,b", "", true);
        Assert.True(Power._IsAllow("p-first", null, "p-page", OperationType.Visable));
    }

    [Fact]
    public void InitPower_RefusesTheSameResourceTwice()
    {
        Power power = new Power();
        power._InitPower("p-twice", new[] { OperationType.List });
        Assert.Throws<ArgumentException>(() => power._InitPower("p-twice", new[] { OperationType.List }));
        Assert.True(power.WPower.Contains("p-twice"));
    }
}

public class TextTests
{
    private readonly Text text = new Text();

    [Fact]
    public void FindIndex_IgnoresCaseAndOptionallySpaces()
    {
        Assert.Equal(3, text.FindIndex("ab <TD>", "<td>", false));
        Assert.Equal(1, text.FindIndex("x< t d>", "<td>", true));
        Assert.Equal(-1, text.FindIndex("x< t d>", "<td>", false));
        Assert.Equal(-1, text.FindIndex(null, "<td>", false));
    }

    [Fact]
    public void FindTag_FindsTheEnclosingTagsOverNestedOnes()
    {
        Assert.Equal(6, text.FindTagEnd("a</td>b", 0, "td"));
        Assert.Equal(16, text.FindTagEnd("1<td>2</td></td>3", 0, "td"));
        Assert.Equal(0, text.FindTagStart("<td>x<td>y</td>z", 0, "td"));
        Assert.Equal(-1, text.FindTagEnd("no tags", 0, "td"));
    }

    [Fact]
    public void GetAttributeValue_ReadsQuotedAndBareValues()
    {
        Assert.Equal("a b", text.GetAttributeValue("class = \"a b\" id=x"));
        Assert.Equal("c", text.GetAttributeValue("id='c'"));
        Assert.Equal("d>", text.GetAttributeValue("id=d>"));
        Assert.Equal(string.Empty, text.GetTextAfterTag("<td class=\"x\">", "id"));
        Assert.Equal(string.Empty, text.GetTextAfterTag("<a title=\"x id=5\" name=y>", "id"));
    }

    [Fact]
    public void ExtractBetween_SkipsAStartAfterADot()
    {
        Assert.Equal("10", text.ExtractBetween("a.width:5;width:10;", "width:", ";"));
        Assert.Equal("x", text.ExtractBetween("[x]", "[", "]"));
        Assert.Null(text.ExtractBetween("none", "[", "]"));
    }

    [Fact]
    public void ApplyStyleSheet_WidensATableByItsPaddingAndItsStylesLeftAndRightSpace()
    {
        string table = "<p><table0fill;\" cellpadding=\"3\" id=\"t1\"><tr><td>x</td></tr></table></p>";
        // The table's width is its cell padding plus its style's left and right margin and padding.
        Func<string, string> width = style => System.Text.RegularExpressions.Regex.Match(text.ApplyStyleSheet(table, style), "table0fill(\\d+)").Groups[1].Value;
        Assert.Equal("3", width(""));
        Assert.Equal("9", width("#t1 {margin-left:2;padding-left:4;ID"));
        Assert.Equal("13", width("#t1 {margin:5;ID"));
        Assert.Equal("9", width("#t1 {margin:1 2 3 4;ID"));
    }

    [Fact]
    public void SmallHelpers()
    {
        Assert.True(text.HasAllowedExtension(@"c:\\a\\b.JPG"));
        Assert.False(text.HasAllowedExtension("b.php"));
        Assert.False(text.HasAllowedExtension("page.aspx"));
        Assert.False(text.HasAllowedExtension("setup.exe"));
        Assert.Equal("08", text.PadSingleCharacter("8"));
        Assert.Equal("12", text.PadSingleCharacter("12"));
        Assert.Equal(2, text.CountAnyOccurrences("<td><TD><tr>", new[] { "<td" }));
    }
}

public class TreeTests
{
    private static ArrayList Rows()
    {
        return new ArrayList
        {
            new[] { "0", "Home", "index.aspx", "all", "r1" },
            new[] { "1", "News", "news.aspx", "all", "r2" },
            new[] { "2", "Local", "local.aspx", "all", "r3" },
            new[] { "1", "About", "about.aspx", "all", "r4" },
            new[] { "0", "Shop", "shop.aspx", "all", "r5" },
        };
    }

    [Fact]
    public void AddTree_BuildsParentsChildrenAndRoots()
    {
        Tree tree = new Tree();
        tree._ClearTree(TreeType.SystemTree);
        tree._AddTree(TreeType.SystemTree, Rows());
        Hashtable nodes = Tree._GetTree(TreeType.SystemTree);
        Assert.Equal(5, nodes.Count);
        Assert.Equal(new ArrayList { "1", "5" }, Tree._GetTreeRoot(TreeType.SystemTree));
        Tree.TreeStruct home = (Tree.TreeStruct)nodes["1"];
        Assert.Equal(new ArrayList { "2", "4" }, home.Child);
        Tree.TreeStruct local = (Tree.TreeStruct)nodes["3"];
        Assert.Equal("2", local.ParentID);
        Assert.Equal(2, local.Depth);
        Assert.True(tree._IsTheChild(nodes, "1", "3"));
        Assert.False(tree._IsTheChild(nodes, "5", "3"));
        Assert.Throws<ArgumentException>(() => tree._AddTree(TreeType.SystemTree, Rows()));
        tree._ClearTree(TreeType.SystemTree);
        Assert.Null(Tree._GetTree(TreeType.SystemTree));
        Assert.Null(Tree._GetTreeRoot(TreeType.SystemTree));
    }

    [Fact]
    public void WebTree_UpdatesLinksAndCountsByResourceID()
    {
        Tree tree = new Tree();
        tree._ClearTree(TreeType.WebTree);
        tree._AddTree(TreeType.WebTree, Rows());
        tree._UpdateWebTreeLink("R2", "new.aspx", "_blank");
        tree._UpdateWebTreeCount("r2", "ArtCount", 3);
        tree._UpdateWebTreeCount("r2", "artcount", 2);
        tree._UpdateWebTreeCount("r2", "other", 9);
        Tree.TreeStruct news = tree._GetWebTree("r2");
        Assert.Equal("new.aspx", news.Href);
        Assert.Equal("_blank", news.Target);
        Assert.Equal(5, news.ArtCount);
        Assert.Equal(0, news.MesCount);
        Assert.Null(tree._GetWebTree("none").ID);
        tree._ClearTree(TreeType.WebTree);
    }
}

public class UserTests
{
    private static User.UserStruct Member(string cookie, string passport, string team)
    {
        return new User.UserStruct { CookieID = cookie, Domain = "site", Passport = passport, Team = team, ActionTime = DateTime.Now };
    }

    [Fact]
    public void AddGetUpdateClear_RoundTrip()
    {
        User user = new User();
        Assert.True(user._AddUser("site", "c1", Member("c1", "admin", "t")));
        Assert.Equal("admin", user._GetUser("SITE", "C1").Passport);
        user._UpdateUser("site", "c1", "DiskListType", "Lay");
        user._UpdateUser("site", "c1", "IsOnlineFeedback", "Yes");
        User.UserStruct read = new User()._GetUser("site", "c1");
        Assert.Equal("Lay", read.DiskListType);
        Assert.False(read.IsOnlineFeedback);
        user._ClearUser("site", "c1");
        Assert.Null(user._GetUser("site", "c1").Passport);
        Assert.Null(user._GetUser(null, "c1").Passport);
    }

    [Fact]
    public void AddUser_SigningInAgainDropsTheOldCookie()
    {
        User user = new User();
        user._AddUser("site", "old", Member("old", "Editor", "t"));
        user._AddUser("site", "new", Member("new", "editor", "t"));
        Assert.Null(user._GetUser("site", "old").Passport);
        Assert.Equal("editor", user._GetUser("site", "new").Passport);
        user._ClearUser("site", "new");
    }

    [Fact]
    public void GetUser_DropsAnIdleMember()
    {
        User user = new User();
        User.UserStruct idle = Member("idle", "idle", "t");
        idle.ActionTime = DateTime.Now.AddSeconds(-user.TimeSpan - 5);
        user._AddUser("site", "idle", idle);
        Assert.Null(user._GetUser("site", "idle").Passport);
    }
}
