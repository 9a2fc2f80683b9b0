/*
 * Renders an error page with a company-management link and a back link that calls history.go(-1).
 * Unless the Type query value is init, the cookie user must first pass the System browse check.
 * With init the check is skipped, and the message says the program already exists and cannot be
 * installed.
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


public partial class Admin_Wrong : InitPage
{
	#region //单个页面初始化
	public void Page_Load(System.Object sender, System.EventArgs e)
	{
		this.Page_Load_Run();
	}
	
	void Page_Load_Run()
	{
        String wType = _Init._IsEmpty(Request.QueryString.Get("Type")) ? String.Empty : Request.QueryString.Get("Type");
        // The comparison ignores case, so "INIT" or "Init" also skip the permission check.
        if (wType.ToLower() != "init")
        {
            InitCompany.CompanyStruct mCompany = InitCompany.Company;
            User.UserStruct wUser = _User._GetUser(_Init.SysDomain, _GetCookieID());//从Cookie中取得用户数据
            bool Allow = _IsAllow(ref wUser, wUser.Team, wUser.Role, InitPower.PowerType.System.ToString(), OperationType.Browse);
            if (!Allow)
            {
                // The single-argument redirect ends the response, so the error page is not built
                // for a rejected user.
                Response.Redirect(_Init.SysRelativePath + "Will_SysMsg.aspx");
            }
        }
		StringBuilder sb = new StringBuilder();
		sb.Append("<div class=\"content\">");
		sb.Append("<div class=\"currentpath\">");
		sb.Append("<ul class=\"admin-menu\">");
		sb.Append("<li>公司管理</li>");
		sb.Append("<li>&gt;&gt;<a href=\"" + _Init._GetFileRelativeUrl("Admin/Config/Company.aspx") + "?_Company=1\">" + InitLanguage._GetLan("修改公司信息") + "</a></li>");
		sb.Append("</div>");
		sb.Append("<div class=\"error\">");
		if (wType.ToLower() != "init")
		{
		    sb.Append("<a href=\"####\" onclick='history.go(-1)' title=\"点击我返回上一页\"></a>");
		}
		else
		{
		    sb.Append("<a onclick='history.go(-1)' title=\"您不能安装程序，因为程序已经存在，请返回上一页\"></a>");
		}
		sb.Append("</div>");
		sb.Append("</div>");
		Response.Write(_GetPageHtml(_GetPageInit("小心错误，马上解决并通知我"), _GetPageHead(this._GetPageRelativePath()), sb.ToString(), _GetPageFoot(String.Empty),String.Empty, _GetJsScriptCall("TopTool")));
	}
	#endregion //单个页面初始化
}
