using System;
using System.Text;
using System.Web;
using Will;

/// <summary>
/// The members of InitPage that the pages call and that it does not hold: the pieces of a page's
/// frame (each opening piece opens one div that _GetPageDivBodyEnd closes), style sheets and the
/// upload type check.
/// </summary>
public partial class InitPage
{
    /// <summary>The site-structure pages' files, titles and cache keys.</summary>
    public static class Site_Default
    {
        /// <summary>The feedback form's page, that Post writes.</summary>
        public const string FeedBack = "App_Data/FeedBack.htm";
        public const string FeedBackHistory = "FeedBackHistory";
        public const string IconSession = "IconSession";
        public const string Js_Fun = "WebPage/Fun";
        public const string Feedback_Management = "Feedback_Management";
        public const string WebPage_Management = "WebPage_Management";
    }

    /// <summary>The page's foot without a processing time.</summary>
    public string _GetPageFoot()
    {
        return _GetPageFoot(string.Empty);
    }

    /// <summary>The main menu of this page.</summary>
    public string _GetMainMenu()
    {
        return _GetMainMenu(_GetPageRelativePath());
    }

    /// <summary>A file of the site by its path from the site's root.</summary>
    public string _GetPageRoot(string Path)
    {
        return _Init.SysRelativePath + Path;
    }

    /// <summary>The page's main title: the company's page title.</summary>
    public string _GetMainTitle()
    {
        return "<div class=\"main-title\">" + HttpUtility.HtmlEncode(InitCompany.Company.PageTitle) + "</div>\r\n";
    }

    /// <summary>The title of the menu of the page at PagePath.</summary>
    public string _GetMenuTitle(string PagePath)
    {
        return "<div class=\"menu-title\">" + _GetMainMenu(PagePath) + "</div>\r\n";
    }

    /// <summary>A menu's opening with its title, marked open when IsOpen.</summary>
    public string _GetDivMenu_Begin(string Title, bool IsOpen)
    {
        return "<div class=\"menu" + (IsOpen ? " open" : string.Empty) + "\"><a href=\"javascript:void(0);\">" + Title + "</a>\r\n";
    }

    public string _GetDivMenu_Begin_NoLink(string Title, bool IsOpen)
    {
        return "<div class=\"menu" + (IsOpen ? " open" : string.Empty) + "\"><span>" + Title + "</span>\r\n";
    }

    /// <summary>A content title with its icon of the given size.</summary>
    public string _GetContentTop_Icon(int Size, string Icon, string Title)
    {
        return "<div class=\"content-top\"><img src=\"" + _GetSkinUrl("/" + Icon) + "\" width=\"" + Size + "\" height=\"" + Size + "\" alt=\"\" />" + Title + "</div>\r\n";
    }

    /// <summary>The content columns: Part 0 opens one, any other part closes it.</summary>
    public string _GetContentLeft(int Part)
    {
        return Part == 0 ? "<div class=\"content-left\">\r\n" : "</div>\r\n";
    }

    public string _GetContentRight()
    {
        return _GetContentRight(1);
    }

    public string _GetContentRight(int Part)
    {
        return Part == 0 ? "<div class=\"content-right\">\r\n" : "</div>\r\n";
    }

    public string _GetContentMiddle(int Part, bool IsWide)
    {
        return Part == 0 ? "<div class=\"content-middle" + (IsWide ? " wide" : string.Empty) + "\">\r\n" : "</div>\r\n";
    }

    public string _GetMainHead()
    {
        return "<div class=\"main-head\">" + _GetMainMenu() + "</div>\r\n";
    }

    public string _GetMainBottom()
    {
        return "<div class=\"main-bottom\"></div>\r\n";
    }

    public string _GetDivMain_Begin()
    {
        return "<div class=\"main\">\r\n";
    }

    public string _GetDivLeft_Begin()
    {
        return "<div class=\"left\">\r\n";
    }

    public string _GetDivLeft_End()
    {
        return "</div>\r\n";
    }

    /// <summary>The boxes' scripts and the call that starts them.</summary>
    public string _GetBoxInit()
    {
        return _GetJsScriptCall("Box/Box") + _GetJsScriptCall("Box_Init();");
    }

    /// <summary>The frame of a page with a numbered title: the same as of the number's text.</summary>
    public string _GetPageInit(int Title)
    {
        return _GetPageInit(Title.ToString());
    }

    /// <summary>A style sheet of the site by its path.</summary>
    public string _GetCssLink(string Path)
    {
        return "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + _Init.SysRelativePath + Path + "\" />";
    }

    /// <summary>A style sheet of the admin pages by its name: Admin/Css/{name}.css.</summary>
    public string _GetCssStyleCall(string Name)
    {
        return _GetCssLink("Admin/Css/" + Name + ".css");
    }

