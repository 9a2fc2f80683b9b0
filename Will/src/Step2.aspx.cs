/*
 * Runs step 2 of an admin setup guide as a Web Forms page. Page_Load admits only the company
 * admin, or a user allowed super rights while no admin is set, and disables the two install-mode
 * radio buttons when marker files under Temp are missing and no install is pending. TempInfo,
 * Part1 and Part2 write HTML fragments straight to the response: the intro text, the page chrome,
 * and a closing script that seeds client-side variables from the query string and form.
 * Button1_Click carries out the chosen mode. RD1 writes a generated page, unpacks a local zip and
 * deletes marker files. RD2 downloads a package from an update web service, applies it, and
 * rewrites each site page file with company metadata. Both paths read the shared
 * InitCompany.Company value and store changes back with InitCompany.SetCompany.
 */
using WILL_UWS = Will_NoIIS_Controler.WILL_UWS;
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Text;
using System.IO;
using System.Net;

using Will;
using static Will.User;

public partial class Admin_Guide_Step2 : InitPage
{
    /// <summary>
    /// Index 0 is sent as Username and index 1 as Password in the WillHeader SOAP header built in
    /// Button1_Click, so the order of the two entries matters.
    /// </summary>
    private string[] ServiceCredentials = new string[] { "<service-username>", "<service-password>" };

    /// <summary>
    /// Nothing is set up here; all per-request work starts in Page_Load.
    /// </summary>
    public Admin_Guide_Step2()
    {
    }

    /// <summary>
    /// Runs on every request, postbacks included, before Button1_Click, so these access checks also
    /// guard the button handlers. Response.Redirect(string) ends the response, so nothing after a
    /// redirect in this method runs.
    /// </summary>
    public void Page_Load(Object sender, EventArgs e)
    {
        // The user is looked up from the cookie ID in the system domain, and the company settings
        // come from the shared InitCompany.Company value that Button1_Click later refreshes.
        UserStruct US = _User._GetUser(_Init.SysDomain, _GetCookieID());
        InitCompany.CompanyStruct CPS = InitCompany.Company;
        // A null Passport means no user is resolved from the cookie, so the request is sent to the
        // login page before any ToLower call on it.
        if (US.Passport == null)
        {
            Response.Redirect("User/Login.aspx");
        }
        // Passport and AdminUser are compared case-insensitively. For the admin user this whole
        // branch is skipped and the page loads normally.
        if (US.Passport.ToLower() != CPS.AdminUser.ToLower())
        {
            // An empty AdminUser means no admin has been recorded yet, so any logged-in user with
            // super rights on the System power type may continue.
            if (_Init._IsEmpty(CPS.AdminUser.ToLower()))
            {
                // The setting and "temp_" are joined with no separator, so a TempDirectory of
                // "Temp/" gives "Temp/temp_".
                string folderpath = ConfigurationManager.AppSettings["TempDirectory"]
                    + "temp_";
                // The folder is created, held for 50 ms and deleted, so it only exists during this
                // request. If creating or deleting it throws, the exception leaves Page_Load.
                if (!System.IO.Directory.Exists(_Init._GetFileLocalPath(folderpath)))
                {
                    System.IO.Directory.CreateDirectory(_Init._GetFileLocalPath(folderpath));
                    System.Threading.Thread.Sleep(50);
                    System.IO.Directory.Delete(_Init._GetFileLocalPath(folderpath));
                }
                // US is passed by ref, so _IsAllow may change the user struct held here. A false
                // result sends the user to the Authority page.
                bool RID = _IsAllow(
                    ref US,
                    US.Team,
                    US.Role,
                   InitPower.PowerType.System.ToString(),
                    OperationType._Super);
                if (!RID)
                {
                    Response.Redirect(_Init.SysRelativePath
                        + "Admin/Authority");
                }
            }
            else if (CPS.Step == Type_Step.NotStart.ToString())
            {
                // Reached when an admin exists but is not this user and the guide has not started,
                // so the user is sent back to step 1.
                Response.Redirect("Admin/Guide/Step1.aspx");
            }
            else
            {
                // In every other case a non-admin user is refused and sent to the Authority page.
                Response.Redirect(_Init.SysRelativePath
                    + "Admin/Authority");
            }
        }
        // The radio buttons are disabled only if at least one of the five marker files is missing
        // and one of the three inner conditions also holds. For example, if InstallUpdate.txt
        // exists but TG.txt does not, both buttons are disabled whatever the company step is.
        if (!System.IO.File.Exists(_Init._GetFileLocalPath("Temp/InstallUpdate.txt"))
            || !System.IO.File.Exists(_Init._GetFileLocalPath("Temp/ApplyMe.txt"))
            || !System.IO.File.Exists(_Init._GetFileLocalPath("Temp/CMDI.txt"))
            || !System.IO.File.Exists(_Init._GetFileLocalPath("Temp/Other.txt"))
            || !System.IO.File.Exists(_Init._GetFileLocalPath("Temp/TG.txt")))
        {
            if (CPS.Step == Type_Step.NotInstalling.ToString()
                || CPS.Step == Type_Step.NotStart.ToString()
                || System.IO.File.Exists(_Init._GetFileLocalPath("Temp/InstallUpdate.txt")))
            {
                RD1.Enabled = false;
                RD2.Enabled = false;
            }
        }
        // An Access database on either the system or the user connection disables only the online
        // option RD2. RD1 stays as the marker check left it.
        if (_Con.SysDBType.ToLower() == "access"
            || _Con.UserDBType.ToLower() == "access")
        {
            RD2.Enabled = false;
        }
        // Both buttons get the same access key "b".
        Button0.Attributes.Add("accesskey", "b");
        Button1.Attributes.Add("accesskey", "b");
    }

