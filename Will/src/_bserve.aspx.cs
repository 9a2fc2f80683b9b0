/*
 * Builds the preview panel for one disk file, named by the _DiskParent and _DiskName query values.
 * Page_Load only writes the _AdminPath script global and turns off caching; PageInit produces the
 * panel itself. Paths with a dot-only segment are refused first. The file is then matched against
 * the extension lists in the Image, File, Media, VArt and Rar appSettings to pick a markup branch.
 * Images are compressed into a preview copy and followed by a toolbar whose buttons work only with
 * Edit power on System_Disk_Share. Every query value written into markup passes through _HtmlText
 * or _JsString.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using Will;
using System.IO;
using System.Text;

public partial class Admin_Disk_Observe : InitPage
{
	//页面开始
	public void Page_Load(object sender, EventArgs e)
	{
		Response.Write(_GetJsScript("var _AdminPath=\"" + _Init.SysRelativePath + "\";"));

		//暂停缓存
		Context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
	}

	//初始化
	public void PageInit()
	{
		PageInit_Run();
	}

	//初始化...
	private void PageInit_Run()
	{
		StringBuilder m_PageBuilder = new StringBuilder();

		String m_ScriptPath, m_NameRelativePath;
		m_ScriptPath = Request.QueryString.Get("_DiskParent");
		m_NameRelativePath = Request.QueryString.Get("_DiskName");
		// Both values are checked before any path is built. A null value passes. "a/../b" is
		// refused because of its ".." segment.
		if (_HasParentSegment(m_ScriptPath) || _HasParentSegment(m_NameRelativePath))
		{
			Response.Write("<div class='Empty'>" + InitLanguage._GetLan("无法预览") + "</div>");
			return;
		}
		// The extension is used only in the archive branch, to tell cab and rar apart from other
		// archive types.
		string m_NameLastName = _Init._GetFileLastName(m_NameRelativePath);
		// This URL-style path drives every type check and is the link target in the non-image
		// branches.
		string m_FileRelativePath = _Init.SysRelativePath + m_ScriptPath + "/" + m_NameRelativePath;


		if (_IsTheType(m_FileRelativePath, ConfigurationManager.AppSettings["Image"].ToString()) == true)
		{
			m_PageBuilder.Append("");
			m_PageBuilder.Append("");
		}


		m_PageBuilder.Append("");


		//呈现"图片"档案...
		int m_Wideth = 50;
		int m_Height = 50;
		if (_IsTheType(m_FileRelativePath, ConfigurationManager.AppSettings["Image"].ToString()) == true) 
		{
			m_PageBuilder.Append("");
			

			// The source is read from the file's own folder. The preview copy is written under the
			// Upload setting's "Admin" subfolder and keeps only the file name, not its parent
			// folders.
			string m_UseImageRootPath = _Init._GetFileLocalPath(m_ScriptPath + "/" + m_NameRelativePath);
			string m_UploadImageRootPath = _Init._GetFileLocalPath(ConfigurationManager.AppSettings["Upload"].ToString() + "/Admin" + "/" + m_NameRelativePath);

			Will.Image m_Image = new Will.Image();
			// After compressing, the object's TempImageWidth and TempImageHeight give the preview
			// size used for the box, the img tag, the caption and the Resize button.
			m_Image._ImageCompress(m_UseImageRootPath, m_UploadImageRootPath, 450, 320, 70, true, "jpg");

			// Turns the local output path back into a URL. A matching SysRootPath prefix, compared
			// ignoring case, is cut off and SysRelativePath is put in front. Example: root
			// "C:\site\" and output "C:\site\Upload\Admin\a.jpg" give SysRelativePath +
			// "Upload/Admin/a.jpg" once backslashes become slashes. A path outside the root is
			// kept whole.
			string m_WriteImageRelativePath = _Init.SysRelativePath + (m_UploadImageRootPath.StartsWith(_Init.SysRootPath, StringComparison.OrdinalIgnoreCase) ? m_UploadImageRootPath.Substring(_Init.SysRootPath.Length) : m_UploadImageRootPath);
			m_WriteImageRelativePath = m_WriteImageRelativePath.Replace("\\", "/");
			m_PageBuilder.Append("<div class='Image' style='width: " + m_Image.TempImageWidth + "px; height: " + m_Image.TempImageHeight + "px;'>");

			m_PageBuilder.Append("<div class='Frame'>");
			// Clicking the preview calls Disk_Observe_Open with the JS-escaped parent and name, so
			// quotes in a file name cannot end the string literal.
			m_PageBuilder.Append("<a href=\"javascript:Disk_Observe_Open('" + _JsString(m_ScriptPath) + "', '" + _JsString(m_NameRelativePath) + "');\"><img id='_ObserveImage' src='" + _HtmlText(m_WriteImageRelativePath) + "' width='" + m_Image.TempImageWidth + "' height='" + m_Image.TempImageHeight + "' border='0' /></a>");

			// These values replace the 50 x 50 defaults and are handed to the Resize button in the
			// toolbar below.
			m_Wideth = m_Image.TempImageWidth;
			m_Height = m_Image.TempImageHeight;

			m_PageBuilder.Append("</div>");
			// Shows both the relative and the full URL of the original file, plus the preview
			// dimensions.
			m_PageBuilder.Append("<div class='Url'>" + _HtmlText(_Init._GetFileRelativeUrl(m_ScriptPath + "/" + m_NameRelativePath)) + "<br />" + _HtmlText(_Init._GetFileFullUrl(m_ScriptPath + "/" + m_NameRelativePath)));
			m_PageBuilder.Append("<br />" + m_Image.TempImageWidth + " x " + m_Image.TempImageHeight + "</div>");
		}
		//呈现"档案"档案...
		else if (_IsTheType(m_FileRelativePath, ConfigurationManager.AppSettings["File"].ToString()) == true)
		{
			m_PageBuilder.Append("<a href='" + _HtmlText(m_FileRelativePath) + "' target='_blank'>" + _HtmlText(m_FileRelativePath) + "</a>");
			m_PageBuilder.Append("<div class='Button'>");
			m_PageBuilder.Append("<input type='button' class='Button Button_Hover' value='" + InitLanguage._GetLan("关闭") + "' onclick='Common_Close();' />");
			m_PageBuilder.Append("</div>");
		}
		//呈现"影音"档案...
		else if (_IsTheType(m_FileRelativePath, ConfigurationManager.AppSettings["Media"].ToString()) == true)
		{
			m_PageBuilder.Append("<embed src='" + _HtmlText(m_FileRelativePath) + "' width='450' height='320' autostart='true'></embed>");
			m_PageBuilder.Append("<div class='Button'>");
			m_PageBuilder.Append("<input type='button' class='Button Button_Hover' value='" + InitLanguage._GetLan("关闭") + "' onclick='Common_Close();' />");
			m_PageBuilder.Append("</div>");
		}
		//呈现"虚拟实境"档案...
		else if (_IsTheType(m_FileRelativePath, ConfigurationManager.AppSettings["VArt"].ToString()) == true)
		{
			m_PageBuilder.Append("<embed src='" + _HtmlText(m_FileRelativePath) + "' width='450' height='320' type='application/x-shockwave-flash'></embed>");
			m_PageBuilder.Append("<div class='Button'>");
			m_PageBuilder.Append("<input type='button' class='Button Button_Hover' value='" + InitLanguage._GetLan("关闭") + "' onclick='Common_Close();' />");
			m_PageBuilder.Append("</div>");
		}
		//呈现"压缩档"档案...
		else if (_IsTheType(m_FileRelativePath, ConfigurationManager.AppSettings["Rar"].ToString()) == true)
		{
			// Only cab and rar get a download link together with the path text. Other archive
			// extensions get only the link.
			if (m_NameLastName.ToLower() == "cab" || m_NameLastName.ToLower() == "rar")
			{
				m_PageBuilder.Append("<table class='Observe'>");
				m_PageBuilder.Append("<tr>");
				m_PageBuilder.Append("<td>");
				m_PageBuilder.Append("<a href='" + _HtmlText(m_FileRelativePath) + "' target='_blank'>");
				m_PageBuilder.Append("下载</a>");
				m_PageBuilder.Append("</td>");
				m_PageBuilder.Append("<td>");
				m_PageBuilder.Append("<span>" + _HtmlText(m_FileRelativePath) + "</span>");
				m_PageBuilder.Append("</td></tr>");
				m_PageBuilder.Append("</table>");
				m_PageBuilder.Append("<div class='Clear'></div>");
				m_PageBuilder.Append("</div>");
				m_PageBuilder.Append("<div class='Button'>");
				m_PageBuilder.Append("<input type='button' class='Button Button_Hover' value='" + InitLanguage._GetLan("关闭") + "' onclick='Common_Close();' />");
				m_PageBuilder.Append("</div>");
			}
			else
			{
				m_PageBuilder.Append("<table class='Observe'>");
				m_PageBuilder.Append("<tr>");
				m_PageBuilder.Append("<td>");
				m_PageBuilder.Append("&nbsp;");
				m_PageBuilder.Append("</td><td>");
				m_PageBuilder.Append("<a href='" + _HtmlText(m_FileRelativePath) + "' target='_blank'>");
				m_PageBuilder.Append("下载</a></td></tr>");
				m_PageBuilder.Append("</table>");
				m_PageBuilder.Append("</div>");
				m_PageBuilder.Append("<div class='Button'>");
				m_PageBuilder.Append("<input type='button' class='Button' value='" + InitLanguage._GetLan("关闭") + "' onclick='Common_Close();' />");
				m_PageBuilder.Append("</div>");
			}
		}
		//无法呈现...
		else
		{
			// Reached when the extension is in none of the five configured lists.
			m_PageBuilder.Append("<div class='Empty'>" + InitLanguage._GetLan("无法预览"));
		}
		m_PageBuilder.Append("</div>");


		//图片工具...
		if (_IsTheType(m_FileRelativePath, ConfigurationManager.AppSettings["Image"].ToString()) == true)
		{
			m_PageBuilder.Append("</div>");
			m_PageBuilder.Append("<div class='Tool'>");

			Will.User.UserStruct m_User = _User._GetUser(_Init.SysDomain, _GetCookieID());
			bool m_Allow = _IsAllow2(m_User.Team, m_User.Role, InitPower.PowerType.System_Disk_Share.ToString(), OperationType.Edit);
			if (m_Allow == false)
			{
				// Without Edit power, the watermark, resize and two rotate buttons are rendered
				// disabled with a no-permission note in their titles, and only Close stays active.
				m_PageBuilder.Append("<input type='button' id='_WaterMarkButton' class='Button' value='" + InitLanguage._GetLan("浮水印") + "' disabled='disabled' title='" + InitLanguage._GetLan("加入浮水印") + " (" + InitLanguage._GetLan("无权限") +
					")' />&nbsp;<input type='button' id='_ResizeButton' class='Button' value='" + InitLanguage._GetLan("缩放") + "' disabled='disabled' title='" + InitLanguage._GetLan("调整大小") + " (" + InitLanguage._GetLan("无权限") +
					")' />&nbsp;<input type='button' id='_RotateLeftButton' class='Button' value='" + InitLanguage._GetLan("左转") + "' disabled='disabled' title='" + InitLanguage._GetLan("向左旋转") + " (" + InitLanguage._GetLan("无权限") +
					")' />&nbsp;<input type='button' id='_RotateRightButton' class='Button' value='" + InitLanguage._GetLan("右转") + "' disabled='disabled' title='" + InitLanguage._GetLan("向右旋转") + " (" + InitLanguage._GetLan("无权限") +
					")' />&nbsp;<input type='button' class='Button Button_Hover' value='" + InitLanguage._GetLan("关闭") + "' onclick='Common_Close();' />");
			}
			else
			{
				//浮水印...
				string m_WaterMark = "http://" + _GetDomainAndPort();
				Will.InitCompany.CompanyStruct m_SiteInfo = InitCompany.Company;
				if (_Init._IsEmpty(m_SiteInfo.WaterMack) == false)
				{
					m_WaterMark = m_SiteInfo.WaterMack;
				}

				// The hidden _WaterMark field holds the text for client script. Each tool button
				// passes the escaped parent and name, and Resize also passes the current preview
				// width and height.
				m_PageBuilder.Append("<input type='hidden' id='_WaterMark' value='" + m_WaterMark +
					"' /><input type='button' id='_WaterMarkButton' class='Button Button_Hover' value='" + InitLanguage._GetLan("浮水印") + "' title='" + InitLanguage._GetLan("加入浮水印") +
					"' onclick=\"javascript:Disk_WaterMark('" + _JsString(m_ScriptPath) + "', '" + _JsString(m_NameRelativePath) +
					"');\" />&nbsp;<input type='button' id='_ResizeButton' class='Button Button_Hover' value='" + InitLanguage._GetLan("缩放") + "' title='" + InitLanguage._GetLan("调整大小") +
					"' onclick=\"javascript:Disk_Resize('" + _JsString(m_ScriptPath) + "', '" + _JsString(m_NameRelativePath) + "', '" + m_Wideth + "', '" + m_Height +
					"');\" />&nbsp;<input type='button' id='_RotateLeftButton' class='Button Button_Hover' value='" + InitLanguage._GetLan("左转") + "' title='" + InitLanguage._GetLan("向左旋转") +
					"' onclick=\"javascript:Disk_RotateLeft('" + _JsString(m_ScriptPath) + "', '" + _JsString(m_NameRelativePath) +
					"');\" />&nbsp;<input type='button' id='_RotateRightButton' class='Button Button_Hover' value='" + InitLanguage._GetLan("右转") + "' title='" + InitLanguage._GetLan("向右旋转") +
					"' onclick=\"javascript:Disk_RotateRight('" + _JsString(m_ScriptPath) + "', '" + _JsString(m_NameRelativePath) +
					"');\" />&nbsp;<input type='button' class='Button Button_Hover' value='" + InitLanguage._GetLan("关闭") + "' onclick='Common_Close();' />");
			}
			m_PageBuilder.Append("</div>");
			m_PageBuilder.Append("</div>");
		}

		Response.Write(m_PageBuilder.ToString());
	}

	/// <summary>
	/// Normalises backslashes to '/' and checks each segment. A segment counts as a parent step
	/// when it contains ".." and is empty after trailing spaces and dots are trimmed. So "..",
	/// "..." and ". .." return true, while "a..b" and "." return false.
	/// </summary>
	private static bool _HasParentSegment(string value)
	{
		if (value == null)
		{
			return false;
		}
		foreach (string m_Part in value.Replace("\\", "/").Split('/'))
		{
			if (m_Part.IndexOf("..") >= 0 && m_Part.TrimEnd(' ', '.').Length == 0)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Encodes a value for HTML text or for single-quoted attributes, and treats null as empty. The
	/// extra replace makes sure an apostrophe always comes out as &amp;#39;.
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
