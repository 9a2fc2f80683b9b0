/*
 * Renders the menu frame of the storage-location admin page. After the cookie user passes the
 * System browse permission check, it builds a breadcrumb and a left menu with links to the company
 * and storage-location editors plus the generated config menu. The right panel is left empty, and
 * the whole body goes to _GetPageHtml before being written to the response.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Profile;
using Will;

public partial class Admin_WebPage_WebDir : InitPage
{
	#region //单个页面初始化
	public void Page_Load(System.Object sender, System.EventArgs e)
	{
		this.Page_Load_Run();
	}
	
	void Page_Load_Run()
	{
		User.UserStruct wUser = _User._GetUser(_Init.SysDomain,_GetCookieID());//从Cookie中取得用户数据
		bool Allow = _IsAllow(ref wUser, wUser.Team, wUser.Role, InitPower.PowerType.System.ToString(), OperationType.Browse);
		if (!Allow)
		{
			// A failed check redirects to the system message page under SysRelativePath, and the
			// single-argument redirect ends the response.
			Response.Redirect(_Init.SysRelativePath + "Will_SysMsg.aspx");
		}
		StringBuilder sb = new StringBuilder();
		InitCompany.CompanyStruct mCompany = InitCompany.Company;
		sb.Append("<div class=\"content\">");
		sb.Append("<div class=\"currentpath\">");
		sb.Append(_GetMainMenu(this._GetPageRelativePath()));
		sb.Append("</div>");
		//左树导航
		sb.Append("<div class=\"config-left\">");
		sb.Append("<ul class=\"admin-menu\">"); 
		sb.Append("<li>公司管理</li>");
		sb.Append("<li>&gt;&gt;<a href=\""+_Init._GetFileRelativeUrl("Admin/Config/Company.aspx")+"?_Company=1\">" + InitLanguage._GetLan("修改公司信息") + "</a></li>");
		sb.Append("<li>" + InitLanguage._GetLan("存放位置")+"</li>");
		// The link carries _WebDir=1 in its query string, the same way the company link carries
		// _Company=1.
		sb.Append("<li>&gt;&gt;<a href=\""+_Init._GetFileRelativeUrl("Admin/Config/WebDir.aspx")+"?_WebDir=1\">"+InitLanguage._GetLan("修改存放位置")+"</a></li>");
		sb.Append(_GetConfigMenu(HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
		sb.Append("</ul>");
		sb.Append("</div>");
		//右侧内容
		sb.Append("<div class=\"config-right\">");
		sb.Append("</div>");
		sb.Append("</div>");
		Response.Write(_GetPageHtml(_GetPageInit(InitLanguage._GetLan("修改存放位置")), _GetPageHead(this._GetPageRelativePath()), sb.ToString(), _GetPageFoot(String.Empty),String.Empty,String.Empty));
	}
	#endregion //单个页面初始化
}
