/*
 * Renders the admin software-update page. The caller must have System select permission and be the
 * configured admin account; the page then asks the remote update service for version data and
 * turns the returned string array into status rows. Page_Load only forwards to Page_Load_Run,
 * which builds the whole body in one StringBuilder and writes it with Response.Write. The reply is
 * read by position, and the positions used depend on whether strs[1] equals strs[3]. Any exception
 * in the call or the reading falls into one catch, which shows the offline row and clears b_err so
 * the update button is not offered.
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

public partial class Admin_Config_Update : InitPage
{
    /// <summary>
    /// Credentials for the service's WillHeader SOAP header: index 0 is the user name and index 1
    /// the password, copied in that order below.
    /// </summary>
    string[] cl = new string[] { _UWName, _UWPassword };

    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }

    private void Page_Load_Run()
    {
        InitCompany.CompanyStruct Com = InitCompany.Company;
        // The user is resolved from the cookie id, and both checks below read this struct;
        // _IsAllow takes it by ref, so it may change it.
        User.UserStruct A_US = _User._GetUser(_Init.SysDomain, _GetCookieID());

        // Response.Redirect(string) ends the request, so a caller without System select
        // permission, or whose passport does not match AdminUser ignoring case, never reaches the
        // rendering below.
        if (!_IsAllow(ref A_US, A_US.Team, A_US.Role, InitPower.PowerType.System.ToString(), OperationType.Select))
        { Response.Redirect(_Init.SysRelativePath + _AdminNoPassword); }
        if (A_US.Passport.ToLower() != Com.AdminUser.ToLower())
        { Response.Redirect(_Init.SysRelativePath + _AdminNoPassword); }

        // Fragments are appended in page order: popup markup, site head and menu, the
        // back-to-admin tab, the settings link tab, then the update table opened at
        // _HTMLInfoTableDataWidth.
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
        // Stays true unless the catch below runs; at the end it chooses between the update button
        // and the server-connection message.
        bool b_err = true;

        string[] strs = null;
        // sVersion and sUpdateList start as strs[0] and strs[1] and are switched to strs[5] and
        // strs[3] in the mismatch branch; the final button uses whichever pair was set.
        string sVersion = string.Empty;
        string sUpdateList = string.Empty;
        try
        {
            WILL_UWS.UWS webser = new WILL_UWS.UWS();
            webser.Url = Will.Info.SysInfo.UpdateSerSysInfo;

            WILL_UWS.WillHeader AduthHead = new WILL_UWS.WillHeader();
            AduthHead.Username = cl[0];
            AduthHead.Password = cl[1];
            webser.WillHeaderValue = AduthHead;
            // The reply is read only by index, from 0 up to 7. An array shorter than the highest
            // index a branch reads throws IndexOutOfRangeException, and the outer catch turns that
            // into the offline row.
            strs = webser.GetNewFullVersion3(Will.Info.SysInfo.FullVer, Com.NeedUpdateTest);
            sVersion = strs[0];
            sUpdateList = strs[1];
            // A strs[0] equal to the VersionFalse marker, compared lower-cased, means there is no
            // version to offer, so only the offline row is shown.
            if (strs[0].ToLower() == Will.Info.SysInfo.VersionFalse)
            {
                sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                sb_Html.Append(Will.Info.SysInfo.FullEnName + "&nbsp;" + InitLanguage._GetLan(_LsNoNetSoftware));
                sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                sb_Html.Append(_HTMLInfoTableDataWidthTail);
            }
            else
            {
                // No else follows, so for a MYLITE build this notice is added and the version rows
                // below still render.
                if (Com.SoftVer.ToUpper() == "MYLITE")
                {
                    sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                    sb_Html.Append(InitLanguage._GetLan(_LsClientOldVersionNotUpdateServer));
                    sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                    sb_Html.Append(_HTMLInfoTableDataWidthTail);
                }

                // When strs[1] and strs[3] match ignoring case, the layout is built from strs[0],
                // strs[1], strs[2], strs[5] and strs[6]. Otherwise strs[5], strs[3] and strs[4]
                // take those roles.
                if (strs[1].ToLower() == strs[3].ToLower())
                {
                    // Only the text before the first dot is kept, so a strs[5] of "5.3.1" gives
                    // FullName followed by "5".
                    string _Vname = Will.Info.SysInfo.FullName + strs[5].Split(new char[] { '.' })[0];
                    sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                    sb_Html.Append(Will.Info.SysInfo.FullEnName);
                    // When _CheckNewVer returns false for FullVer against strs[0], the no-update
                    // text replaces the offer.
                    if (!_CheckNewVer(Will.Info.SysInfo.FullVer, strs[0].ToLower()))
                    { sb_Html.Append(InitLanguage._GetLan(_LsNoNeedUpdate)); }
                    else
                    {

                        string[] str_update = strs[1].Split(new char[] { '|' });
                        sb_Html.Append(InitLanguage._GetLan(_LsCan) + InitLanguage._GetLan(_LsUpdate) + "　" + _Vname + "　" + strs[0] + "　");

                        // Splitting on '|' gives one entry per package. "a|b|c" has length 3 and
                        // prints the count with the message-center link; a single entry adds
                        // nothing.
                        if (str_update.Length > 1)
                        {
                            sb_Html.Append(InitLanguage._GetLan(_LsTotal) + str_update.Length.ToString() + InitLanguage._GetLan(_LsIndividual));
                            sb_Html.Append(InitLanguage._GetLan(_LsNeedUpdate) + "<a href=\"" + Will.Info.SysInfo.Link + "\">" + InitLanguage._GetLan(_LsMessageCenter) + "</a>" + InitLanguage._GetLan(_LsComeToFive));
                        }
                    }
                    sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                    sb_Html.Append(_HTMLInfoTableDataWidthTail);

                    // strs[6] becomes a newest-version row only when it is not empty.
                    if (!_Init._IsEmpty(strs[6]))
                    {
                        sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                        sb_Html.Append(InitLanguage._GetLan(_LsNewedVersion) + "：" + strs[6] + " ");
                        sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                        sb_Html.Append(_HTMLInfoTableDataWidthTail);
                    }

                    sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                    sb_Html.Append(strs[2]);
                    sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                    sb_Html.Append(_HTMLInfoTableDataWidthTail);
                }
                else
                {
                    // In this branch the target version and package list come from strs[5] and
                    // strs[3], replacing the defaults taken from strs[0] and strs[1].
                    sVersion = strs[5];
                    sUpdateList = strs[3];
                    string _Vname = Will.Info.SysInfo.FullName + strs[0].Split(new char[] { '.' })[0];
                    // When the major parts of strs[0] and strs[5] differ, as "6.0" and "5.3" do,
                    // an extra row names both versions. Any exception here, such as from a missing
                    // strs[7], is ignored so the rest of the page still renders.
                    try
                    {
                        if (strs[0].Split(new char[] { '.' })[0].ToLower() != strs[5].Split(new char[] { '.' })[0].ToLower())
                        {
                            sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                            sb_Html.Append("　" + InitLanguage._GetLan(_LsYesterdayNewedVersion) + _Vname + "　,　" + InitLanguage._GetLan(_LsNewestVersion) + "　" + strs[0] + "　");
                            if (!_Init._IsEmpty(strs[7]))
                            { sb_Html.Append(_HTMLHtmlBreak + InitLanguage._GetLan(_LsYesterdayNewedVersionExtend) + strs[7] + InitLanguage._GetLan(_LsVersionExtend)); }
                            sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                            sb_Html.Append(_HTMLInfoTableDataWidthTail);
                        }
                    }
                    catch { }
                    string _Vname1 = Will.Info.SysInfo.FullName + strs[5].Split(new char[] { '.' })[0];
                    sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                    sb_Html.Append(Will.Info.SysInfo.FullEnName);
                    // This decision compares FullVer with strs[5], not strs[0], matching the
                    // sVersion set above.
                    if (!_CheckNewVer(Will.Info.SysInfo.FullVer, strs[5].ToLower()))
                    { sb_Html.Append(InitLanguage._GetLan(_LsNoNeedUpdate) + _Vname1 + InitLanguage._GetLan(_LsFivePointThirtyNoNeedUpdate)); }
                    else
                    {
                        string[] str_update = strs[3].Split(new char[] { '|' });
                        sb_Html.Append(InitLanguage._GetLan(_LsCan) + InitLanguage._GetLan(_LsUpdate) + "　" + _Vname1 + "　" + strs[5] + "　");
                        if (str_update.Length > 1)
                        {
                            sb_Html.Append(InitLanguage._GetLan(_LsTotal) + str_update.Length.ToString() + InitLanguage._GetLan(_LsIndividual));
                            // Without a SoftNum on the company, the text points to the message
                            // center. With one, it links to the UpdatePay address behind a message
                            // icon. Both end with a link to Config_Company.aspx.
                            if (_Init._IsEmpty(Com.SoftNum))
                            { sb_Html.Append(InitLanguage._GetLan(_LsNeedUpdate) + "<a href=\"" + Will.Info.SysInfo.Link + "\" target=\"_blank\">" + InitLanguage._GetLan(_LsMessageCenter) + "</a>" + InitLanguage._GetLan(_LsComeToFive) + InitLanguage._GetLan(_LsForm) + "<a href=\"" + "Config_Company.aspx\">" + InitLanguage._GetLan(_LsSystemSettingFunction) + "</a>"); }
                            else
                            {
                                string _Mes = _GetMesIcon(true);
                                _Mes += "<a target=\"_blank\"  href=\"" + Will.Info.SysInfo.UpdatePay + "\">";
                                sb_Html.Append(InitLanguage._GetLan(_LsNeedUpdate) + _Mes + InitLanguage._GetLan(_LsBySystemSetting) + "</a>" + InitLanguage._GetLan(_LsComeToFive) + InitLanguage._GetLan(_LsForm) + "<a href=\"" + "Config_Company.aspx\">" + InitLanguage._GetLan(_LsSystemSettingFunction) + "</a>");
                            }
                            // A fixed notice and link are appended whenever the package list has
                            // more than one entry, after either branch above.
                            sb_Html.Append("<br/>1.这里程序只检测是否需要更新,更新功能还没有完成,敬请更新<a href=\"http://www.cms-vendor.example/html/sysinfo/2009715/951.html\">DRATATIX</a>");
                        }
                    }
                    sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                    sb_Html.Append(_HTMLInfoTableDataWidthTail);

                    if (!_Init._IsEmpty(strs[6]))
                    {
                        sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                        sb_Html.Append(InitLanguage._GetLan(_LsNewedVersion) + "：" + strs[6] + " ");
                        sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                        sb_Html.Append(_HTMLInfoTableDataWidthTail);
                    }

                    sb_Html.Append(_HTMLInfoTableDataWidthBegin);
                    // strs[4] takes the place that strs[2] has in the matching layout.
                    sb_Html.Append(strs[4]);
                    sb_Html.Append(_HTMLInfoTableDataWidthEnd);
                    sb_Html.Append(_HTMLInfoTableDataWidthTail);
                }
            } 
        }
        catch
        {
            // Any failure in creating the client, making the call or reading the array lands here.
            b_err = false;
            sb_Html.Append(_HTMLInfoTableDataWidthBegin);
            sb_Html.Append(Will.Info.SysInfo.FullEnName + "&nbsp;" + InitLanguage._GetLan(_LsNoNetSoftware));
            sb_Html.Append(_HTMLInfoTableDataWidthEnd);
            sb_Html.Append(_HTMLInfoTableDataWidthTail);
        }

        // The last row depends only on this admin match, b_err, the time window and _CheckNewVer.
        // It is evaluated even after the VersionFalse row.
        if (A_US.Passport.ToLower() == Com.AdminUser.ToLower())
        {
            if (b_err)
            {
                DateTime d = DateTime.Now;
                // The current date is formatted with En_VerificationMethods and BaseVer is
                // appended. This is parsed outside the try, so a string that does not parse throws
                // out of the page.
                string _Ver = d.ToString(Will.Info.SysInfo.En_VerificationMethods) + Will.Info.SysInfo.BaseVer;
                // Math.Abs makes the 30-minute window two-sided: with the parsed time at 10:00, a
                // request from 9:30 to 10:30 gets the interval message unless NeedUpdateTest is
                // true. Otherwise the button, which navigates to sUpdateList, appears only when
                // _CheckNewVer accepts sVersion.
                if (Math.Abs((DateTime.Now - DateTime.Parse(_Ver)).TotalMinutes) <= 30 && Com.NeedUpdateTest == false)      //30分钟之内检测1次
                { sb_Html.Append(InitLanguage._GetLan(_LsIntervalFiveDetection)); }
                else if (!_CheckNewVer(Will.Info.SysInfo.FullVer, sVersion.ToLower()))
                { sb_Html.Append(InitLanguage._GetLan(_LsGetTheLatestVersion)); }
                else
                { sb_Html.Append("<input  style=\"width:100px;\" onclick=\"location.href='" + sUpdateList + "'\" type=\"button\" value=\"" + InitLanguage._GetLan(_LsStartLoad) + "\">"); }
            }
            else
            { sb_Html.Append(InitLanguage._GetLan(_LsLinkServerInfo)); }
        }
        else { sb_Html.Append(InitLanguage._GetLan(_LsNoPrivilegeToDo)); }

        sb_Html.Append(_HTMLInfoBlankFoot);

        sb_Html.Append(_HTMLScriptExcuteStart);

        // Starts the grid plugin on .tb elements; its script is included by
        // _GetJsScriptCall(_JQueryGridPath) in the call below.
        sb_Html.Append("$('.tb').grid();");

        sb_Html.Append(_HTMLScriptExcuteEnd);
        // The whole body is sent in one Response.Write, wrapped by the page init, head and foot
        // helpers.
        Response.Write(_GetPageHtml(_GetPageInit(_Title), _GetPageHead(_GetPageRelativePath()), sb_Html.ToString(), _GetPageFoot(string.Empty), string.Empty, string.Empty + _GetJsScriptCall(_JQueryGridPath) + string.Empty));
    }
}