    /// <summary>Whether the file's extension is one of Types ("jpg|gif|png", case ignored).</summary>
    public bool _IsTheType(string FileName, string Types)
    {
        string extension = _Init._GetFileLastName(FileName);
        if (_Init._IsEmpty(extension) || Types == null)
        {
            return false;
        }
        foreach (string type in Types.Split('|', ','))
        {
            if (type.Trim().TrimStart('.').ToLower() == extension.ToLower())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Text as base 64, the same as the application's _GetBase64.</summary>
    public string _GetBase64(string Text)
    {
        return ((global_asax)Context.ApplicationInstance)._GetBase64(Text);
    }

    /// <summary>Base-64 text decoded, the same as the application's _GetFromBase64.</summary>
    public string _GetFromBase64(string Text)
    {
        return ((global_asax)Context.ApplicationInstance)._GetFromBase64(Text);
    }

    /// <summary>Deletes a file of a folder of the site; false when it is not there.</summary>
    public bool _FileDelete(string Folder, string FileName)
    {
        string path = _Init._GetFileLocalPath(Folder + "/" + FileName);
        if (!System.IO.File.Exists(path))
        {
            return false;
        }
        System.IO.File.Delete(path);
        return true;
    }

    public string _GetPageHtmlHeadStart()
    {
        return "<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\r\n";
    }

    /// <summary>The head's title and scripts of the site's master page.</summary>
    public string _GetPageMaster()
    {
        return "<title>" + InitCompany.Company.PageTitle + "</title>\r\n" + _GetJsScriptCall("Js/Jquery/jquery-1.10.2.min");
    }

    public string _GetPageBodyStart()
    {
        return "</head>\r\n<body>\r\n";
    }

    public string _GetPageHtmlHeadEnd()
    {
        return "</body>\r\n</html>\r\n";
    }

    public string _GetPageDivBanner()
    {
        return "<div id=\"page-banner\">\r\n";
    }

    public string _GetPageDivRibbon(string Content, bool IsOpen)
    {
        return "<div id=\"page-ribbon\" class=\"" + (IsOpen ? "open" : "closed") + "\">" + Content + "\r\n";
    }

    public string _GetPageDivHead(PageThemeType Theme)
    {
        return "<div id=\"page-head\" class=\"" + Theme.ToString() + "\">\r\n";
    }

    public string _GetPageDivNavigation()
    {
        return "<div id=\"page-navigation\">" + _GetMainMenu(_GetPageRelativePath()) + "\r\n";
    }

    public string _GetPageDivBodyStart(bool IsWide)
    {
        return "<div id=\"page-body\" class=\"" + (IsWide ? "wide" : "narrow") + "\">\r\n";
    }

    public string _GetPageDivFrontMaterial()
    {
        return "<div id=\"page-front-material\">\r\n";
    }

    public string _GetPageDivBodyEnd()
    {
        return "</div>\r\n";
    }

    /// <summary>The chart scripts.</summary>
    public string _GetPageHighCharts()
    {
        return _GetJsScriptCall("HighCharts/highcharts");
    }

    /// <summary>
    /// Makes the element that Element (a script expression) finds an editor whose text the hidden
    /// field HiddenID keeps.
    /// </summary>
    public string _GetTextareaEditing(string Element, string HiddenID, string Width, string Height, bool IsReadOnly)
    {
        return _GetJsScript("TextareaEditing(" + Element + ",'" + HiddenID + "','" + Width + "','" + Height + "'," + (IsReadOnly ? "true" : "false") + ");");
    }

    // Hidden strings of the settings and update pages (their markup pieces, texts and the update
    // service's user): each gives its own name as text and decodes nothing.
    protected static string _AdminNoPassword { get { return "_AdminNoPassword"; } }
    protected static string _HTMLHtmlBreak { get { return "_HTMLHtmlBreak"; } }
    protected static string _HTMLInfoBlankFoot { get { return "_HTMLInfoBlankFoot"; } }
    protected static string _HTMLInfoBlankHeadSmall { get { return "_HTMLInfoBlankHeadSmall"; } }
    protected static string _HTMLInfoHeadPure { get { return "_HTMLInfoHeadPure"; } }
    protected static string _HTMLInfoHeadPureTail { get { return "_HTMLInfoHeadPureTail"; } }
    protected static string _HTMLInfoTableDataHead { get { return "_HTMLInfoTableDataHead"; } }
    protected static string _HTMLInfoTableDataTail { get { return "_HTMLInfoTableDataTail"; } }
    protected static string _HTMLInfoTableDataWidth { get { return "_HTMLInfoTableDataWidth"; } }
    protected static string _HTMLInfoTableDataWidthBegin { get { return "_HTMLInfoTableDataWidthBegin"; } }
    protected static string _HTMLInfoTableDataWidthEnd { get { return "_HTMLInfoTableDataWidthEnd"; } }
    protected static string _HTMLInfoTableDataWidthTail { get { return "_HTMLInfoTableDataWidthTail"; } }
    protected static string _HTMLInfoTableHead { get { return "_HTMLInfoTableHead"; } }
    protected static string _HTMLInfoTableHeadTail { get { return "_HTMLInfoTableHeadTail"; } }
    protected static string _HTMLLayoutSiteFoot { get { return "_HTMLLayoutSiteFoot"; } }
    protected static string _HTMLLayoutSiteHead { get { return "_HTMLLayoutSiteHead"; } }
    protected static string _HTMLScriptExcuteEnd { get { return "_HTMLScriptExcuteEnd"; } }
    protected static string _HTMLScriptExcuteStart { get { return "_HTMLScriptExcuteStart"; } }
    protected static string _JQueryGridPath { get { return "_JQueryGridPath"; } }
    protected static string _LsAboveRepaceWebsiteOperateCenter { get { return "_LsAboveRepaceWebsiteOperateCenter"; } }
    protected static string _LsBySystemSetting { get { return "_LsBySystemSetting"; } }
    protected static string _LsCan { get { return "_LsCan"; } }
    protected static string _LsClientOldVersionNotUpdateServer { get { return "_LsClientOldVersionNotUpdateServer"; } }
    protected static string _LsComeToFive { get { return "_LsComeToFive"; } }
    protected static string _LsCurrentSoftware { get { return "_LsCurrentSoftware"; } }
    protected static string _LsDownLatestVersionHere { get { return "_LsDownLatestVersionHere"; } }
    protected static string _LsFivePointThirtyNoNeedUpdate { get { return "_LsFivePointThirtyNoNeedUpdate"; } }
    protected static string _LsForUpdate { get { return "_LsForUpdate"; } }
    protected static string _LsForm { get { return "_LsForm"; } }
    protected static string _LsGetTheLatestVersion { get { return "_LsGetTheLatestVersion"; } }
    protected static string _LsIndividual { get { return "_LsIndividual"; } }
    protected static string _LsIntervalFiveDetection { get { return "_LsIntervalFiveDetection"; } }
    protected static string _LsLinkServerInfo { get { return "_LsLinkServerInfo"; } }
    protected static string _LsLocalNoUpdated { get { return "_LsLocalNoUpdated"; } }
    protected static string _LsLocalOffLineNoUpdated { get { return "_LsLocalOffLineNoUpdated"; } }
    protected static string _LsLocker { get { return "_LsLocker"; } }
    protected static string _LsManuallyReplacePackage { get { return "_LsManuallyReplacePackage"; } }
    protected static string _LsMessageCenter { get { return "_LsMessageCenter"; } }
    protected static string _LsNeedUpdate { get { return "_LsNeedUpdate"; } }
    protected static string _LsNewVersionAlreadyReleased { get { return "_LsNewVersionAlreadyReleased"; } }
    protected static string _LsNewedVersion { get { return "_LsNewedVersion"; } }
    protected static string _LsNewestVersion { get { return "_LsNewestVersion"; } }
    protected static string _LsNoNeedUpdate { get { return "_LsNoNeedUpdate"; } }
    protected static string _LsNoNetSoftware { get { return "_LsNoNetSoftware"; } }
    protected static string _LsNoPrivilegeToDo { get { return "_LsNoPrivilegeToDo"; } }
    protected static string _LsNowVersion { get { return "_LsNowVersion"; } }
    protected static string _LsServerSideCompared { get { return "_LsServerSideCompared"; } }
    protected static string _LsSetting { get { return "_LsSetting"; } }
    protected static string _LsStartLoad { get { return "_LsStartLoad"; } }
    protected static string _LsSystemSettingFunction { get { return "_LsSystemSettingFunction"; } }
    protected static string _LsSystemSoftwareUpdate { get { return "_LsSystemSoftwareUpdate"; } }
    protected static string _LsTabBackAdmin { get { return "_LsTabBackAdmin"; } }
    protected static string _LsTotal { get { return "_LsTotal"; } }
    protected static string _LsUpdate { get { return "_LsUpdate"; } }
    protected static string _LsVersionExtend { get { return "_LsVersionExtend"; } }
    protected static string _LsYesterdayNewedVersion { get { return "_LsYesterdayNewedVersion"; } }
    protected static string _LsYesterdayNewedVersionExtend { get { return "_LsYesterdayNewedVersionExtend"; } }
    protected static string _PopWindowInsertHtml { get { return "_PopWindowInsertHtml"; } }
    protected static string _Title { get { return "_Title"; } }
    protected static string _UWName { get { return "_UWName"; } }
    protected static string _UWPassword { get { return "_UWPassword"; } }
}
