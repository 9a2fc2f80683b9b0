/*
 * Renders an update page that, for the admin account, lists download links for new packages
 * instead of offering a one-click update. After the permission and admin-account checks, it calls
 * GetNewFullVersion3 and takes one of three paths: the offline marker, matching strs[1] and
 * strs[3] meaning no update, or a mismatch that sets b_localupdate and lists versions. Only the
 * mismatch path fills the download section at the end, which also reads the b_err flag cleared by
 * the catch and the 30-minute window. The body is built in one StringBuilder and written with a
 * single Response.Write.
 */
using WILL_UWS = Will_NoIIS_Controler.WILL_UWS;
using Will;
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Config_Update2 : InitPage
{
    /// <summary>
    /// Sent as the WillHeader user name (index 0) and password (index 1) on the service call.
    /// </summary>
    string[] cl = new string[] { _UWName, _UWPassword };

    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }

    private void Page_Load_Run()
    {
        InitCompany.CompanyStruct Com = InitCompany.Company;
        User.UserStruct A_US = _User._GetUser(_Init.SysDomain, _GetCookieID());

        // Response.Redirect(string) ends the request, so only callers with System select
        // permission whose passport matches AdminUser ignoring case reach the rendering.
        if (!_IsAllow(ref A_US, A_US.Team, A_US.Role, InitPower.PowerType.System.ToString(), OperationType.Select))
        { Response.Redirect(_Init.SysRelativePath + _AdminNoPassword); }
        if (A_US.Passport.ToLower() != Com.AdminUser.ToLower())
        { Response.Redirect(_Init.SysRelativePath + _AdminNoPassword); }
        
        StringBuilder sb_Html = new StringBuilder();
        sb_Html.Append(_PopWindowInsertHtml);

        sb_Html.Append(_HTMLLayoutSiteHead);
        sb_Html.Append(_GetMainMenu(_GetPageRelativePath()));
        sb_Html.Append(_HTMLLayoutSiteFoot);

        sb_Html.Append(_HTMLInfoHeadPure);
        sb_Html.Append(InitLanguage._GetLan(_LsTabBackAdmin));
        sb_Html.Append(_HTMLInfoHeadPureTail);

        sb_Html.Append(_HTMLInfoHeadPure);
        string html_ext = "<a href=\"" + _Init._GetFileRelativeUrl(Will.Info.SysInfo.HTMLFileFullPath) + "\">";
        html_ext += InitLanguage._GetLan(_LsSetting);
        html_ext += "</a>";
        sb_Html.Append(html_ext);
        sb_Html.Append(_HTMLInfoHeadPureTail);

        sb_Html.Append(_HTMLInfoBlankHeadSmall);
        sb_Html.Append(_HTMLInfoTableHead);
        sb_Html.Append(_HTMLInfoTableHeadTail);
        sb_Html.Append(_HTMLInfoTableDataHead);
        sb_Html.Append(InitLanguage._GetLan(_LsSystemSoftwareUpdate) + "：");
        sb_Html.Append(_HTMLInfoTableDataTail);
        sb_Html.Append(_HTMLInfoTableDataWidth);
        // Cleared only by the catch; the final section reads it to choose between the download
        // links and the server-connection message.
        bool b_err = true;

        string[] strs = null;
        string sVersion = string.Empty;
        // Set only in the mismatch branch; while false, only the page footer follows the status
        // rows.
        bool b_localupdate = false;
        try
        {
            WILL_UWS.UWS webser = new WILL_UWS.UWS();
            webser.Url = Will.Info.SysInfo.UpdateSerSysInfo;
            WILL_UWS.WillHeader AduthHead = new WILL_UWS.WillHeader();
            AduthHead.Username = cl[0];
            AduthHead.Password = cl[1];
            webser.WillHeaderValue = AduthHead;
            // The results are read only by index. A reply shorter than an index a branch reads
            // throws, and the catch shows the offline row.
            strs = webser.GetNewFullVersion3(Will.Info.SysInfo.FullVer, Com.NeedUpdateTest);
            sVersion = strs[0];
            if (strs[0].ToLower() == Will.Info.SysInfo.VersionFalse)
            {
                sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                sb_Html.Append(Will.Info.SysInfo.FullEnName + "&nbsp;" + InitLanguage._GetLan(_LsNoNetSoftware));
                sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                sb_Html.Append(_HTMLInfoTableDataWidthTail);
            }
            else if (strs[1].ToLower() == strs[3].ToLower())
            {
                string _Vname = Will.Info.SysInfo.FullName + strs[5].Split(new char[] { '.' })[0];
                sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                sb_Html.Append(InitLanguage._GetLan(_LsNoNeedUpdate));
                sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                sb_Html.Append(_HTMLInfoTableDataWidthTail);
            }
            else
            {
                b_localupdate = true;
                sVersion = strs[0];
                // The major version is the text before the first dot: "5.3.1" yields "5" after
                // FullName.
                string _Vname = Will.Info.SysInfo.FullName + strs[0].Split(new char[] { '.' })[0];
                sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                sb_Html.Append("　" + InitLanguage._GetLan(_LsYesterdayNewedVersion) + _Vname + "　,　" + InitLanguage._GetLan(_LsNewestVersion) + "　" + strs[0] + "　");
                // A non-empty strs[7] is shown in parentheses with the lock text. Otherwise
                // _IsLocal chooses between the local-not-updated and already-released notes.
                if (!_Init._IsEmpty(strs[7]))
                { sb_Html.Append("(" + strs[7] + InitLanguage._GetLan(_LsLocker) + ")"); }
                else
                {
                    if (_IsLocal())
                    { sb_Html.Append("(" + InitLanguage._GetLan(_LsLocalNoUpdated) + ")"); }
                    else
                    { sb_Html.Append("(" + InitLanguage._GetLan(_LsNewVersionAlreadyReleased) + ")"); }
                }
                sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                sb_Html.Append(_HTMLInfoTableDataWidthTail);

                sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                sb_Html.Append(Will.Info.SysInfo.FullEnName);
                string[] str_update = strs[1].Split(new char[] { '|' });
                sb_Html.Append(InitLanguage._GetLan(_LsNewestVersion) + _Vname + InitLanguage._GetLan(_LsForUpdate) + sVersion + "　");

                // More than one '|'-separated entry in strs[1] shows the count and a
                // message-center link.
                if (str_update.Length > 1)
                {
                    sb_Html.Append(InitLanguage._GetLan(_LsTotal) + str_update.Length.ToString() + InitLanguage._GetLan(_LsIndividual));
                    sb_Html.Append(InitLanguage._GetLan(_LsNeedUpdate) + "<a href=\"" + Will.Info.SysInfo.Link + "\">" + InitLanguage._GetLan(_LsMessageCenter) + "</a>" + InitLanguage._GetLan(_LsComeToFive));
                }
                sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                sb_Html.Append(_HTMLInfoTableDataWidthTail);

                sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                sb_Html.Append(strs[2]);
                sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                sb_Html.Append(_HTMLInfoTableDataWidthTail);
            }
        }
        catch
        {
            // b_localupdate is set only after the call returns and strs[1] and strs[3] are
            // compared. A failure in the call itself therefore leaves out the final section, while
            // a later failure, such as a missing strs[7], reaches it with b_err false.
            b_err = false;
            sb_Html.Append(_HTMLInfoTableDataWidthBegin);
            sb_Html.Append(Will.Info.SysInfo.FullEnName + "&nbsp;" + InitLanguage._GetLan(_LsNoNetSoftware));
            sb_Html.Append(_HTMLInfoTableDataWidthEnd);
            sb_Html.Append(_HTMLInfoTableDataWidthTail);
        }
        
        if (b_localupdate)
        {
            if (A_US.Passport.ToLower() == Com.AdminUser.ToLower())
            {
                if (b_err)
                {
                    DateTime d = DateTime.Now;
                    // Today's date in the En_VerificationMethods format, with BaseVer appended, is
                    // parsed as a time outside any try. If now is within 30 minutes of it either
                    // way and NeedUpdateTest is false, only the interval message shows.
                    string _Ver = d.ToString(Will.Info.SysInfo.En_VerificationMethods) + Will.Info.SysInfo.BaseVer;
                    if (Math.Abs((DateTime.Now - DateTime.Parse(_Ver)).TotalMinutes) <= 30 && Com.NeedUpdateTest == false)      //30分钟之内检测1次
                    { sb_Html.Append(InitLanguage._GetLan(_LsIntervalFiveDetection)); }
                    else
                    {
                        sb_Html.Append("<div style=\"text-align:left;line-height:250%;\">");

                        // When _CheckNewVer rejects sVersion (strs[0]) against FullVer, the
                        // server-compared text is shown. Otherwise one link is made per '|' entry
                        // of strs[1]: "u1|u2", joined with the close-and-reopen separator and
                        // wrapped by the outer prefix and suffix, gives two anchors to u1 and u2
                        // with the same label.
                        if (!_CheckNewVer(Will.Info.SysInfo.FullVer, sVersion.ToLower()))
                        { sb_Html.Append(InitLanguage._GetLan(_LsServerSideCompared)); }
                        else
                        { sb_Html.Append(InitLanguage._GetLan(_LsCurrentSoftware) + "<a href=\"" + string.Join("\">" + InitLanguage._GetLan(_LsDownLatestVersionHere) + "</a>　<a href=\"", strs[1].Split(new char[] { '|' })) + "\">" + InitLanguage._GetLan(_LsDownLatestVersionHere) + "</a>" + InitLanguage._GetLan(_LsManuallyReplacePackage)); }
                        // Appended in both cases, inside the left-aligned div.
                        sb_Html.Append(InitLanguage._GetLan(_LsAboveRepaceWebsiteOperateCenter));

                        sb_Html.Append("</div>");
                    }
                }
                else
                { sb_Html.Append(InitLanguage._GetLan(_LsLinkServerInfo)); }
            }
            else { sb_Html.Append(InitLanguage._GetLan(_LsNoPrivilegeToDo)); }
        }

        sb_Html.Append(_HTMLInfoBlankFoot);

        sb_Html.Append(_HTMLScriptExcuteStart);

        // Starts the grid plugin on .tb elements; its script comes from
        // _GetJsScriptCall(_JQueryGridPath) below.
        sb_Html.Append("$('.tb').grid();");

        sb_Html.Append(_HTMLScriptExcuteEnd);
        // The body is sent in one Response.Write, wrapped by the page init, head and foot helpers.
        Response.Write(_GetPageHtml(_GetPageInit(_Title), _GetPageHead(_GetPageRelativePath()), sb_Html.ToString(), _GetPageFoot(string.Empty), string.Empty, string.Empty + _GetJsScriptCall(_JQueryGridPath) + string.Empty));
    }
}
