/*
 * Renders the update status for the admin account without contacting any update service. After the
 * permission and admin-account checks, _IsLocal() alone picks the texts of the two status rows.
 * The body is built in one StringBuilder and sent in a single Response.Write.
 */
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

public partial class Admin_Config_Update3 : InitPage
{
    string[] cl = new string[] { _UWName, _UWPassword };

    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }

    private void Page_Load_Run()
    {
        InitCompany.CompanyStruct Com = InitCompany.Company;
        User.UserStruct A_US = _User._GetUser(_Init.SysDomain, _GetCookieID());

        // Response.Redirect(string) ends the request, so the caller must have System select
        // permission and a passport matching AdminUser ignoring case.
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

        // Two rows follow, and each chooses its text with _IsLocal(): the first is the
        // current-version line, the second the local-offline or server-compared note.
        if (A_US.Passport.ToLower() == Com.AdminUser.ToLower())
        {
            sb_Html.Append(_HTMLInfoTableDataWidthBegin);
            sb_Html.Append(InitLanguage._GetLan(_LsNowVersion));

            // The same test is repeated for the second row, so the two rows always agree on local
            // versus released.
            if (_IsLocal())
            { sb_Html.Append("(" + InitLanguage._GetLan(_LsLocalNoUpdated)); }
            else
            { sb_Html.Append("(" + InitLanguage._GetLan(_LsNewVersionAlreadyReleased)); }

            sb_Html.Append(_HTMLInfoTableDataWidthEnd);
            sb_Html.Append(_HTMLInfoTableDataWidthTail);

            sb_Html.Append(_HTMLInfoTableDataWidthBegin);
            if (_IsLocal()) { sb_Html.Append(InitLanguage._GetLan(_LsLocalOffLineNoUpdated)); }
            else { sb_Html.Append(InitLanguage._GetLan(_LsServerSideCompared)); }
            sb_Html.Append(_HTMLInfoTableDataWidthEnd);
            sb_Html.Append(_HTMLInfoTableDataWidthTail);
        }
        else { sb_Html.Append(InitLanguage._GetLan(_LsNoPrivilegeToDo)); }

        sb_Html.Append(_HTMLInfoBlankFoot);

        sb_Html.Append(_HTMLScriptExcuteStart);

        // Starts the grid plugin on .tb elements; its script is loaded through
        // _GetJsScriptCall(_JQueryGridPath) in the write below.
        sb_Html.Append("$('.tb').grid();");

        sb_Html.Append(_HTMLScriptExcuteEnd);

        // The page init, head and foot helpers wrap the body, and everything goes out in one
        // Response.Write.
        Response.Write(_GetPageHtml(_GetPageInit(_Title), _GetPageHead(_GetPageRelativePath()), sb_Html.ToString(), _GetPageFoot(string.Empty), string.Empty, string.Empty + _GetJsScriptCall(_JQueryGridPath) + string.Empty));
    }
}
