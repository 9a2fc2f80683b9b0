/*
 * Renders a chooser dialog from the _Type, _Keyword, _FilterType and _Callback query values. The
 * callback name is written into a Callback script global only when it is a dotted identifier, and
 * "null" is written otherwise. The page holds an empty _DiskList container, a confirm button that
 * passes the escaped values to Disk_OnChoose, and a close button, and it sizes the dialog to 700
 * wide.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Will;
using System.Collections.Generic;
using System.Text;

public partial class Admin_Disk_Choose : InitPage
{
	//页面开始
	public void Page_Load(object sender, EventArgs e)
	{
		Page_Run();
	}

	//页面...
	private void Page_Run()
	{
		StringBuilder m_PageBuilder = new StringBuilder();
		string m_Type, m_Keyword, m_FilterType;
		m_Type = _GetRequestQuery("_Type", string.Empty);
		m_Keyword = _GetRequestQuery("_Keyword", string.Empty);
		m_FilterType = _GetRequestQuery("_FilterType", string.Empty);
		string m_Callback = _GetRequestQuery("_Callback", string.Empty);
		m_PageBuilder.Append(_GetJsScriptCall("Common_Use_OnHover();"));
		m_PageBuilder.Append(_GetJsScript("var Callback = " + _GetCallbackName(m_Callback) + ";"));
		m_PageBuilder.Append("<div class='Choose'>");
		m_PageBuilder.Append("<div class='Content'>");
		m_PageBuilder.Append("<div id='_DiskList' class='List'></div>");
		m_PageBuilder.Append("</div>");
		m_PageBuilder.Append("<div class='Bottom'>");
		// The Filter span appears only when _FilterType is exactly "0".
		if (m_FilterType.ToLower() == "0")
		{
			m_PageBuilder.Append("<span class='Filter'></span>");
		}
		m_PageBuilder.Append("<div title='确定' onclick=\"Disk_OnChoose('" + _JsString(m_Type) + "', '" + _JsString(m_Keyword) + "', '" + _JsString(m_FilterType) + "');\" class='Button Button_Hover'>确定</div>&nbsp;");
		m_PageBuilder.Append("<div title='关闭' onclick='Common_Close();' class='Button Button_Hover'>关闭</div>");
		m_PageBuilder.Append("</div>");
		m_PageBuilder.Append("</div>");
		
		Response.Write(_GetPageHtml(_GetPageInit(InitLanguage._GetLan(Will.InitCommon.LanguageNo_756)),
			string.Empty,
			m_PageBuilder.ToString(),
			string.Empty,
			string.Empty + _GetJsScriptCall("Common_Use_DialogSize('700', document.body.scrollHeight)") + string.Empty,
			string.Empty,
			true));
	}

	/// <summary>
	/// The name is written unquoted into script, so every dot-separated part must be non-empty,
	/// must not start with a digit, and may hold only letters, digits, '_' and '$'. "parent.Pick"
	/// passes, while "1x", "a..b" or an empty value yield the literal null.
	/// </summary>
	private static string _GetCallbackName(string value)
	{
		foreach (string m_Part in (value == null ? string.Empty : value).Split('.'))
		{
			if (m_Part.Length == 0 || char.IsDigit(m_Part[0]))
			{
				return "null";
			}
			foreach (char m_Char in m_Part)
			{
				if (char.IsLetterOrDigit(m_Char) == false && m_Char != '_' && m_Char != '$')
				{
					return "null";
				}
			}
		}
		return value;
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
