using System.Collections;
using System.Data;
using Will;

/// <summary>
/// The names and markers that the box control (Admin_Box_CBox) uses and that nothing else holds:
/// query keys, file endings, box kinds, table and setting names, and the markers of its markup.
/// </summary>
public partial class InitControl
{
    public static class ExtendName
    {
        public const string Admin = "admin";
        public const string AdminAspx = "admin.aspx";
        public const string Admin_Main_Aspx = "Admin/Main.aspx";
        public const string Admin_Per_Main_Aspx = "Admin/PerMain.aspx";
        public const string ArgumentEn = "argument";
        public const string Ashx = ".ashx";
        public const string AspxExtendName = ".aspx";
        public const string BrotherEn = "brother";
        public const string CallerEn = "caller";
        public const string ClassIDEn = "classid";
        public const string ClassKeywordEn = "classkeyword";
        public const string ClassNameEn = "classname";
        public const string ClassRemarkEn = "classremark";
        public const string ClickEn = "click";
        public const string ContributorEn = "contributor";
        public const string Default_301 = "301.htm";
        public const string Design_Admin = "_design";
        public const string EndDateEn = "enddate";
        public const string HTML_NoLanguage = "_nolang";
        public const string HtmlExtendName = ".htm";
        public const string HtmlPoint = ".";
        public const string IsRecommendEn = "isrecommend";
        public const string IsRoofPlacementEn = "isroofplacement";
        public const string IsTopEn = "istop";
        public const string KeyWordEn = "keyword";
        public const string MatchIDEn = "matchid";
        public const string PageEn = "page";
        public const string Px = "px";
        public const string StartDateEn = "startdate";
        public const string TeamsEn = "teams";
        public const string TypeEn = "type";
        public const string UsersEn = "users";
        public const string Will_Aspx = "_will.x";
    }
    public static class HashTableField
    {
        public const string BoxAbsoluteUrl = "BoxAbsoluteUrl";
        public const string BoxAdd = "BoxAdd";
        public const string BoxAdminPath = "BoxAdminPath";
        public const string BoxAutoList = "BoxAutoList";
        public const string BoxCallBoxLong = "BoxCallBoxLong";
        public const string BoxClassID = "BoxClassID";
        public const string BoxDate = "BoxDate";
        public const string BoxFullName = "BoxFullName";
        public const string BoxHeight = "BoxHeight";
        public const string BoxIRPosition = "BoxIRPosition";
        public const string BoxJumpedUrl = "BoxJumpedUrl";
        public const string BoxKeyword = "BoxKeyword";
        public const string BoxLoopType = "BoxLoopType";
        public const string BoxPage = "BoxPage";
        // The plug-ins read whether the visitor may edit the site under this name.
        public const string BoxPowerType = "WILLIsWebEdit";
        public const string BoxQuoteFullName = "BoxQuoteFullName";
        public const string BoxRandomCache = "BoxRandomCache";
        public const string BoxRemark = "BoxRemark";
        public const string BoxRoofPlacement = "BoxRoofPlacement";
        public const string BoxSkinDoctype = "BoxSkinDoctype";
        public const string BoxSkinEditor = "WILLLanguage";
        public const string BoxSkinLanguage = "BoxSkinLanguage";
        public const string BoxSkinPath = "WILLRootPath";
        public const string BoxTabIndex = "BoxTabIndex";
        public const string BoxTop = "BoxTop";
        public const string BoxType = "BoxType";
        public const string BoxUserId = "BoxUserId";
        public const string BoxWidth = "BoxWidth";
    }
    public static class CallBoxType
    {
        public const string CbAdmind = "admind";
        public const string CbArticleTab = "articletab";
        public const string CbCalendar = "calendar";
        public const string CbCurrentPosition = "currentposition";
        public const string CbDefaultPage = "defaultpage";
        public const string CbNavigate = "navigate";
        public const string CbPictureTab = "picturetab";
        public const string CbProductTab = "producttab";
        public const string CbSkinJs = "skinjs";
    }
    public static class AStyleString
    {
        public const string BlueConsole = "BlueConsole";
        public const string BlueConsoleBar = "BlueConsoleBar";
        public const string Default = "Default";
        public const string DefaultBar = "DefaultBar";
    }
    public static class AStyleType
    {
        public const string BlueConsole = "BlueConsole";
    }
    public static class CBoxType
    {
        public const string Quote = "quote";
    }
    public static class DataGroup
    {
        public const string IRPosition = "IRPosition=";
        public const string JumpUrl = "JumpUrl=";
    }
    public static class HtmlElementType
    {
        public const string HtmlMeta = "meta";
    }
    public static class ICacheKey
    {
        public const string WillCMSWebHelp = "WillCMSWebHelp";
        public const string WillCMSWebPageKeyWord = "WillCMSWebPageKeyWord";
    }
    public static class LanStyle
    {
        public const string Ch = "ch";
        public const string En = "en";
        public const string Tw = "tw";
    }
    public static class LoopType
    {
        public const string BlockRecursive = "BlockRecursive";
    }
    public static class SortType
    {
        public const string FullName = "FullName";
    }
    public static class SqlSysDataBase
    {
        public const string WillCMSWeb = "WillCMSWeb";
        public const string WillCMSWebCategory = "WillCMSWebCategory";
        public const string WillCMSWebHelp = "WillCMSWebHelp";
        public const string WillWebCompanyInfo = "WillWebCompanyInfo";
    }
    public static class TBField
    {
        /// <summary>The columns of the site's pages (WillCMSWeb) that become a page's meta data.</summary>
        public static class Web
        {
            public const string Title = "title";
            public const string SubTitle = "subtitle";
            public const string KeyWords = "keywords";
        }
    }
    public static class WillTable
    {
        public const string WillCMSAdminText = "WillCMSAdminText";
        public const string WillCMSData = "WillCMSData";
    }
    public static class Title
    {
        public const string Blank = "";
    }
    public static class SplitString
    {
        public const string Comma = ",";
        public const string Semicolon = ";";
        public const string PercentSixTwo = "%62";
    }
    /// <summary>What stands between the parts of a page's title.</summary>
    protected const string NavSplitString = " - ";
    /// <summary>The parts that _GetCodeHeadAndFootAndBody splits a page's code into, by index.</summary>
    public enum CodeArea
    {
        Head,
        Foot,
        Body
    }

