/*
 * Serves an admin console page that only the company's admin user may open. It loads the signed-in
 * user from the cookie and redirects away when a check fails. Otherwise it builds a
 * menu-and-button body in a StringBuilder and passes it, with the standard head, foot and Admin.js
 * script, to _GetPageHtml for a single Response.Write. Page_Load only delegates to Page_Load_Run.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Will;
using System.Text;

public partial class Admin_Guide_Console : InitPage
{
    public void Page_Load(object sender, System.EventArgs e)
    {
        Page_Load_Run();
    }

    private void Page_Load_Run()
    {
        Will.InitCompany.CompanyStruct _CpStruct = InitCompany.Company;
        Will.User.UserStruct us = _User._GetUser(_Init.SysDomain, _GetCookieID());
        // The user needs View rights on the System power type, or the request goes to
        // LostSystem.aspx. Response.Redirect(string) ends the response, so the later steps run
        // only for permitted users.
        bool _IsState = _IsAllow(ref us, us.Team, us.Role, InitPower.PowerType.System.ToString(), OperationType.View);
        if (_IsState == false)
        { Response.Redirect(_Init._GetFileRelativeUrl("Admin/LostSystem.aspx")); }
        // System rights alone are not enough: the passport must equal the company AdminUser,
        // compared without case, so "Admin" passes for an AdminUser of "admin".
        if (us.Passport.ToLower() != _CpStruct.AdminUser.ToLower())
        { Response.Redirect(_Init._GetFileRelativeUrl("Admin/NoAccess.aspx")); }

        StringBuilder _Builder = new StringBuilder();

        _Builder.Append("<div id=Screen style=\"position:absolute;display:block;z-index:1;\">");
        _Builder.Append("<table width=100% heigth=100% border=0 cellspacing=0 cellpadding=0>");
        _Builder.Append("<tr width=100%>");

        // The main menu is picked by this page's relative path.
        _Builder.Append(_GetMainMenu(_GetPageRelativePath()));

        _Builder.Append("<br>");

        _Builder.Append("<div class=HButtonBox>");
        _Builder.Append("");
        _Builder.Append("");
        // The only button navigates to InstallIndex.aspx and shows language text 300055 as its
        // label; its mouse events call script functions by name.
        _Builder.Append("<div class=HButton id=b1 onclick=\"window.location='" + _Init._GetFileRelativeUrl("Admin/Guide/InstallIndex.aspx") + "';\"  onmouseover=ThisOver(this); onmouseout=ThisOut(this); onmousedown=ThisDown(this); onmouseup=ThisUp(this);>" + InitLanguage._GetLan(300055) + "</div>");
        _Builder.Append("</div>");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("<br>");
        _Builder.Append("");

        // Substring(1) drops the leading slash of the request path, so "/Admin/Guide/Console.aspx"
        // becomes "Admin/Guide/Console.aspx" for the navigation menu.
        _Builder.Append(_GetConfigMenu(Request.Url.AbsolutePath.ToString().Substring(1)));//导航栏

        _Builder.Append("<br>");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("<br>");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("<br>");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("<br>");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("<br>");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("<br>");
        _Builder.Append("");
        _Builder.Append("");
        _Builder.Append("<br>");
        _Builder.Append("<br>");
        _Builder.Append("<br>");
        _Builder.Append("<br>");
        _Builder.Append("<br>");


        // The page shell combines title text 300040, the head for this path, the built body and an
        // empty foot, with Admin.js as its only script call.
        Response.Write(_GetPageHtml(_GetPageInit(300040),
            _GetPageHead(_GetPageRelativePath()),
            _Builder.ToString(),
            _GetPageFoot(string.Empty),
            string.Empty,
            string.Empty + _GetJsScriptCall("Admin/Main/Button/Admin.js") + string.Empty)
            );
    }
}