    /// <summary>
    /// Writes its text with Response.Write instead of returning it. The message depends on whether
    /// an Access database is configured, and the agreement links are added only on the non-Access
    /// branch.
    /// </summary>
    public void TempInfo()
    {
        StringBuilder RID = new StringBuilder();
        if (_Con.SysDBType.ToLower() == "access"
        || _Con.UserDBType.ToLower() == "access")
        {
            RID.Append("欢迎使用WILLCMS网站内容管理系统的在线安装功能，在线安装有以下限制：<br>&nbsp;&nbsp;1.数据库<b>不能</b>为Access数据库<br>&nbsp;&nbsp;2.服务器<b>禁用</b>Access数据库连接组件<br>您的数据库或服务器组件不符合要求，请重新配置环境或选择手动安装或者无数据库安装！ </td></tr>");
        }
        else
        {
            RID.Append("欢迎使用WILLCMS网站内容管理系统的在线安装功能，在线安装有以下限制：<br>&nbsp;&nbsp;1.数据库<b>不能</b>为Access数据库<br>&nbsp;&nbsp;2.服务器<b>禁用</b>Access数据库连接组件<br>您的数据库或服务器组件符合要求，但是安装需要授权和网络联接，<br>请确保您的网络状态是可用的，并且<b>完整阅读并同意</b>");
            InitCompany.CompanyStruct CPS = InitCompany.Company;
            // The two agreement links are appended only while RegisterCode is empty. With a code
            // set, the message ends after its lead-in text and has no link.
            if (_Init._IsEmpty(CPS.RegisterCode))
            {

                RID.Append("<a href=\"Register.aspx?Mode=First\">产品协议</a>");
                RID.Append("<br>");
                // The popup is centred on screen: its left edge is (screen.width - 618) / 2, so a
                // 1920-pixel-wide screen gives 651. The protocol page URL is built from
                // Info.SysInfo.Link.
                RID.Append("<a href=\"javascript:;\" onclick=\"window.open('"
                    + Info.SysInfo.Link.ToString()
                    + "User/Protocol.html','','width=618,height=468,top='+((window.screen.height-468)/2)+',left='+((window.screen.width-618)/2)+',resizable=0');\">产品协议概述</a>");
            }
        }
        Response.Write(RID.ToString());
    }
    /// <summary>
    /// Builds the page head and chrome and writes them in one Response.Write. It ends by opening
    /// the ShowDiv container, which is left open for content written between Part1 and Part2.
    /// </summary>
    public void Part1()
    {
        StringBuilder RID = new StringBuilder();
        // The fragments are appended in a fixed order: page init, charts, the textarea editor
        // bound to the first "mBeditor" element, ribbon init script, then head, master, body and
        // layout divs. Reordering them changes the emitted HTML.
        RID.Append(_GetPageInit("Admin/Guide/Step1.aspx?Mode=Select&classname=pagemembershipstyle"));
        RID.Append(_GetPageHighCharts());
        RID.Append(_GetTextareaEditing("document.getElementsByClassName('mBeditor')[0]", "hidden2", "100%", "176", false));
        RID.Append(_GetJsScriptCall(@"WillCMS_Ribbon_Init();"));
        RID.Append(_GetPageHtmlHeadStart());
        RID.Append(_GetPageMaster());
        RID.Append(_GetPageHead(_GetPageRelativePath(), false));
        RID.Append(_GetPageBodyStart());
        RID.Append(_GetPageDivBanner());
        RID.Append(_GetPageDivRibbon(string.Empty, false));
        RID.Append(_GetPageDivHead(InitProperty.PageThemeType.PageMembership));
        RID.Append(_GetPageDivNavigation());
        RID.Append(_GetPageDivBodyStart(false));
        RID.Append(_GetPageDivBodyEnd());
        RID.Append(_GetPageDivBodyEnd());
        RID.Append(_GetPageDivBodyEnd());
        // The access check runs after the markup is built but before it is written, so a redirect
        // here discards the whole fragment.
        UserStruct US = _User._GetUser(_Init.SysDomain, _GetCookieID());
        InitCompany.CompanyStruct CPS = InitCompany.Company;
        if (CPS.PageTitle != null)
        {
            if (US.Name != null)
            {
                // Runs only when PageTitle and the user Name are both non-null. A logged-in
                // non-admin is then redirected to step 1, while a user with a null Name passes
                // through.
                if (CPS.AdminUser.ToLower() != US.Passport.ToLower())
                {
                    Response.Redirect("Admin/Guide/Step1.aspx");
                }
            }
        }
        RID.Append("<div id=\"ShowDiv\" class=\"ContentBody ContentBorder\">");
        Response.Write(RID.ToString());
    }
    /// <summary>
    /// Appends the closing layout fragments, then one script that hands query-string and form
    /// values to client-side variables named WillCMS_Http*.
    /// </summary>
    public void Part2()
    {
        System.Text.StringBuilder RID = new StringBuilder();
        RID.Append(_GetPageDivBodyEnd());
        RID.Append(_GetPageDivFrontMaterial());
        RID.Append(_GetPageFoot(string.Empty));
        RID.Append(_GetPageDivBodyEnd());
        RID.Append(_GetPageDivBodyEnd());
        RID.Append(_GetPageHtmlHeadEnd());
        // Each value falls back to a default when missing or empty: org "0", cate "1", mode
        // "list", label and both form fields empty.
        string GOrg = _Init._IsEmpty(Request.QueryString.Get("org")) ? "0" : Request.QueryString.Get("org");
        string GCate = _Init._IsEmpty(Request.QueryString.Get("cate")) ? "1" : Request.QueryString.Get("cate");
        string GMode = _Init._IsEmpty(Request.QueryString.Get("mode")) ? "list" : Request.QueryString.Get("mode");
        string GLab = _Init._IsEmpty(Request.QueryString.Get("label")) ? string.Empty : Request.QueryString.Get("label");
        // HttpUnID and HttpStateValue are read from posted form fields, not from the query string.
        string GUnID = _Init._IsEmpty(_GetRequestForm("HttpUnID")) ? string.Empty : _GetRequestForm("HttpUnID");
        string GState = _Init._IsEmpty(_GetRequestForm("HttpStateValue")) ? string.Empty : _GetRequestForm("HttpStateValue");
        string GHtmlID = string.Empty;
        // The label is remapped only when an org parameter is present. Without one, GHtmlID stays
        // empty.
        if (!_Init._IsEmpty(Request.QueryString.Get("org")))
        {
            string GTempLable = string.Empty;
            // The lowercase label "install" and the step names are each mapped to another step
            // name. For example label=Installing gives "Installed", InUse maps to itself, and any
            // unknown label gives "0".
            if (GLab == "install")
            {
                GTempLable = Type_Step.Installing.ToString();
            }
            else if (GLab == Type_Step.Initial.ToString())
            {
                GTempLable = Type_Step.NotStart.ToString();
            }
            else if (GLab == Type_Step.Installing.ToString())
            {
                GTempLable = Type_Step.Installed.ToString();
            }
            else if (GLab == Type_Step.Installed.ToString())
            {
                GTempLable = Type_Step.Choosed.ToString();
            }
            else if (GLab == Type_Step.Intialing.ToString())
            {
                GTempLable = Type_Step.Contituted.ToString();
            }
            else if (GLab == Type_Step.Contituted.ToString())
            {
                GTempLable = Type_Step.Completed.ToString();
            }
            else if (GLab == Type_Step.Agreemented.ToString())
            {
                GTempLable = Type_Step.NotInstalling.ToString();
            }
            else if (GLab == Type_Step.NotInstalling.ToString())
            {
                GTempLable = Type_Step.Agreemented.ToString();
            }
            else if (GLab == Type_Step.Completed.ToString())
            {
                GTempLable = Type_Step.InUse.ToString();
            }
            else if (GLab == Type_Step.InUse.ToString())
            {
                GTempLable = Type_Step.InUse.ToString();
            }
            else if (GLab == Type_Step.Choosed.ToString())
            {
                GTempLable = Type_Step.Initial.ToString();
            }
            else
            {
                GTempLable = "0";
            }
            // GHtmlID starts empty, so the result is always of the form "&label=X;", for example
            // "&label=Installed;".
            GHtmlID = GHtmlID + "&label=" + GTempLable + ";";
        }
        // JavaScriptStringEncode escapes each value for a JavaScript string literal. The first
        // three are wrapped in explicit quotes; the last three use the overload with
        // addDoubleQuotes set to true. UpRank and DownRank are always empty strings.
        RID.Append(_GetJsScript("WillCMS_HtmlHeadEnd()\n\t;WillCMS_HttpGetValue=\""
                + HttpUtility.JavaScriptStringEncode(GOrg)
                + "\""
                + ";WillCMS_HttpButtonClick=\""
                + HttpUtility.JavaScriptStringEncode(GCate)
                + "\""
                + ";WillCMS_HttpModeValue=\""
                + HttpUtility.JavaScriptStringEncode(GMode)
                + "\""
                + ";WillCMS_HttpLabelValue="
                + HttpUtility.JavaScriptStringEncode(GLab, true)
                + ";WillCMS_HttpUnID="
                + HttpUtility.JavaScriptStringEncode(GUnID, true)
                + ";WillCMS_HttpStateValue="
                + HttpUtility.JavaScriptStringEncode(GState, true)
                + ";WillCMS_HttpUpRank=\"\""
                + ";WillCMS_HttpDownRank=\"\""
                + ";WillCMS_HttpHtmlID="
                + HttpUtility.JavaScriptStringEncode(GHtmlID, true)));
                
        Response.Write(RID.ToString());
    }

