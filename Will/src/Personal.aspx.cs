/*
 * Renders the personal-tools page that shows the current user's profile links and markers.
 * Page_Load forwards to Page_Load_Run, which loads the current user and applies the system-update
 * permission check. It then queries the user's full record by Passport into a DataSet and reads
 * the first row of the first table. That row supplies the passport for two links and the
 * IfPublicSelfie value, which decides red asterisk and superscript markers. The user's Face
 * setting picks a compact or a list layout, and the result is wrapped by the page helpers and
 * written out.
 */
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using Will;

/// <summary>
/// 系统管理--我的工具--个人详细资料页面
/// </summary>
public partial class Admin_Config_Personal : InitPage, IRequiresSessionState
{
    /// <summary>
    /// 系统管理--我的工具--个人详细资料页面
    /// </summary>
    public Admin_Config_Personal() { }

    /// <summary>
	/// 系统管理--我的工具--个人详细资料页面
	/// </summary>
	/// <param name="sender">事件流</param>
	/// <param name="e">事件参数</param>
    public void Page_Load(object sender, EventArgs e) 
	{
		// Only forwards to Page_Load_Run.
		Page_Load_Run(); // 系统管理--我的工具--个人详细资料页面
	}

    /// <summary>
    /// 系统管理--我的工具--个人详细资料页面
    /// </summary>
    private void Page_Load_Run()    
    {
        InitCompany.CompanyStruct pCompanyStruct = InitCompany.Company;
        // The current user, found by system domain and cookie ID, provides Team and Role for the
        // check and later Passport and Face.
        Will.User.UserStruct pUserStruct_Now = _User._GetUser(_Init.SysDomain, _GetCookieID());

        // 检查用户是有权限去访问设置【系统参数】的【修改或删除】
        bool fBool = _IsAllow(ref pUserStruct_Now, pUserStruct_Now.Team, pUserStruct_Now.Role, Will.InitPower.PowerType.System.ToString(), OperationType.Update);
        // System-settings update rights are required even for this personal page. The
        // single-argument Response.Redirect ends the response, so the query below never runs for a
        // refused user.
        if (!fBool) 
        {
            Response.Redirect(_Init.SysRelativePath + "Info/NoRigths.aspx");
        }

        StringBuilder pStringBuilder = new StringBuilder();
        pStringBuilder.Append("            <div class=\"sd_global\">\r\n");
        pStringBuilder.Append("                <div class=\"l\">");
        pStringBuilder.Append("<a href=\"#\" class=\"Language_Menu\">");
        pStringBuilder.Append(_GetMainMenu(_GetPageRelativePath()));
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("</a><span class=\"Language_Menu\">：</span></div>\r\n");
        pStringBuilder.Append("                <div class=\"l\">\r\n");
        pStringBuilder.Append("                    ");
        pStringBuilder.Append("<a href=\"" + _Init._GetFileRelativeUrl("Help/Admin_Config_Personal.aspx") + "\" class=\"Language_Visibility\" target=\"_blank\" title=\"" + InitLanguage._GetLan("帮助手册") + "\"><img src=\"images/help_16c.png\" border=\"0\" /></a>\r\n");
        pStringBuilder.Append("                </div>\r\n");
        pStringBuilder.Append("			</div>\r\n");

        pStringBuilder.Append("			<div class=\"sd_center\">\r\n");
        pStringBuilder.Append("				<div class=\"box\">\r\n");
        pStringBuilder.Append("					<div class=\"box_inside\">");
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("						<div class=\"box_title Language_Menu\">");
        // Uses the personal menu, keyed by the request path without its leading slash.
        pStringBuilder.Append(_GetPersonalMenu(HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("						</div>\r\n");
        pStringBuilder.Append("						<div class=\"box_menu\">\r\n");
        pStringBuilder.Append("							<ul>\r\n");
        pStringBuilder.Append("								<li class=\"hover\"><div class=\"l\"><div class=\"l\">个人详细资料</div></div></li>");
        pStringBuilder.Append("\r\n");

        // Every read below indexes Tables[0].Rows[0], so the returned DataSet must hold at least
        // one table with one row, or an index exception is thrown.
        DataSet pDataSet = _GetUserAllInfo(pUserStruct_Now.Passport);

        // Both links send the passport from the query result as the passportr parameter. Their
        // base path is whatever the language lookup returns for "Register/CheckUserInfo.aspx". The
        // first link's text is "前往修改".
        pStringBuilder.Append("							</ul>\r\n						</div>\r\n						<div class=\"Edit_SelectContainer\">\r\n                             <div class=\"l\"> <a href=\"" + InitLanguage._GetLan("Register/CheckUserInfo.aspx") + "?passportr=" + pDataSet.Tables[0].Rows[0]["Passport"].ToString() + "\" class=\"Language_Visibility\"><font color=#0000FF>" + InitLanguage._GetLan("前往修改") + "</font></a></div>\r\n");
        // This second link goes to the same address as the first, only with the text "查看修改".
        pStringBuilder.Append("							<div class=\"l\"> <a href=\"" + InitLanguage._GetLan("Register/CheckUserInfo.aspx") + "?passportr=" + pDataSet.Tables[0].Rows[0]["Passport"].ToString() + "\" class=\"Language_Visibility\"><font color=#0000FF>" + InitLanguage._GetLan("查看修改") + "</font></a></div>\r\n							<div class=\"r\"></div>\r\n						</div>\r\n");

        // The Face comparison ignores case, so "Laconic" also selects the compact layout. Face
        // must not be null.
        if (pUserStruct_Now.Face.ToLower() == "laconic") 
        {
            // The value's string form is compared with the text of Int32.MinValue ("-2147483648")
            // and Int32.MaxValue ("2147483647"). Each match adds one red asterisk; at most one can
            // match. A database null converts to an empty string and adds none.
            pStringBuilder.Append("						<div class=\"info\">\r\n" + (pDataSet.Tables[0].Rows[0]["IfPublicSelfie"].ToString() == System.Int32.MinValue.ToString() ? "&nbsp;<font color=red>*</font>&nbsp;" : String.Empty) + "&nbsp;" + (pDataSet.Tables[0].Rows[0]["IfPublicSelfie"].ToString() == System.Int32.MaxValue.ToString() ? "&nbsp;<font color=red>*</font>&nbsp;" : String.Empty) + "\r\n						</div>\r\n");
        }
        else 
        {
            // The list layout repeats the same two asterisk tests and adds "<sup>tm</sup>"
            // whenever _Init._IsEmpty reports the value as non-empty. For example, "2147483647"
            // yields one asterisk in the second entry and a superscript in both entries.
            pStringBuilder.Append("						<div class=\"info\">\r\n" +
                                  (pDataSet.Tables[0].Rows[0]["IfPublicSelfie"].ToString() == System.Int32.MinValue.ToString() ? "&nbsp;<font color=red>*</font>&nbsp;" : String.Empty) +
                                  "							<dl>\r\n								<dt>" +
                                  (_Init._IsEmpty(pDataSet.Tables[0].Rows[0]["IfPublicSelfie"].ToString()) ? String.Empty : "<sup>tm</sup>") +
                                  "</dt>\r\n							</dl>\r\n							<dl>\r\n								<dt>" +
                                  (pDataSet.Tables[0].Rows[0]["IfPublicSelfie"].ToString() == System.Int32.MaxValue.ToString() ? "&nbsp;<font color=red>*</font>&nbsp;" : String.Empty) +
                                  "&nbsp;" +
                                  (_Init._IsEmpty(pDataSet.Tables[0].Rows[0]["IfPublicSelfie"].ToString()) ? String.Empty : "<sup>tm</sup>") +
                                  "</dt>\r\n							</dl>\r\n						</div>\r\n");
        }

        // The action div is written after the layout branch, so both layouts share the same
        // closing markup.
        pStringBuilder.Append("						<div class=\"action\"></div>\r\n");
        pStringBuilder.Append("					</div>\r\n" +
                              "				</div>\r\n" +
                              "            </div> <!--center End-->\r\n" +
                              "            <div style=\"clear:both;\"></div>\r\n");
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("\r\n");
        pStringBuilder.Append("\r\n");

        // _GetPageHtml combines init titled "系统帮助", head, body, foot and the OnResize call, and
        // the result is written in one call.
        Response.Write(_GetPageHtml(_GetPageInit("系统帮助"), _GetPageHead(_GetPageRelativePath()), pStringBuilder.ToString(), _GetPageFoot(String.Empty), String.Empty, String.Empty + _GetJsScriptCall("OnResize") + String.Empty));
    } // 系统管理--我的工具--个人详细资料页面
}