    // The markers of the box code that are replaced by the box's arguments.
    protected const string HtmlConvertSplitStringEn = "{en}";
    protected const string HtmlConvertSplitStringEnUpper = "{EN}";
    protected const string HtmlConvertSplitStringEr = "{er}";
    protected const string HtmlConvertSplitStringErUpper = "{ER}";
    protected const string HtmlConvertSplitStringFr = "{fr}";
    protected const string HtmlConvertSplitStringFrUpper = "{FR}";
    protected const string HtmlConvertSplitStringFv = "{fv}";
    protected const string HtmlConvertSplitStringFvUpper = "{FV}";
    protected const string HtmlConvertSplitStringIx = "{ix}";
    protected const string HtmlConvertSplitStringIxUpper = "{IX}";
    protected const string HtmlConvertSplitStringNeOne = "{neone}";
    protected const string HtmlConvertSplitStringNeOneUpper = "{NEONE}";
    protected const string HtmlConvertSplitStringNeTw = "{netw}";
    protected const string HtmlConvertSplitStringNeTwUpper = "{NETW}";
    protected const string HtmlConvertSplitStringNs = "{ns}";
    protected const string HtmlConvertSplitStringNsUpper = "{NS}";
    protected const string HtmlConvertSplitStringNt = "{nt}";
    protected const string HtmlConvertSplitStringNtUpper = "{NT}";
    protected const string HtmlConvertSplitStringOn = "{on}";
    protected const string HtmlConvertSplitStringOnUpper = "{ON}";
    protected const string HtmlConvertSplitStringOne = "{one}";
    protected const string HtmlConvertSplitStringOneUpper = "{ONE}";
    protected const string HtmlConvertSplitStringSn = "{sn}";
    protected const string HtmlConvertSplitStringSnUpper = "{SN}";
    protected const string HtmlConvertSplitStringSo = "{so}";
    protected const string HtmlConvertSplitStringSoUpper = "{SO}";
    protected const string HtmlConvertSplitStringSs = "{ss}";
    protected const string HtmlConvertSplitStringSsUpper = "{SS}";
    protected const string HtmlConvertSplitStringSv = "{sv}";
    protected const string HtmlConvertSplitStringSvUpper = "{SV}";
    protected const string HtmlConvertSplitStringSx = "{sx}";
    protected const string HtmlConvertSplitStringSxUpper = "{SX}";
    protected const string HtmlConvertSplitStringSy = "{sy}";
    protected const string HtmlConvertSplitStringSyUpper = "{SY}";
    protected const string HtmlConvertSplitStringTv = "{tv}";
    protected const string HtmlConvertSplitStringTvUpper = "{TV}";
    protected const string HtmlConvertSplitStringTw = "{tw}";
    protected const string HtmlConvertSplitStringTwUpper = "{TW}";
    protected const string HtmlConvertSplitStringWn = "{wn}";
    protected const string HtmlConvertSplitStringWnUpper = "{WN}";

    /// <summary>The page that holds the control, by its path from the site's root.</summary>
    public string _GetThisPageName()
    {
        return HostPage._GetPageRelativePath();
    }

    /// <summary>The site's pages (their FullName).</summary>
    public DataSet _GetSitePages()
    {
        return _Con._ExecuteDataset(DBSource.Sys, "SELECT [FullName] FROM [" + SqlSysDataBase.WillCMSWeb + "] ORDER BY [FullName]");
    }

    /// <summary>A page's code split into its head (up to body), foot (from /body) and body.</summary>
    public string[] _GetCodeHeadAndFootAndBody(string Code)
    {
        string lower = Code.ToLower();
        int open = lower.IndexOf("<body");
        int start = open == -1 ? 0 : lower.IndexOf('>', open) + 1;
        int end = lower.LastIndexOf("</body>");
        if (end < start)
        {
            end = Code.Length;
        }
        string[] parts = new string[3];
        parts[(int)CodeArea.Head] = Code.Substring(0, start);
        parts[(int)CodeArea.Foot] = Code.Substring(end);
        parts[(int)CodeArea.Body] = Code.Substring(start, end - start);
        return parts;
    }
}