    /// <summary>
    /// Builds a startup script that calls WillCMS_MessageBox with an icon chosen by Mode, Info as
    /// the message and an empty third argument. TempStr is not used in the output.
    /// </summary>
    private string GetMessageScript(string TempStr, bool Mode, string Info)
    {
        string AR = string.Empty;
        return _GetJsScript("WillCMS_MessageBox(\""
                           + _GetMesIcon(Mode)
                           + "\",\""
                           + Info
                           + "\",\""
                           + AR
                           + "\""
                           + ")");
    }
    /// <summary>
    /// Has the same body as GetMessageScript: TempStr is ignored and Info becomes the message text.
    /// </summary>
    private string GetPromptScript(string TempStr, bool Mode, string Info)
    {
        string AR = string.Empty;
        return _GetJsScript("WillCMS_MessageBox(\""
                           + _GetMesIcon(Mode)
                           + "\",\""
                           + Info
                           + "\",\""
                           + AR
                           + "\""
                           + ")");
    }

    /// <summary>
    /// Sends the user back to step 1 with RedirectModel=1 in the query string.
    /// </summary>
    protected void Button0_Click(object Sender, System.EventArgs E)
    {
        Response.Redirect("Admin/Guide/Step1.aspx?RedirectModel=1");
    }

    /// <summary>
    /// Carries out the chosen install mode. Every failure path unchecks both radio buttons,
    /// registers an error message box under the key "Error" and returns. Success redirects to
    /// Default.aspx.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Makes sure the TempDirectory folder from the app settings exists before any step writes
        // below it.
        string Dir = ConfigurationManager.AppSettings["TempDirectory"];
        if (!System.IO.Directory.Exists(_Init._GetFileLocalPath(Dir)))
        {
            System.IO.Directory.CreateDirectory(_Init._GetFileLocalPath(Dir));
        }
        UserStruct US = _User._GetUser(_Init.SysDomain, _GetCookieID());
        InitCompany.CompanyStruct CPS = InitCompany.Company;
        // Same admin check as Part1, but a non-admin here simply returns and nothing is installed
        // or reported.
        if (CPS.PageTitle != null)
        {
            if (US.Name != null)
            {
                if (CPS.AdminUser.ToLower() != US.Passport.ToLower())
                {
                    return;
                }
            }
        }
        // If the company step says no install is pending, the click only redirects home.
        if (CPS.Step == Type_Step.NotInstalling.ToString()
                || CPS.Step == Type_Step.NotStart.ToString())
        {
            Response.Redirect("Default.aspx");
            return;
        }
        else
        {
            // With neither option selected, an error box is shown and nothing else runs.
            if (!RD1.Checked && !RD2.Checked)
            {
                RD1.Checked = false;
                RD2.Checked = false;
                this.Page.ClientScript.RegisterStartupScript(this.GetType(),
                    "Error",
                    GetMessageScript("请选择升级方式！", false, "错误提示")
                    );
                return;
            }
            // Selecting RD2 while Hidden3 contains "install" (case-insensitive) requires
            // ProductWord, the comma-separated list of new column names, to be non-empty.
            if (RD2.Checked && Hidden3.Value.Trim().ToLower().IndexOf("install") != -1)
            {
                if (_Init._IsEmpty(ProductWord.Value.Trim()))
                {
                    RD1.Checked = false;
                    RD2.Checked = false;
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(),
                        "Error",
                        GetPromptScript("请选择升级方式！", false, "请输入安装栏目名")
                        );
                    return;
                }
            }
            // Reloads company settings from the first row of _GetCompany and stores them with
            // SetCompany. With no table or no row, the cached settings stay as they were.
            DataSet DS = _GetCompany();
            if (DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 0)
            {
                CPS.Name = DS.Tables[0].Rows[0]["CompanyName"].ToString();
                CPS.EName = DS.Tables[0].Rows[0]["ECompanyName"].ToString();
                CPS.Language = DS.Tables[0].Rows[0]["Language"].ToString();
                CPS.LanOrder = DS.Tables[0].Rows[0]["LanOrder"].ToString();
                // A "UTC " prefix is removed from BeginTime before it is stored.
                CPS.BeginTime = DS.Tables[0].Rows[0]["BeginTime"].ToString().Replace("UTC ", string.Empty);
                CPS.AdminUser = DS.Tables[0].Rows[0]["AdminName"].ToString();
                CPS.Step = DS.Tables[0].Rows[0]["Step"].ToString();
                CPS.PageTitle = DS.Tables[0].Rows[0]["HeadTitle"].ToString();
                CPS.PageDescription = DS.Tables[0].Rows[0]["HeadDescription"].ToString();
                CPS.PageKeywords = DS.Tables[0].Rows[0]["HeadKeywords"].ToString();
                CPS.EPageTitle = DS.Tables[0].Rows[0]["EHeadTitle"].ToString();
                CPS.EPageDescription = DS.Tables[0].Rows[0]["EHeadDescription"].ToString();
                CPS.EPageKeywords = DS.Tables[0].Rows[0]["EHeadKeywords"].ToString();
                CPS.PageWidth = DS.Tables[0].Rows[0]["PageWidth"].ToString();
                CPS.PageBackground = DS.Tables[0].Rows[0]["PageBackground"].ToString();
                CPS.DivBackground = DS.Tables[0].Rows[0]["DivBackground"].ToString();
                CPS.SkinPath = DS.Tables[0].Rows[0]["SkinPath"].ToString();
                CPS.FootInformation = DS.Tables[0].Rows[0]["FootInformation"].ToString();
                CPS.JsVersion = DS.Tables[0].Rows[0]["JsVersion"].ToString();
                // int.Parse throws a FormatException if any of these four columns holds a
                // non-numeric value, which ends the handler before any install work.
                CPS.CookieTimeOut = int.Parse(DS.Tables[0].Rows[0]["CookieTime"].ToString());
                CPS.ImageCutSize = int.Parse(DS.Tables[0].Rows[0]["ImageCutSize"].ToString());
                CPS.ImageCutWidth = int.Parse(DS.Tables[0].Rows[0]["ImageCutWidth"].ToString());
                CPS.ImageQuality = int.Parse(DS.Tables[0].Rows[0]["ImageQuality"].ToString());
                InitCompany.SetCompany(CPS);
            }
            // CPS is read again so the values used below are those held by InitCompany after the
            // refresh.
            CPS = InitCompany.Company;
            if (RD1.Checked || RD2.Checked)
            {
                if (RD1.Checked)
                {
                    // RD1 path: old copies of InstallUpdate.txt and App/SQL/WILLCMSInfo.aspx are
                    // removed first, so the file written below always starts fresh.
                    if (System.IO.File.Exists(_Init._GetFileLocalPath("Temp/InstallUpdate.txt")))
                    {
                        System.IO.File.Delete(_Init._GetFileLocalPath("Temp/InstallUpdate.txt"));
                    }
                    if (System.IO.File.Exists(_Init._GetFileLocalPath("App/SQL/WILLCMSInfo.aspx")))
                    {
                        System.IO.File.Delete(_Init._GetFileLocalPath("App/SQL/WILLCMSInfo.aspx"));
                    }
                    // MM collects the text of a Web Forms page: a Page directive that references a
                    // code file, an Import directive, a hidden block of title and meta tags filled
                    // from company settings and Info.SysInfo, and a server code block declaring
                    // fields and an empty Page_Load.
                    StringBuilder MM = new StringBuilder();
                    MM.Append("<"
                        + "%@ Page Language=\"C#\""
                        + " AutoEventWireup=\"true\""
                        + " CodeFile=\"WILLCMSInfo.aspx.cs\""
                        + " Inherits=\"WILLCMSInfo\" " + "%>");
                    MM.Append("\r\n" + "<" + "%@ Import Namespace=\"Will\" " + "%>");
                    MM.Append("<head id=\"Head1\" runat=\"server\">"
                        + "</head>"
                        + "<div style=\"display:none;\">");
                    MM.Append("                <title>" + CPS.PageTitle + "</title>");
                    MM.Append("<meta name=\"Description\" content=\""
                        + CPS.PageDescription
                        + "\" />");
                    MM.Append("                <meta name=\"Keywords\" content=\""
                        + CPS.PageKeywords
                        + "\" />");
                    MM.Append("<meta name=\"Generator\" content=\""
                        + Info.SysInfo.Generator
                        + "\" />");
                    MM.Append("<meta name=\"Author\" content=\""
                        + Info.SysInfo.Author
                        + "\" />");
                    MM.Append("                <meta name=\"Copyright\" content=\""
                        + Info.SysInfo.Copyright
                        + "\" />");
                    MM.Append("</div>");
                    MM.Append("<ul id=\"ShowDiv\">" + "<" + "/ul>");
                    MM.Append("<script type=\"text/javascript\">" + "</script>");
                    MM.Append("<" + "%");
                    MM.Append("    string ShellSort = \"\";"
                        + "    readonly static object lockerShell = new object();");
                    MM.Append("    string ShellSort2 = \"\";  "
                        + "    readonly static object lockerShell2 = new object();");
                    MM.Append("    string Level = \"\";"
                        + "    string Models = \"\";");
                    MM.Append("    string Version = \"\";"
                        + "    string EnName = \"\";");
                    MM.Append("    int ShellNum = 0;"
                        + "    int ShellNum1 = 1;");
                    MM.Append("    bool ShellRes = true;"
                        + "    bool ShellRef = true;");
                    MM.Append("    int ShellLength = 6;"
                        + "    readonly static object lockerRef = new object();");
                    MM.Append("    protected void Page_Load(object sender, EventArgs e)"
                        + "    {");
                    MM.Append("    }" + "%" + ">");
                    MM.Append("<CENTER>" + "foot" + "<" + "/CENTER>");
                    // Before writing, "\r" is removed, each "  " is replaced once by " ", and
                    // "&nbsp; " becomes " ". A single pass halves runs of spaces, so four leading
                    // spaces end up as two. The text is written to Temp/InstallUpdate.txt as
                    // UTF-8.
                    bool IF = _Init._FileUpdate("Temp/InstallUpdate.txt",
                        MM.ToString().Replace("\r", string.Empty).Replace("  ", " ").Replace("&nbsp; ", " ")
                        , true, "utf-8");
                    if (IF)
                    {
                        // Temp/ResourcesControl.zip must already exist. When it is missing, the
                        // error is shown but the InstallUpdate.txt just written is kept.
                        InitZip Izip = new InitZip();
                        Izip.OverWrite = true;
                        string LocalPath = "Temp/ResourcesControl.zip";
                        if (!System.IO.File.Exists(_Init._GetFileLocalPath(LocalPath)))
                        {
                            RD1.Checked = false;
                            RD2.Checked = false;
                            this.Page.ClientScript.RegisterStartupScript(this.GetType(),
                                "Error",
                                GetMessageScript("请选择升级方式！", false, "压缩包不存在"));
                            return;
                        }
                        else
                        {
                            // The archive is unpacked with OverWrite set, then deleted together
                            // with the ApplyMe, TG, Other and CMDI markers. InstallUpdate.txt
                            // stays, so on the next load Page_Load sees missing markers plus that
                            // file and disables both radio buttons.
                            Izip._UnZip(LocalPath, string.Empty
                                , string.Empty
                                , true);
                            if (System.IO.File.Exists(_Init._GetFileLocalPath(LocalPath)))
                            {
                                System.IO.File.Delete(_Init._GetFileLocalPath(LocalPath));
                            }
                            if (System.IO.File.Exists(_Init._GetFileLocalPath("Temp/ApplyMe.txt")))
                            {
                                System.IO.File.Delete(_Init._GetFileLocalPath("Temp/ApplyMe.txt"));
                            }
                            if (System.IO.File.Exists(_Init._GetFileLocalPath("Temp/TG.txt")))
                            {
                                System.IO.File.Delete(_Init._GetFileLocalPath("Temp/TG.txt"));
                            }
                            if (System.IO.File.Exists(_Init._GetFileLocalPath("Temp/Other.txt")))
                            {
                                System.IO.File.Delete(_Init._GetFileLocalPath("Temp/Other.txt"));
                            }
                            if (System.IO.File.Exists(_Init._GetFileLocalPath("Temp/CMDI.txt")))
                            {
                                System.IO.File.Delete(_Init._GetFileLocalPath("Temp/CMDI.txt"));
                            }
                            Response.Redirect("Default.aspx");
                            return;
                        }
                    }
                    else
                    {
                        // Reached when _FileUpdate reports that InstallUpdate.txt could not be
                        // written.
                        RD1.Checked = false;
                        RD2.Checked = false;
                        this.Page.ClientScript.RegisterStartupScript(this.GetType(),
                            "Error",
                            GetMessageScript("请选择升级方式！", false, "系统文件错误"));
                        return;
                    }
                }
                else
                {
                    #region 联网升级
                    // RD2 path: installs a package fetched from the update web service.
                    if (RD2.Checked)
                    {
                        // The restart target is Hidden4 when set, otherwise Info.SysInfo.Link plus
                        // "Admin/Guide/Step1.aspx".
                        string DefaultAddress = Hidden4.Value.ToString().Trim();
                        DefaultAddress = _Init._IsEmpty(DefaultAddress) ?
                            Info.SysInfo.Link.ToString() + "Admin/Guide/Step1.aspx" : DefaultAddress;
                        // A Hidden3 value equal to Agreemented or NotInstalling (case-insensitive)
                        // is refused. The message box gets a third argument of the form
                        // "label|address?RedirectModel=1", which offers a restart link.
                        if (Hidden3.Value.Trim().ToLower() == Type_Step.Agreemented.ToString().ToLower())
                        {
                            this.Page.ClientScript.RegisterStartupScript(this.GetType(),
                                "Error",
                                _GetJsScript("WillCMS_MessageBox(\""
                                + _GetMesIcon(true)
                                + "\",\"安装类型错误\",\"重新开始|"
                                + DefaultAddress
                                + "?RedirectModel=1\");"));
                            return;
                        }
                        else if (Hidden3.Value.Trim().ToLower() == Type_Step.NotInstalling.ToString().ToLower())
                        {
                            this.Page.ClientScript.RegisterStartupScript(this.GetType(),
                                "Error",
                                _GetJsScript("WillCMS_MessageBox(\""
                                + _GetMesIcon(true)
                                + "\",\"安装类型错误\",\"重新开始|"
                                + DefaultAddress
                                + "?RedirectModel=1\");"));
                            return;
                        }
                        // Any exception from here to the end of the online install, including from
                        // the service call, unzipping, index access or SQL, lands in the catch
                        // below.
                        try
                        {
                            // IU gathers success. Because && short-circuits, once one update
                            // routine returns false the later ones in the same branch are not
                            // called.
                            bool IU = true;
                            // The web-service client is pointed at Info.SysInfo.UpdateSerSysInfo,
                            // and the credential header is attached before any call is made.
                            WILL_UWS.UWS uwsid = new WILL_UWS.UWS();
                            uwsid.Url = Info.SysInfo.UpdateSerSysInfo;
                            WILL_UWS.WillHeader whid = new WILL_UWS.WillHeader();
                            whid.Username = this.ServiceCredentials[0];
                            whid.Password = this.ServiceCredentials[1];
                            uwsid.WillHeaderValue = whid;
                            // Hidden1 names the package to fetch and must be non-empty. Hidden2,
                            // the version, may be empty.
                            string ResInstall = this.Hidden1.Value.Trim(); ;
                            string ResVersion = this.Hidden2.Value.Trim();
                            if (_Init._IsEmpty(ResInstall))
                            {
                                RD1.Checked = false;
                                RD2.Checked = false;
                                this.Page.ClientScript.RegisterStartupScript(this.GetType(),
                                    "Error",
                                    GetMessageScript("请选择升级方式！", false, "远程安装错误"));
                                return;
                            }

                            // Downloads are staged in a "tempdir" subfolder of TempDirectory,
                            // which is deleted again after unpacking.
                            string Dir1 = Dir + "/tempdir";
                            if (!System.IO.Directory.Exists(_Init._GetFileLocalPath(Dir1)))
                            {
                                System.IO.Directory.CreateDirectory(_Init._GetFileLocalPath(Dir1));
                            }
                            InitZip Izip = new InitZip();
                            Izip.OverWrite = true;
                            // DownOneTemplate takes the package, the installed FullVer and the
                            // requested version. Of the returned array, index 0 is the package
                            // data, 2 a "|"-separated list, 3 the kind and 4 a mode marker; index
                            // 1 is not read. An array shorter than five entries throws, which goes
                            // to the catch.
                            string[] up = uwsid.DownOneTemplate(ResInstall, Info.SysInfo.FullVer, ResVersion);
                            string Path = (Dir1 + "/tempup.zip");
                            // base64Decode is given the local path and up[0], and the zip is then
                            // unpacked from that same path.
                            base64Decode(_Init._GetFileLocalPath(Path), up[0]);
                            System.Threading.Thread.Sleep(10);
                            // After unpacking, the zip and then the whole tempdir folder are
                            // deleted, with 10 ms pauses between steps.
                            Izip._UnZip(Path, string.Empty
                                , string.Empty
                                , true);
                            System.Threading.Thread.Sleep(10);
                            System.IO.File.Delete(_Init._GetFileLocalPath(Path));
                            System.Threading.Thread.Sleep(10);
                            System.IO.Directory.Delete(_Init._GetFileLocalPath(Dir1), true);

                            // For example, "a|b|c" gives three entries. The kind "system" runs the
                            // system file and data updates, and "template" runs the template and
                            // user data updates. Any other kind runs neither and leaves IU true.
                            string[] TempLib = up[2].Split('|');
                            if (up[3].ToLower() == "system")
                            {
                                IU = IU && _UpdateSystem(TempLib);
                                IU = IU && _UpdateSystemData(TempLib);
                            }
                            else if (up[3].ToLower() == "template")
                            {
                                IU = IU && _UpdateTemplate(TempLib);
                                IU = IU && _UpdateUserData(TempLib);
                            }
                            // A mode marker containing "_one" stores literal placeholders such as
                            // "{PageTitle}" both through _UpdateCompanyKey and in the cached
                            // company settings. Page files are not rewritten in this case.
                            if (up[4].IndexOf("_one") != -1)
                            {
                                _UpdateCompanyKey(
                                    "{PageDescription}", "{PageKeywords}", "{PageTitle}", "{FootInformation}");
                                CPS.PageDescription = "{PageDescription}";
                                CPS.PageKeywords = "{PageKeywords}";
                                CPS.PageTitle = "{PageTitle}";
                                CPS.FootInformation = "{FootInformation}";
                                InitCompany.SetCompany(CPS);
                            }
                            else
                            {
                                // HtmlID and GPageValues stay empty unless new columns are
                                // installed below, and the page rewrite then uses them as the old
                                // and new path segments.
                                string HtmlID = string.Empty;
                                string GPageValues = string.Empty;
                                if (Hidden3.Value.Trim().ToLower().IndexOf("install") != -1)
                                {
                                    // The full-width comma is turned into a normal comma before
                                    // splitting, so "News，Photos" gives ["News", "Photos"].
                                    string[] AlbumName = ProductWord.Value.Trim().Replace("，", ",").Split(',');
                                    // The web directory tree is reloaded first so that _GetTree
                                    // returns current nodes.
                                    _ReloadWebDir();
                                    Hashtable TableID = Will.Tree._GetTree(TreeType.WebDir);
                                    int NewID = 0;
                                    string NewRID = string.Empty;
                                    int Count = 0;
                                    bool pro = false;
                                    // Takes the first depth-0 node whose name contains the fixed
                                    // marker, matched case-insensitively. Hashtable key order is
                                    // not defined, so if several nodes match, the one picked is
                                    // not predictable.
                                    foreach (object Obja in TableID.Keys)
                                    {
                                        Tree.TreeStruct Nodea = (Tree.TreeStruct)TableID[Obja];
                                        if (Nodea.Name.ToLower().IndexOf("joomla") != -1
                                            && Nodea.Depth == 0)
                                        {
                                            // NewID is the matched node's ID plus one, for example
                                            // "12" gives 13, and it is used below to read back a
                                            // directory row. If no node matches, NewID stays 0.
                                            NewID = int.Parse(Nodea.ID) + 1;
                                            NewRID = Nodea.RID;
                                            HtmlID = Nodea.RID;
                                            // A non-zero ProCount marks the node as product-based,
                                            // and pro selects the ProCount statements below.
                                            // Otherwise its ArtCount is carried over.
                                            if (Nodea.ProCount != 0)
                                            {
                                                Count = Nodea.ProCount;
                                                pro = true;
                                            }
                                            else
                                            {
                                                Count = Nodea.ArtCount;
                                            }
                                            {
                                                // The names are inserted from last to first, each as
                                                // a child of the matched node one level deeper, with
                                                // style "vertica_pics" and the parent's Href and
                                                // Target.
                                                for (int i = AlbumName.Length - 1; i >= 0; i--)
                                                {
                                                    _InsertOneWebDir(Nodea.RID
                                                    , AlbumName[i]
                                                    , string.Empty, "vertica_pics", Nodea.Depth + 1, Nodea.Depth + 1
                                                    , Nodea.Href, Nodea.Target
                                                    , string.Empty, string.Empty, string.Empty, string.Empty);
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    // Waits 88 ms before reading the row back.
                                    System.Threading.Thread.Sleep(88);
                                    {
                                        // Reads the sys_WebDir row with WID equal to NewID and
                                        // takes its Rank as the new path segment. With no such
                                        // row, Rows[0] throws and the catch handles it.
                                        DataSet DT = _Con._ExecuteDataset(DBSource.Local, "Select * from sys_WebDir where WID=" + NewID);
                                        GPageValues = DT.Tables[0].Rows[0]["Rank"].ToString();
                                        {
                                            // Three update statements are built and run together.
                                            // For example, with pro set, NewRID "5", Rank "7" and
                                            // Count 20 they are: ProCount=0 where WID=5;
                                            // ProCount=20 where WID=7; ChildCount=Rank+7 where
                                            // WID=5.
                                            string[] Mand = new string[3];
                                            if (pro)
                                            {
                                                Mand[0] = "Update sys_WebDir set ProCount=0 where WID=" + NewRID + "";
                                                Mand[1] = "Update sys_WebDir set ProCount="
                                                    + Count + " where WID=" +
                                                    DT.Tables[0].Rows[0]["Rank"].ToString() + "";
                                                Mand[2] = "Update sys_WebDir set ChildCount=Rank+"
                                                    + DT.Tables[0].Rows[0]["Rank"].ToString()
                                                    + " where WID=" + NewRID + "";
                                            }
                                            else
                                            {
                                                Mand[0] = "Update sys_WebDir set ArtCount=0 where WID=" + NewRID + "";
                                                Mand[1] = "Update sys_WebDir set ArtCount="
                                                    + Count + " where WID=" +
                                                    DT.Tables[0].Rows[0]["Rank"].ToString() + "";
                                                Mand[2] = "Update sys_WebDir set ChildCount=Rank+"
                                                    + DT.Tables[0].Rows[0]["Rank"].ToString()
                                                    + " where WID=" + NewRID + "";
                                            }
                                            // The array is handed to _ExecuteNonQuery in one call
                                            // on the local database.
                                            _Con._ExecuteNonQuery(DBSource.Local, Mand);
                                        }
                                    }
                                }
                                {
                                    // Rewrites every site page listed by _GetSitePages. Each row's
                                    // CompanyGroup value is the file path that is read and then
                                    // written back.
                                    DataSet PageDS = _GetSitePages();
                                    foreach (DataRow i in PageDS.Tables[0].Rows)
                                    {
                                        // The returned array is used as head [0], foot [1] and
                                        // body [2], and it is written back in the order head,
                                        // body, foot.
                                        string[] HeadFootBody = _GetWebHeadAndFootAndBody(i["CompanyGroup"].ToString());
                                        string Foot = _Init._IsEmpty(CPS.FootInformation) ? string.Empty : CPS.FootInformation;
                                        string Key = _Init._IsEmpty(CPS.PageKeywords) ? string.Empty : CPS.PageKeywords;
                                        string Des = _Init._IsEmpty(CPS.PageDescription) ? string.Empty : CPS.PageDescription;
                                        // Empty company values become empty strings, so
                                        // placeholders in the head are removed, not left in place.
                                        HeadFootBody[0] = HeadFootBody[0].Replace("{PageTitle}", CPS.PageTitle)
                                            .Replace("{PageDescription}", Des)
                                            .Replace("{PageKeywords}", Key)
                                            .Replace("{FootInformation}", Foot);
                                        // The company key store is updated once for every page
                                        // row, each time with the same values.
                                        _UpdateCompanyKey(
                                            Des, Key, CPS.PageTitle, Foot);
                                        // The body gets fixed query fragments removed or
                                        // rewritten, then the title, domain and product name
                                        // inserted URL-encoded and HTML-encoded.
                                        HeadFootBody[2] = HeadFootBody[2].Replace("?HttpLabelValue=Completed"
                                            , "");
                                        HeadFootBody[2] = HeadFootBody[2].Replace("?cate=1"
                                            , "?cate=WebRoot");
                                        // For example, a PageTitle of "My Site" is URL-encoded to
                                        // "My+Site" and lowercased to "my+site" for the directory
                                        // value.
                                        HeadFootBody[2] = HeadFootBody[2].Replace("?HttpWebDirValue",
                                            Server.UrlEncode(CPS.PageTitle).ToLower())
                                            .Replace("?HttpWebDirTitleValue",
                                            Server.HtmlEncode(Server.UrlEncode(CPS.PageTitle)));
                                        HeadFootBody[2] = HeadFootBody[2].Replace("?HttpDomainValue=",
                                            Server.HtmlEncode(Server.UrlEncode(_GetDomainAndPort().ToLower())));
                                        HeadFootBody[2] = HeadFootBody[2].Replace("?HttpProductValue=",
                                            Server.HtmlEncode(Server.UrlEncode(Info.SysInfo.EnName.ToString())));
                                        // Swaps the old path segment for the new Rank. With HtmlID
                                        // "5" and Rank "7", "/5/" becomes "/7/". When both are
                                        // empty, "//" is replaced by "//", so nothing changes.
                                        HeadFootBody[2] = HeadFootBody[2].Replace("/"
                                           + HtmlID.ToLower()
                                           + "/", "/" + GPageValues.ToLower() + "/");
                                        HeadFootBody[2] = HeadFootBody[2].Replace("/HTML/"
                                           + HtmlID.ToLower()
                                           + "/", "/HTML/" + GPageValues.ToLower() + "/");
                                        // The file is rewritten as UTF-8, with a 10 ms pause
                                        // between pages.
                                        _Init._FileUpdate(i["CompanyGroup"].ToString(),
                                            HeadFootBody[0] + HeadFootBody[2] + HeadFootBody[1], true, "utf-8");
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                            }
                            // On success the ApplyMe and TG markers are removed from both Temp and
                            // App/SQL, along with WILLCMSInfo.aspx. Unlike the RD1 path, Other.txt
                            // and CMDI.txt are not deleted here.
                            if (IU)
                            {
                                if (System.IO.File.Exists(_Init._GetFileLocalPath("Temp/ApplyMe.txt")))
                                {
                                    System.IO.File.Delete(_Init._GetFileLocalPath("Temp/ApplyMe.txt"));
                                }
                                if (System.IO.File.Exists(_Init._GetFileLocalPath("Temp/TG.txt")))
                                {
                                    System.IO.File.Delete(_Init._GetFileLocalPath("Temp/TG.txt"));
                                }
                                if (System.IO.File.Exists(_Init._GetFileLocalPath("App/SQL/ApplyMe.txt")))
                                {
                                    System.IO.File.Delete(_Init._GetFileLocalPath("App/SQL/ApplyMe.txt"));
                                }
                                if (System.IO.File.Exists(_Init._GetFileLocalPath("App/SQL/TG.txt")))
                                {
                                    System.IO.File.Delete(_Init._GetFileLocalPath("App/SQL/TG.txt"));
                                }
                                if (System.IO.File.Exists(_Init._GetFileLocalPath("App/SQL/WILLCMSInfo.aspx")))
                                {
                                    System.IO.File.Delete(_Init._GetFileLocalPath("App/SQL/WILLCMSInfo.aspx"));
                                }
                                Response.Redirect("Default.aspx");
                            }
                            else
                            {
                                // An update routine returned false, so a system-file error is
                                // shown.
                                RD1.Checked = false;
                                RD2.Checked = false;
                                this.Page.ClientScript.RegisterStartupScript(this.GetType(),
                                    "Error",
                                    GetMessageScript("请选择升级方式！", false, "系统文件错误"));
                                return;
                            }
                        }
                        catch
                        {
                            // Any failure in the online install is classed by fetching a fixed
                            // remote address. If that fetch succeeds, a remote install error is
                            // shown; if it also throws, an "unable to reach the remote server"
                            // message is shown.
                            RD1.Checked = false;
                            RD2.Checked = false;
                            try
                            {
                                WebClient WC = new WebClient();
                                WC.DownloadData("https://www.cms-update.example/");
                                this.Page.ClientScript.RegisterStartupScript(this.GetType(),
                                    "Error",
                                    GetMessageScript("请选择升级方式！", false, "远程服务器安装错误"));
                                return;
                            }
                            catch
                            {
                                this.Page.ClientScript.RegisterStartupScript(this.GetType(),
                                    "Error",
                                    GetMessageScript("请选择升级方式！", false, "无法访问远程服务器"));
                                return;
                            }
                        }
                    }
                    #endregion
                }
            }
            else
            {
                Response.Redirect("Default.aspx");
            }
        }
    }
}
