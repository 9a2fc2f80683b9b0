using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using Will;
using Xunit;

// The framework keeps its state in statics and in HttpRuntime.Cache, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EditorTests
{
    [Fact]
    public void ShowEditor_PutsTheFolderSizeAndTextIntoTheMarkup()
    {
        Editor editor = new Editor { FileSource = "/editor", Width = "640", Height = "300", Text = "<p>hi</p>" };
        string html = editor.ShowEditor();
        Assert.Contains("/editor/", html);
        Assert.Contains("640", html);
        Assert.Contains("300", html);
        Assert.Contains("<p>hi</p>", html);
    }
}

public class UserBoxTests
{
    private static Hashtable Paras(string language)
    {
        Hashtable paras = new Hashtable();
        paras["WILLIsWebEdit"] = true;
        paras["WILLRootPath"] = "/";
        paras["WILLLanguage"] = language;
        paras["BoxStyle"] = "demo";
        paras["DemoText"] = "text";
        return paras;
    }

    [Fact]
    public void Show_WrapsTheTextInTheBoxStyle()
    {
        Assert.Equal("<div class=\"demo\">text</div>", new UserBox.Demo().Show(Paras("cn"), s => "TW:" + s));
    }

    [Fact]
    public void Show_ConvertsTheTextOnlyForTw()
    {
        Assert.Equal("<div class=\"demo\">TW:text</div>", new UserBox.Demo().Show(Paras("TW"), s => "TW:" + s));
    }

    [Fact]
    public void Show_ConvertsToTraditionalChineseThroughTW()
    {
        Hashtable paras = Paras("tw");
        paras["DemoText"] = "简体中文";
        Assert.Equal("<div class=\"demo\">簡體中文</div>", new UserBox.Demo().Show(paras, TW.ToTW));
    }

    [Fact]
    public void Init_RegistersTheDemoBoxWithItsTwoFields()
    {
        Box.PopStruct pop = (Box.PopStruct)Assert.Single(new UserBox.Init().BoxArr);
        Assert.Equal("Demo", pop.Name);
        Assert.Equal(new[] { "BoxStyle", "DemoText" }, Array.ConvertAll(pop.Paras, p => p.ID));
        Assert.True(pop.Paras[1].IsMust);
        Assert.Equal("Demo", pop.Paras[1].Value);
    }
}

public class BoxTests
{
    [Fact]
    public void GetValueEditor_MapsNamesIgnoringCaseAndFallsBackToInput()
    {
        Assert.Equal(Box.ValueEditor.ImageChoose, Box._GetValueEditor("imageCHOOSE"));
        Assert.Equal(Box.ValueEditor.PageBackgroundEditor2, Box._GetValueEditor("PageBackgroundEditor2"));
        Assert.Equal(Box.ValueEditor.Input, Box._GetValueEditor("nothing"));
    }

    [Fact]
    public void GetValueRule_MapsNamesAndFallsBackToAll()
    {
        Assert.Equal(Box.ValueRule.OnlyEMail, Box._GetValueRule("OnlyEMail"));
        Assert.Equal(Box.ValueRule.All, Box._GetValueRule(""));
    }
}

public class PinyinConverterTests
{
    [Fact]
    public void GetCha_SpellsChineseAndKeepsOtherCharacters()
    {
        Assert.Equal("ZhongGuo-1", PinyinConverter._GetCha("中国-1"));
        // The last character of the table's span.
        Assert.Equal("Zuo", PinyinConverter._GetCha("座"));
    }

    [Fact]
    public void GetShortCha_KeepsTheInitials()
    {
        Assert.Equal("ZGa", PinyinConverter._GetShortCha("中国a"));
    }
}

public class ICacheTests
{
    [Fact]
    public void AddGetClear_RoundTrip()
    {
        ICache cache = new ICache();
        Assert.True(cache._AddCache("c-round", "value", 60, CachePriority.Common, 0, null));
        Assert.Equal("value", cache._GetCache("c-round"));
        Assert.Equal("value", cache._GetCache(new[] { "c-missing", "c-round" }));
        Assert.True(cache._UpdateCache("c-round", "other", 0));
        Assert.Equal("other", cache._GetCache("c-round"));
        Assert.True(cache._ClearCache("c-round"));
        Assert.Null(cache._GetCache("c-round"));
        Assert.False(cache._ClearCache("c-round"));
    }

    [Fact]
    public void GetCache_DropsAnExpiredEntry()
    {
        ICache cache = new ICache();
        cache._AddCache("c-expired", "value", -1, CachePriority.Common, 0, null);
        Assert.Null(cache._GetCache("c-expired"));
        Assert.False(cache._ClearCache("c-expired"));
    }

    [Fact]
    public void UpdateTrigger_MissesOneReadOfEveryEntryOnThatTrigger()
    {
        ICache cache = new ICache();
        cache._AddCache("c-trig", "value", 60, CachePriority.Common, 0, new[] { "Articles" });
        cache._UpdateTrigger(new[] { "articles" });
        Assert.Null(cache._GetCache("c-trig"));
        Assert.Equal("value", cache._GetCache("c-trig"));
    }

    [Fact]
    public void AddAndClear_GiveBackTheWholeSizeOfAnEntry()
    {
        ICache cache = new ICache();
        double max = cache.MaxLength;
        try
        {
            cache.MaxLength = 2;
            for (int i = 0; i < 7; i++)
            {
                Assert.True(cache._AddCache("c-size", new string('x', 300), 60, CachePriority.Common, 0, null));
                Assert.True(cache._ClearCache("c-size"));
            }
            Assert.True(cache._AddCache("c-size", new string('x', 300), 60, CachePriority.Common, 0, null));
        }
        finally
        {
            cache.MaxLength = max;
            cache._ClearCache("c-size");
        }
    }

    [Fact]
    public void AddCache_RefusesWhatCanNeverFitAndKeepsNeverRemoveEntries()
    {
        ICache cache = new ICache();
        double max = cache.MaxLength;
        try
        {
            cache._AddCache("c-keep", "kept", -1, CachePriority.NeverRemove, 0, null);
            cache.MaxLength = 1;
            Assert.False(cache._AddCache("c-big", new string('x', 4096), 60, CachePriority.Common, 0, null));
            Assert.Equal("kept", cache._GetCache("c-keep"));
        }
        finally
        {
            cache.MaxLength = max;
            cache._ClearCache("c-keep");
        }
    }
}
