/*
 * Renders the skin-settings admin page as one HTML string and writes it straight to the response.
 * The user is loaded from the cookie and must pass the System browse permission and also be the
 * company's admin user, or the page redirects away. The body holds a breadcrumb, a left config
 * menu and a right panel offering the win2003 skin tile. Clicking the tile calls ChangeSkin in the
 * Skin.js script loaded below it.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using Will;

public partial class Admin_WebPage_Skin : InitPage
{
	#region //单个页面初始化
	public void Page_Load(System.Object sender, System.EventArgs e)
	{
		this.Page_Load_Run();
	}
	void Page_Load_Run()
	{
		InitCompany.CompanyStruct mCompany = InitCompany.Company;
		User.UserStruct wUser = _User._GetUser(_Init.SysDomain,_GetCookieID());//从Cookie中取得用户数据
		bool Allow = _IsAllow(ref wUser, wUser.Team, wUser.Role, InitPower.PowerType.System.ToString(), OperationType.Browse);
		// Response.Redirect with one argument ends the response, so no page is built for a user
		// without permission.
		if (!Allow)
		{
			Response.Redirect(_Init._GetFileRelativeUrl("Will_SysMsg.aspx"));
		}
        // Both sides are lower-cased, so the passport match ignores case, e.g. "Admin" equals
        // "admin".
        if (wUser.Passport.ToLower() != mCompany.AdminUser.ToLower())
        {
            Response.Redirect(_Init._GetFileRelativeUrl("Admin/Main.aspx"));
        }
		StringBuilder sb = new StringBuilder();
		sb.Append("<div class=\"content\">");
		sb.Append("<div class=\"currentpath\">");
		sb.Append(_GetMainMenu(this._GetPageRelativePath()));
		sb.Append("</div>");
		//左树导航
		sb.Append("<div class=\"config-left\">");
		sb.Append("<ul class=\"admin-menu\">");
		sb.Append("<li>公司管理</li>");
		sb.Append("<li>&gt;&gt;<a href=\""+_Init._GetFileRelativeUrl("Admin/Config/Company.aspx")+"?_Company=1\">"+InitLanguage._GetLan("修改公司信息")+"</a></li>");
		// Substring(1) drops the leading slash of the absolute path, e.g.
		// "/Admin/Config/Skin.aspx" gives "Admin/Config/Skin.aspx".
		sb.Append(_GetConfigMenu(HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
		sb.Append("</ul></div>");
		//右侧内容
		sb.Append("<div class=\"config-right\">");
        sb.Append("<br/>");
        sb.Append("<br/>");
        sb.Append("<table id='wSelfLinkTab' class='b-none' style='width:50%; float:left;'>");

        // The selected attribute is written only when the stored skin path is win2003, in any
        // letter case.
        String sSelected = mCompany.SkinPath.ToLower() == "win2003" ? "selected" : String.Empty;
        sb.Append("<tr class='settr'><td class='wname'><div class=\"fourskin fourskinsel\" " + sSelected + " title='Skin:win2003' skin='win2003' plugins='true' onclick='ChangeSkin(this)'><div class='skinimg'><img src='./Skin/win2003/thumb.png' /></div></div></td></tr>");
		sb.Append("</table>");
		sb.Append("</div>");
		// The v query value gives the script a new URL whenever Web_Version changes.
		sb.Append("<script type='text/javascript' src='"+_Init.Web_Relative_Path+"Admin/JavaScript/Skin/Skin.js?v="+_Init.Web_Version+"' ></script>");
        sb.Append("</div>");
        sb.Append("</div>");

		Response.Write(_GetPageHtml(_GetPageInit("皮肤设置"), _GetPageHead(this._GetPageRelativePath()), sb.ToString(), _GetPageFoot(String.Empty), String.Empty, _GetJsScriptCall("Backup")));
	}
	#endregion //单个页面初始化
}
