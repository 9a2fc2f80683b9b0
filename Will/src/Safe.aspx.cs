/*
 * Renders the personal-tools exit page, with links that lead back to the site's Default.aspx.
 * Page_Load forwards to Page_Load_Run, which loads the current user and redirects to the no-rights
 * page unless they may update system settings. It then writes the header, the config menu and two
 * links: one opens Default.aspx through a script handler and the other loads it in the top window.
 * The body is wrapped by the inherited page helpers and written to the response.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using Will;

/// <summary>
/// 系统管理--我的工具--安全退出页面
/// </summary>
public partial class Admin_Config_Safe : InitPage, IRequiresSessionState
{
    /// <summary>
    /// 系统管理--我的工具--安全退出页面
    /// </summary>
    public Admin_Config_Safe() { }

    /// <summary>
	/// 系统管理--我的工具--安全退出页面
	/// </summary>
	/// <param name="sender">事件流</param>
	/// <param name="e">事件参数</param>
    public void Page_Load(object sender, EventArgs e) 
	{
		// Page_Load_Run does all the work.
		Page_Load_Run(); // 系统管理--我的工具--安全退出页面
	}

    /// <summary>
    /// 系统管理--我的工具--安全退出页面
    /// </summary>
    private void Page_Load_Run()    
    {
        InitCompany.CompanyStruct pCompanyStruct = InitCompany.Company;
        // The user is looked up by system domain and cookie ID; only Team and Role are used, in
        // the check below.
        Will.User.UserStruct pUserStruct_Now = _User._GetUser(_Init.SysDomain, _GetCookieID());

        // 检查用户是有权限去访问设置【系统参数】的【修改或删除】
        bool fBool = _IsAllow(ref pUserStruct_Now, pUserStruct_Now.Team, pUserStruct_Now.Role, Will.InitPower.PowerType.System.ToString(), OperationType.Update);
        // Access needs system-settings update rights; Response.Redirect with one argument ends the
        // response, so neither exit link is rendered for a refused user.
        if (!fBool) 
        {
            Response.Redirect(_Init.SysRelativePath + "Info/NoRigths.aspx");
        }

        StringBuilder pStringBuilder = new StringBuilder();
        pStringBuilder.Append("            <div class=\"sd_global\">\r\n");
        pStringBuilder.Append("                <div class=\"l\">");
        pStringBuilder.Append("<a href=\"#\" class=\"Language_Menu\">");
        // The header's menu label is built from this page's relative path.
        pStringBuilder.Append(_GetMainMenu(_GetPageRelativePath()));
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("</a><span class=\"Language_Menu\">：</span></div>\r\n");
        pStringBuilder.Append("                <div class=\"l\">\r\n");
        pStringBuilder.Append("                    ");
        // The help link targets the Help/ page named after this class and opens in a new tab.
        pStringBuilder.Append("<a href=\"" + _Init._GetFileRelativeUrl("Help/Admin_Config_Safe.aspx") + "\" class=\"Language_Visibility\" target=\"_blank\" title=\"" + InitLanguage._GetLan("帮助手册") + "\"><img src=\"images/help_16c.png\" border=\"0\" /></a>\r\n");
        pStringBuilder.Append("                </div>\r\n");
        pStringBuilder.Append("			</div>\r\n");

        pStringBuilder.Append("			<div class=\"sd_center\">\r\n");
        pStringBuilder.Append("				<div class=\"box\">\r\n");
        pStringBuilder.Append("					<div class=\"box_inside\">");
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("						<div class=\"box_title Language_Menu\">");
        // This exit page builds its box title from the config menu, not the personal menu, after
        // the leading slash is removed from the path.
        pStringBuilder.Append(_GetConfigMenu(HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("						</div>\r\n");
        pStringBuilder.Append("						<div class=\"box_menu\">\r\n");
        pStringBuilder.Append("							<ul>\r\n");
        pStringBuilder.Append("								<li class=\"hover\"><div class=\"l\"><div class=\"l\">安全退出页面</div></div></li>\r\n" +
                              "							</ul>\r\n" +
                              "						</div>\r\n");
        pStringBuilder.Append("\r\n");

        pStringBuilder.Append("						<div style=\"clear:both;\"></div>\r\n");
        // The link has target "_blank", but its onclick returns the result of
        // _OpenWindowMax(this). In a browser, a false return cancels the default navigation and
        // lets the script open the window instead.
        pStringBuilder.Append("						<div class=\"info\">\r\n							<a href=\"" + _Init._GetFileRelativeUrl("Default.aspx") + "\" target=\"_blank\" onclick=\"return _OpenWindowMax(this)\">下一步</a>\r\n						</div>\r\n");
        pStringBuilder.Append("\r\n");

        pStringBuilder.Append("						<div class=\"explain\">\r\n");
        pStringBuilder.Append("						</div>\r\n");
        pStringBuilder.Append("\r\n");

        pStringBuilder.Append("						<div style=\"clear:both;\"></div>\r\n");
        // target="_top" loads Default.aspx in the topmost browsing context, replacing any frames
        // around this page.
        pStringBuilder.Append("						<div class=\"action\"><a href=\"" + _Init._GetFileRelativeUrl("Default.aspx") + "\" target=\"_top\">使用登录界面</a></div>\r\n" +
                              "					</div>\r\n" +
                              "				</div>\r\n" +
                              "            </div> <!--center End-->\r\n" +
                              "            <div style=\"clear:both;\"></div>\r\n");
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("\r\n");

        // init titled "系统帮助", head, body, foot and the OnResize script call are passed to
        // _GetPageHtml, and the page is written in one call.
        Response.Write(_GetPageHtml(_GetPageInit("系统帮助"), _GetPageHead(_GetPageRelativePath()), pStringBuilder.ToString(), _GetPageFoot(String.Empty), String.Empty, String.Empty + _GetJsScriptCall("OnResize") + String.Empty));
    } // 系统管理--我的工具--安全退出页面
}
