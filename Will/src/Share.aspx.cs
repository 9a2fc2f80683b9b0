/*
 * Renders the shared-disk admin page. It loads the current user from the cookie and sends anyone
 * without Read access on the System power to Default.aspx. Otherwise it writes a shell holding the
 * main menu and an empty '_DiskShare' list container.
 */
using System;
using System.Web;
using System.Web.UI;
using Will;
using System.Text;

public partial class Admin_Disk_Share : InitPage
{
	//页面开始
	public void Page_Load(object sender, EventArgs e)
	{
		Page_Load_Run();
	}

	//页面开始
	private void Page_Load_Run()
	{
		Will.User.UserStruct m_User;
		m_User = _User._GetUser(_Init.SysDomain, _GetCookieID());

		bool m_Allow;
		// The user struct is passed by ref, so _IsAllow may update it before its fields are used
		// later.
		m_Allow = _IsAllow(ref m_User, m_User.Team, m_User.Role, InitPower.PowerType.System.ToString(), OperationType.Read);
		if (m_Allow == false)
		{
			Response.Redirect(_Init.SysRelativePath + "Default.aspx");
		}

		StringBuilder m_PageBuilder = new StringBuilder();
		m_PageBuilder.Append("<div id='Admin_Disk_Share'>");
		m_PageBuilder.Append("<div class='Choose'>");

		//菜单...
		m_PageBuilder.Append("<div class='Menu'>");
		m_PageBuilder.Append(_GetMainMenu(_GetPageRelativePath()));
		m_PageBuilder.Append("</div>");

		//中区...
		m_PageBuilder.Append("<div class='Content'>");
		// No rows are written here; the container leaves this page empty.
		m_PageBuilder.Append("<div id='_DiskShare' class='List'></div>");
		m_PageBuilder.Append("</div>");
		m_PageBuilder.Append("</div>");

		Response.Write(_GetPageHtml(_GetPageInit(InitLanguage._GetLan(Will.InitCommon.LanguageNo_756)),
			_GetPageHead(_GetPageRelativePath()),
			m_PageBuilder.ToString(),
			_GetPageFoot(string.Empty),
			string.Empty,
			string.Empty));
	}
}
