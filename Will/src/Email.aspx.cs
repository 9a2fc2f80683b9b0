/*
 * Renders a read-only admin page that shows the feedback email address from the company settings.
 * Page_Load forwards to Page_Load_Run, which loads the shared company data and the current user.
 * It sends the user to the no-rights page unless they may update system settings, then assembles
 * header, menu and value markup in a StringBuilder. The inherited _GetPageHtml joins that body
 * with the head, foot and resize script, and the result is written to the response.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using Will;

/// <summary>
/// 系统管理--系统设置--反馈处理邮箱设置
/// </summary>
public partial class Admin_Config_Email : InitPage, IRequiresSessionState
{
    /// <summary>
    /// 系统管理--系统设置--反馈处理邮箱设置
    /// </summary>
    public Admin_Config_Email() { }

    /// <summary>
	/// 系统管理--系统设置--反馈处理邮箱设置
	/// </summary>
	/// <param name="sender">事件流</param>
	/// <param name="e">事件参数</param>
    public void Page_Load(object sender, EventArgs e) 
	{
		// The handler does nothing itself; Page_Load_Run produces the whole response.
		Page_Load_Run(); // 系统管理--系统设置--反馈处理邮箱设置
	}

    /// <summary>
    /// 系统管理--系统设置--反馈处理邮箱设置
    /// </summary>
    private void Page_Load_Run()    
    {
        // Only FeedbackEmail is taken from this shared company value.
        InitCompany.CompanyStruct pCompanyStruct = InitCompany.Company;
        // The user is resolved from the system domain plus the cookie ID; Team and Role from it
        // are what the permission check sees.
        Will.User.UserStruct pUserStruct_Now = _User._GetUser(_Init.SysDomain, _GetCookieID());

        // 检查用户是有权限去访问设置【系统参数】的【修改或删除】
        bool fBool = _IsAllow(ref pUserStruct_Now, pUserStruct_Now.Team, pUserStruct_Now.Role, Will.InitPower.PowerType.System.ToString(), OperationType.Update);
        // Response.Redirect with a single argument ends the response, so nothing after this runs
        // for a refused user.
        if (!fBool) 
        {
            Response.Redirect(_Init.SysRelativePath + "Info/NoRigths.aspx");
        }

        StringBuilder pStringBuilder = new StringBuilder();
        pStringBuilder.Append("            <div class=\"sd_global\">\r\n");
        pStringBuilder.Append("                <div class=\"l\">");
        pStringBuilder.Append("<a href=\"#\" class=\"Language_Menu\">");
        // The inherited _GetMainMenu builds the breadcrumb-style menu label from this page's
        // relative path.
        pStringBuilder.Append(_GetMainMenu(_GetPageRelativePath()));
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("</a><span class=\"Language_Menu\">：</span></div>\r\n");
        pStringBuilder.Append("                <div class=\"l\">\r\n");
        pStringBuilder.Append("                    ");
        // The help link is built from a Help/ page that carries this class's name and opens in a
        // new window.
        pStringBuilder.Append("<a href=\"" + _Init._GetFileRelativeUrl("Help/Admin_Config_Email.aspx") + "\" class=\"Language_Visibility\" target=\"_blank\" title=\"" + InitLanguage._GetLan("帮助手册") + "\"><img src=\"images/help_16c.png\" border=\"0\" /></a>\r\n");
        pStringBuilder.Append("                </div>\r\n");
        pStringBuilder.Append("			</div>\r\n");

        pStringBuilder.Append("			<div class=\"sd_center\">\r\n");
        pStringBuilder.Append("				<div class=\"box\">\r\n");
        pStringBuilder.Append("					<div class=\"box_inside\">");
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("						<div class=\"box_title Language_Menu\">");
        // Substring(1) drops the leading slash of the absolute path, e.g.
        // "/Admin/Config/Email.aspx" gives "Admin/Config/Email.aspx" for the config menu.
        pStringBuilder.Append(_GetConfigMenu(HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("						</div>\r\n");
        pStringBuilder.Append("						<div class=\"box_menu\">\r\n");
        pStringBuilder.Append("							<ul>\r\n");
        pStringBuilder.Append("								<li class=\"hover\"><div class=\"l\"><div class=\"l\">反馈处理邮箱设置</div></div></li>");
        pStringBuilder.Append("\r\n");

        // The address is placed between two '#' marks, so an empty setting shows as "##". The
        // value is concatenated without any change.
        pStringBuilder.Append("							</ul>\r\n" +
                              "						</div>\r\n" +
                              "						<div class=\"Edit_SelectContainer\">\r\n" +
                              "							<div class=\"l\">邮件地址(Email)是#" + pCompanyStruct.FeedbackEmail + "#。<a href=\"javascript:void(0);\"><font color=#0000FF>前往修改</font></a></div>\r\n");
        pStringBuilder.Append("							<div class=\"r\"></div>\r\n" +
                              "						</div>\r\n" +
                              "						<div style=\"clear:both;\"></div>\r\n" +
                              "						<div class=\"explain\">\r\n" +
                              "						</div>\r\n");

        pStringBuilder.Append("						<div class=\"action\"></div>\r\n" +
                              "					</div>\r\n" +
                              "				</div>\r\n" +
                              "            </div> <!--center End-->\r\n" +
                              "            <div style=\"clear:both;\"></div>\r\n");
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("\r\n");

        // The page is assembled from init titled "系统帮助", the head and foot pieces, the body above
        // and the OnResize script call. The String.Empty pieces contribute nothing.
        Response.Write(_GetPageHtml(_GetPageInit("系统帮助"), _GetPageHead(_GetPageRelativePath()), pStringBuilder.ToString(), _GetPageFoot(String.Empty), String.Empty, String.Empty + _GetJsScriptCall("OnResize") + String.Empty));
    } // 系统管理--系统设置--反馈处理邮箱设置
}
