/*
 * Renders only the right-hand content of the storage-location page, with no header or footer. A
 * user failing the System browse check is redirected. A user without the System_Config_Global
 * browse permission gets an error block. A user with it gets a block listing the path kinds (full
 * relative, single-slash relative, multi-slash absolute, current directory, root) and a tip. The
 * _wType query value is passed to the page script as Rel_state, and the Aid and Json scripts are
 * added only on the permitted branch.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Profile;
using Will;

public partial class Admin_WebPage_WebDirCenter : InitPage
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
		string wType = _Init._IsEmpty(Request.QueryString.Get("_wType"))?String.Empty:Request.QueryString.Get("_wType");
		// Only letters, digits and underscores are kept because the value is pasted into script
		// text, e.g. "2;x()" becomes "2x".
		wType = new String(wType.Where(ch => Char.IsLetterOrDigit(ch) || ch == '_').ToArray());
		if (!Allow)
		{
			Response.Redirect(_Init.SysRelativePath + "Will_SysMsg.aspx");
		}
		StringBuilder sb = new StringBuilder();
		InitCompany.CompanyStruct mCompany = InitCompany.Company;
		//右侧内容
		sb.Append("<div class=\"config-right\">");
		// This second, narrower permission decides which content block and which scripts are sent.
		Boolean wAllow = _IsAllow(ref wUser, wUser.Team, wUser.Role, InitPower.PowerType.System_Config_Global.ToString(), OperationType.Browse);
		if (!wAllow)
		{
			sb.Append("<div class=\"Error\">"); 
			sb.Append("<a title='" + InitLanguage._GetLan("您没有修改存放位置的权利。") + "'></a>");
			sb.Append("</div>");
		}
		else
		{
			sb.Append("<div class=\"Error\">");
			sb.Append("<a title='" + InitLanguage._GetLan("全相对路径") + "'></a>");
			sb.Append("<a title='" + InitLanguage._GetLan("单斜杠相对路径") + "'></a>");
			sb.Append("<a title='" + InitLanguage._GetLan("多斜杠绝对路径") + "'></a>");
			sb.Append("<a title='" + InitLanguage._GetLan("当前目录") + "'></a>");
			sb.Append("<a title='" + InitLanguage._GetLan("根目录") + "'></a>");
			sb.Append("</div>");
			sb.Append("<div class=\"tip\">" + _GetSkinUrl("technical_support.png") + "<strong>旅程是一切问题的关键：也许目前对您而言有点复杂，可以在学习过程中慢慢了解的。</strong></div>");
			sb.Append("</div>");
		}
		sb.Append("</div>");
		//在成功时增加脚本
		if (!wAllow)
		{
			Response.Write(_GetPageHtml(_GetPageInit(InitLanguage._GetLan("修改存放位置")), String.Empty, sb.ToString(), String.Empty, String.Empty,
				_GetJsScript("Rel_state=" + wType), true
				));
		}
		else
		{
			Response.Write(_GetPageHtml(_GetPageInit(InitLanguage._GetLan("修改存放位置")), String.Empty, sb.ToString(), String.Empty, String.Empty,
				_GetJsScriptCall("Aid")
				+ _GetJsScriptCall("Json")
				+ _GetJsScript("Rel_state=" +wType+ ";"), true
				));
		}
	}
	#endregion //单个页面初始化
}
