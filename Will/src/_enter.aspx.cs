/*
 * Renders the main disk file-manager page. After a Read check on the System power, each list
 * setting is resolved: page index, sort key, sort direction, list type and three search terms. A
 * value from the request wins, then the value saved on the user record, then a fixed default. The
 * starting folder depends on share permission. The page then builds a breadcrumb for that folder,
 * the search controls, a folder tree from the Disk tree, and a frame area. Finally it exports the
 * resolved values as script globals and points the visible frame at IFrame.aspx.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Will;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Newtonsoft.Json;

public partial class Admin_Disk_Center : InitPage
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
		// Users without Read access are redirected to Default.aspx.
		m_Allow = _IsAllow(ref m_User, m_User.Team, m_User.Role, InitPower.PowerType.System.ToString(), OperationType.Read);
		if (m_Allow == false)
		{
			Response.Redirect(_Init.SysRelativePath + "Default.aspx");
		}





		StringBuilder m_PageBuilder = new StringBuilder();

		//共用数据
		Will.InitCompany.CompanyStruct m_SiteInfo = InitCompany.Company;


		//---------------------------------------------------------------------------
		//处理搜寻参数
		string m_DiskPageIndex;
		if (_Init._IsEmpty(Request.QueryString.Get("_DiskPageIndex")) == true)
		{
			// Each setting follows the same fallback chain. If _DiskPageIndex is absent and the
			// user's saved DiskPageIndex is empty, the result is "0". The other defaults are
			// "CreateTime", "ASC", an empty search and list type "1".
			m_DiskPageIndex = (_Init._IsEmpty(m_User.DiskPageIndex) == true ? "0" : m_User.DiskPageIndex.ToString());
		}
		else
		{
			m_DiskPageIndex = (Request.QueryString.Get("_DiskPageIndex"));
		}

		string m_DiskPrimaryKey;
		if (_Init._IsEmpty(Request.QueryString.Get("_DiskPrimaryKey")) == true)
		{
			m_DiskPrimaryKey = (_Init._IsEmpty(m_User.DiskPrimaryKey) == true ? "CreateTime" : m_User.DiskPrimaryKey.ToString());
		}
		else
		{
			m_DiskPrimaryKey = (Request.QueryString.Get("_DiskPrimaryKey"));
		}

		string m_DiskAscending;
		if (_Init._IsEmpty(Request.QueryString.Get("_DiskAscending")) == true)
		{
			m_DiskAscending = (_Init._IsEmpty(m_User.DiskAscending) == true ? "ASC" : m_User.DiskAscending.ToString());
		}
		else
		{
			m_DiskAscending = (Request.QueryString.Get("_DiskAscending"));
		}


		string m_DiskSearch1;
		if (_Init._IsEmpty(Request.QueryString.Get("_DiskSearch1")) == true)
		{
			m_DiskSearch1 = (_Init._IsEmpty(m_User.DiskSearch1) == true ? string.Empty : m_User.DiskSearch1.ToString());
		}
		else
		{
			m_DiskSearch1 = (Request.QueryString.Get("_DiskSearch1"));
		}

		string m_DiskSearch2;
		// Search terms 2 and 3 come from posted form data, not from the query string.
		if (_Init._IsEmpty(_GetRequestForm("_DiskSearch2")) == true)
		{
			m_DiskSearch2 = (_Init._IsEmpty(m_User.DiskSearch2) == true ? string.Empty : m_User.DiskSearch2.ToString());
		}
		else
		{
			m_DiskSearch2 = (_GetRequestForm("_DiskSearch2"));
		}
		string m_DiskSearch3;
		if (_Init._IsEmpty(_GetRequestForm("_DiskSearch3")) == true)
		{
			m_DiskSearch3 = (_Init._IsEmpty(m_User.DiskSearch3) == true ? string.Empty : m_User.DiskSearch3.ToString());
		}
		else
		{
			m_DiskSearch3 = (_GetRequestForm("_DiskSearch3"));

		}
		// An empty query value falls back to the saved term. The word EMPTY, in any case, is
		// therefore how a request clears search term 1.
		if (m_DiskSearch1.ToUpper() == "EMPTY")
		{
			m_DiskSearch1 = string.Empty;
		}

		string m_DiskListType;
		if (_Init._IsEmpty(Request.QueryString.Get("_DiskListType")) == true)
		{
			m_DiskListType = (_Init._IsEmpty(m_User.DiskListType) == true ? "1" : m_User.DiskListType.ToString());
		}
		else
		{
			m_DiskListType = (Request.QueryString.Get("_DiskListType"));
		}


		//---------------------------------------------------------------------------
		//分享与自己获得默认档案路径...
		string m_Parent = string.Empty;

		bool m_AllowShare;
		// Users without full share power start in their own folder: Folder setting "Upload" and
		// passport "Tom" give "Upload/tom". Users with share power start in "Upload/share". An
		// explicit _DiskParent wins over both, and a saved DiskParent wins over the default.
		m_AllowShare = _IsAllow2(m_User.Team, m_User.Role, InitPower.PowerType.System_Disk_Share.ToString(), OperationType.All);
		if (m_AllowShare == false)
		{
			m_Parent = _Init._IsEmpty(Request.QueryString.Get("_DiskParent")) == true ? _Init._IsEmpty(m_User.DiskParent) == true ? ConfigurationManager.AppSettings["Folder"] + "/" + m_User.Passport.ToLower() : m_User.DiskParent : Request.QueryString.Get("_DiskParent");
		}
		else
		{
			m_Parent = _Init._IsEmpty(Request.QueryString.Get("_DiskParent")) == true ? _Init._IsEmpty(m_User.DiskParent) == true ? ConfigurationManager.AppSettings["Folder"] + "/share" : m_User.DiskParent : Request.QueryString.Get("_DiskParent");
		}





		//---------------------------------------------------------------------------
		//登入档案总管...
		m_PageBuilder.Append("<div id='" + _Init.Page + "'>");
		m_PageBuilder.Append("<div id='" + _Init.Page + "Nav' class='Nav'>");
		m_PageBuilder.Append("<a href='" + _Init._GetFileRelativeUrl("Center.aspx") + "'>" + InitLanguage._GetLan("档案管理") + "</a>&nbsp;&raquo;&nbsp;");
		m_PageBuilder.Append("<span class='Path'>");

		//路径拆解...
		string m_Root = "<a href='Center.aspx?_DiskParent=" + ConfigurationManager.AppSettings["Folder"].ToLower() + "' title='{0}'>Root</a>&nbsp;&raquo;&nbsp;";
		string strParentRootPath = string.Empty;
		string tempParentRootPath = ConfigurationManager.AppSettings["Folder"];
		bool IsShareSChild = false;
		// Inside a share subfolder, the share prefix is cut off and a bold Share crumb is added.
		// Crumb links then grow from Folder/share, and the flag re-enables the Share tree entry
		// below. Example: "upload/share/docs/img" leaves "/docs/img".
		if (m_Parent.ToLower().IndexOf(ConfigurationManager.AppSettings["Folder"].ToLower() + "/share/") != -1) {
			strParentRootPath = m_Parent.ToLower().Replace(ConfigurationManager.AppSettings["Folder"].ToLower() + "/share", string.Empty);
			m_Root += "<strong>Share</strong>&nbsp;&raquo;&nbsp;";
			tempParentRootPath = ConfigurationManager.AppSettings["Folder"] + "/share";
			IsShareSChild = true;
		}
		else
			strParentRootPath = m_Parent.ToLower().Replace(ConfigurationManager.AppSettings["Folder"].ToLower(), string.Empty);


		// The leading empty piece from the split is skipped. Each earlier segment links to its
		// URL-encoded cumulative path. For "/docs/img", "docs" links to .../docs and "img" is
		// shown bold as the current folder.
		string[] m_strParentRootPathArray = strParentRootPath.Split(new char[] { '/' });

		string m_Html = string.Empty;
		for (int i = 0; i < m_strParentRootPathArray.Length; i++)
		{
			if (_Init._IsEmpty(m_strParentRootPathArray[i]) != true)
			{
				tempParentRootPath += "/" + m_strParentRootPathArray[i];

				if (i == m_strParentRootPathArray.Length - 1)
				{
					m_Html += "<strong>" + _HtmlText(m_strParentRootPathArray[i]) + "</strong>";
				}
				else
				{
					m_Html += "<a href='Center.aspx?_DiskParent=" + Server.UrlEncode(tempParentRootPath) + "'>" + _HtmlText(m_strParentRootPathArray[i]) + "</a>&nbsp;&raquo;&nbsp;";
				}
			}
		}

		// After the loop, tempParentRootPath is the whole current folder, so the Root title shows
		// its full http URL.
		m_Root = m_Root.Replace("{0}", _HtmlText("http://" + _Init.SysDomain.ToLower() + "/" + _Init.SysRelativePath.ToLower() + tempParentRootPath + "/"));
		m_PageBuilder.Append(string.Empty + m_Root + m_Html);
		m_PageBuilder.Append("</span></div>");


		//列表控制__Begin
		m_PageBuilder.Append("<div id='" + _Init.Page + "ListControl' class='ListControl'>");
		m_PageBuilder.Append("<input type='text' id='_DiskSearch1' name='_DiskSearch1' value='" + _HtmlText(m_DiskSearch1) + "' title='" + InitLanguage._GetLan("搜寻") + "' onkeydown=\"javascript:if (event.keyCode == 13) { Disk_OnSearch('" + _JsString(m_DiskListType) + "', '" + _JsString(m_DiskPrimaryKey) + "', '" + _JsString(m_DiskAscending) + "', '" + _JsString(m_DiskSearch2) + "', '" + _JsString(m_DiskSearch3) + "'); }\" />");
		m_PageBuilder.Append("&nbsp;<input type='button' class='Button' value='" + InitLanguage._GetLan("搜寻") + "' title='" + InitLanguage._GetLan("条件") + "' onclick=\"javascript:Disk_OnSearch('" + _JsString(m_DiskListType) + "', '" + _JsString(m_DiskPrimaryKey) + "', '" + _JsString(m_DiskAscending) + "', '" + _JsString(m_DiskSearch2) + "', '" + _JsString(m_DiskSearch3) + "');\" />");
		m_PageBuilder.Append("<div class='Clear'></div>");
		m_PageBuilder.Append("</div>");
		//列表控制__End


		//---------------------------------------------------------------------------
		//档案总管...
		m_PageBuilder.Append("<div id='" + _Init.Page + "Main' class='sCenter'>");


		//目录树...
		m_PageBuilder.Append("<div id='" + _Init.Page + "Tree' class='Tree'>");

		// Root names come from _GetTreeRoot. Each root's Child names are looked up in the same
		// hashtable to get their items.
		System.Collections.Hashtable m_Tree = Will.Tree._GetTree(Will.TreeType.Disk);
		foreach (string m_RootName in Will.Tree._GetTreeRoot(Will.TreeType.Disk))
		{
			Will.Tree.TreeStruct m_RootItem = (Will.Tree.TreeStruct)m_Tree[m_RootName];
			m_PageBuilder.Append("<div class='TreeRoot'>");
			m_PageBuilder.Append(m_RootItem.Name);
			m_PageBuilder.Append("</div>");
			if (m_RootItem.Child != null)
			{
				foreach (string m_ChildName in m_RootItem.Child)
				{
					Will.Tree.TreeStruct m_ChildItem = (Will.Tree.TreeStruct)m_Tree[m_ChildName];

					//系统目录仅管理员可见...
					bool m_Show = false;
					// The System entry is listed only when the user's passport matches the company
					// AdminUser, ignoring case.
					if (m_ChildItem.Name == "System")
					{
						if (m_User.Passport.ToLower() == m_SiteInfo.AdminUser.ToLower())
						{
							m_Show = true;
						}
					}
					else
					{
						m_Show = true;
					}

					if (m_Show == true)
					{
						m_PageBuilder.Append("<div class='TreeItem'>");
						// Replaces the {User} placeholder, plain or URL-encoded as %7bUser%7d,
						// with the lowercased passport so the link points at the user's own
						// folder.
						m_ChildItem.Href = m_ChildItem.Href.Replace("{User}", m_User.Passport.ToLower()).Replace("%7bUser%7d", m_User.Passport.ToLower());

						//档案范围...
						bool m_Enable = true;
						// DiskRange 2 disables only the All entry, DiskRange 0 disables every
						// entry, and any other value leaves them enabled. Inside a share subfolder
						// the Share entry is enabled again.
						if (m_User.DiskRange == 2)
						{
							if (m_ChildItem.Name == "All")
							{
								m_Enable = false;
							}
						}
						else if (m_User.DiskRange == 0)
						{
							m_Enable = false;
						}
						if (IsShareSChild == true && m_ChildItem.Name == "Share")
						{
							m_Enable = true;
						}

						if (m_Enable == true)
						{
							// An entry is marked current when its decoded href occurs, ignoring
							// case, anywhere in the current folder path. Other enabled entries
							// call Disk_Tree_Change with the current list settings and their href.
							if (m_Parent.ToLower().IndexOf(Server.UrlDecode(m_ChildItem.Href).ToLower()) != -1)
							{
								m_PageBuilder.Append("<strong class='Current'>" + m_ChildItem.Name + "</strong>");
							}
							else
							{
								m_PageBuilder.Append("<a href=\"javascript:Disk_Tree_Change('" + _JsString(m_DiskListType) + "', '" + _JsString(m_DiskPrimaryKey) + "', '" + _JsString(m_DiskAscending) + "', '" + _JsString(m_DiskSearch2) + "', '" + _JsString(m_DiskSearch3) + "', '" + m_ChildItem.Href + "');\">" + m_ChildItem.Name + "</a>&nbsp;&raquo;&nbsp;");
							}
						}
						else
						{
							m_PageBuilder.Append("<a href='javascript:void(0);' title='" + InitLanguage._GetLan("无权限") + "' class='Disable'>" + m_ChildItem.Name + "</a>&nbsp;&raquo;&nbsp;");
						}
						m_PageBuilder.Append("</div>");
					}
				}
			}
		}
		m_PageBuilder.Append("</div>");


		//中区...
		m_PageBuilder.Append("<div id='" + _Init.Page + "List' class='List'>");
		// Two hidden helper frames and the visible iFrame, which receives the listing.
		m_PageBuilder.Append("<iframe name='" + _Init.Page + "iLoader' id='" + _Init.Page + "iLoader' style='display: none;'></iframe><iframe id='" + _Init.Page + "iCommonFrame' name='" + _Init.Page + "iCommonFrame' style='display: none;'></iframe><iframe id='" + _Init.Page + "iFrame' name='" + _Init.Page + "iFrame' width='100%' height='100%'></iframe>");
		m_PageBuilder.Append("<div class='Loading'><img src='" + _GetSkinUrl("Images/Loading.gif") + "' alt='' /></div>");
		m_PageBuilder.Append("</div>");
		m_PageBuilder.Append("</div>");
		m_PageBuilder.Append("</div>");


		//隐藏区...
		m_PageBuilder.Append("<div class='Hidden' style='display: none;'></div>");








		// Every value exported to script is JS-escaped. The parent in Page_Name is URL-encoded
		// first and then escaped. After Admin_Disk_Init is called, the visible frame's src is set
		// to Page_Name inside a 1 ms setTimeout.
		Response.Write(_GetPageHtml(_GetPageInit(InitLanguage._GetLan("档案管理")),
			string.Empty,
			m_PageBuilder.ToString(),
			string.Empty,
			_GetJsScript("var Page_Parent = '" + _JsString(m_Parent) + "'; var Page_Title = '" + InitLanguage._GetLan("档案管理") + "'; var Page_Name = 'IFrame.aspx?_DiskParent=" + _JsString(Server.UrlEncode(m_Parent)) + "&_DiskListType=" + _JsString(m_DiskListType) + "'; var Page_SearchPageIndex = '" + _JsString(m_DiskPageIndex) + "'; var Page_SearchPrimaryKey = '" + _JsString(m_DiskPrimaryKey) + "'; var Page_SearchAscending = '" + _JsString(m_DiskAscending) + "'; var Page_SearchValue = '" + _JsString(m_DiskSearch1) + "'; var Page_SearchType1 = '" + _JsString(m_DiskSearch2) + "'; var Page_SearchType2 = '" + _JsString(m_DiskSearch3) + "';") +
			_GetJsScriptCall("Admin_Disk_Init();") + _GetJsScript("setTimeout(function() {var iframe = document.getElementById('" + _Init.Page + "iFrame');iframe.src = Page_Name;}, 1);"),
			string.Empty + _GetJsScript("Disk_Init();"),
			true));
	}

	/// <summary>
	/// Same encoding as the other disk pages: HTML-encoded, apostrophe written as &amp;#39;, null
	/// treated as empty.
	/// </summary>
	private static string _HtmlText(string value)
	{
		return HttpUtility.HtmlEncode(value == null ? string.Empty : value).Replace("'", "&#39;");
	}

	private static string _JsString(string value)
	{
		if (value == null)
		{
			return string.Empty;
		}
		StringBuilder m_Builder = new StringBuilder(value.Length);
		foreach (char m_Char in value)
		{
			if (char.IsLetterOrDigit(m_Char) || m_Char == ' ' || m_Char == '_' || m_Char == '-' || m_Char == '.' || m_Char == '/')
			{
				m_Builder.Append(m_Char);
			}
			else
			{
				m_Builder.Append("\\u").Append(((int)m_Char).ToString("x4"));
			}
		}
		return m_Builder.ToString();
	}
}
