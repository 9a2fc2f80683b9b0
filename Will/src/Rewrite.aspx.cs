/*
 * Renders the URL rewrite switch page of the SEO admin area. After the same permission check and
 * layout as the other SEO pages, it shows one table row whose two spans reflect company.ReWriteOn.
 * Inline scripts swap which span is visible, and that swap happens only in the browser. The page
 * is written through _GetPageHtml with an empty script call.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using Will;

public partial class Admin_SEO_Rewrite : InitPage
{
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }
    #region "=======Page_Load_Run======="
    private void Page_Load_Run()
    {
        InitCompany.CompanyStruct company = InitCompany.Company;
        User.UserStruct userInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());
        //>>>>>权限>>>>>>>>>>>>>
        Boolean IsAllow;
        IsAllow = _IsAllow(ref userInfo, userInfo.Team, userInfo.Role, InitPower.PowerType.System.ToString(),OperationType.List);
		// Response.Redirect with one argument ends the response, so the markup below is built only
		// for allowed users.
		if(!IsAllow){
			Response.Redirect(_Init.SysRelativePath + "Tools/Login/Regist.aspx");
		}
        //========页面公共区域==========
        StringBuilder cStr = new StringBuilder();
        //--1.内容--
        cStr.Append("\r\n");
        cStr.Append("<div id=\"page-content\" class=\"page-content\">\r\n");
        //Position
        cStr.Append(_GetMainMenu(_GetPageRelativePath()));
        //--divHead end
        cStr.Append("</div>\r\n");
        //--divMain--
        cStr.Append("<div class=\"main-container\">\r\n");
        //左侧菜单
        cStr.Append("<div class=\"sidebar em9 mh\">\r\n");
        cStr.Append("<div class=\"sidebar-shortcuts\">\r\n");
        cStr.Append("	<div class=\"sidebar-shortcuts-large\" style=\"display:block\">\r\n");
        cStr.Append("	<img src=\""
            + _Init._GetFileRelativeUrl("Images/Default/user.png")
            + "\" />"
            + InitLanguage._GetLan("操作者：")
            + "\r\n");
        cStr.Append("    </div>\r\n");
        cStr.Append("</div>\r\n");
        //conMenuLeft
        cStr.Append("<ul id=\"conMenuLeft\" class=\"nav nav-list\">\r\n");
        //SEO-menu    
        cStr.Append(_GetSEOMenu(System.Web.HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
        // Ends the SEO menu, which is keyed on the request path without its leading slash, e.g.
        // /Admin/SEO/Rewrite.aspx gives Admin/SEO/Rewrite.aspx.
        cStr.Append("\r\n");
        //LIST 显示条件
        cStr.Append("<li class=\"line-without\">\r\n");
        cStr.Append("	<a href=\"#\" style=\"display:block;\">\r\n");
        cStr.Append("    </a>\r\n");
        cStr.Append("</li>\r\n");


        //--conMenuLeft End
        cStr.Append("</ul>\r\n");
        cStr.Append("</div>\r\n");




        //右侧Left菜单区域
        cStr.Append("<div class=\"main-content em82\">\r\n");
        cStr.Append("<div id=\"divTopMenu\" class=\"mh\">\r\n");
        //--无菜单
        cStr.Append("</div>\r\n");

        cStr.Append("<div id=\"divMain\" class=\"mh ovauto\" style=\"margin:5px;\">\r\n");
        //========页面内容区域==========
        cStr.Append("<div class=\"em99\">\r\n");
        cStr.Append("    <div class=\"box z1\">\r\n");
        // The title text is fixed here rather than translated through _GetLan.
        cStr.Append("		<span class=\"pagetitle\" title=\"Widows Firewall\">URL重新改写</span>&nbsp;\r\n");
        cStr.Append("    </div>\r\n");
        cStr.Append("    <p>\r\n");
        cStr.Append("    </p>\r\n");

        //table
        cStr.Append("<table class=\"table table-bordered em5\">\r\n");
        // The table has a single header and cell pair; the switch spans and the ReWriteForm span
        // go inside the bold cell.
        cStr.Append("<tr class=\"hui\">\r\n");
        cStr.Append("\r\n");
        cStr.Append("<th>是否开启URL重新改写</th>\r\n");
        cStr.Append("<td class=\"bold\">\r\n");

        // Exactly one span starts visible. When rewriting is off, Switch_Off shows 打开; clicking
        // its icon hides it and shows Switch_On with 关闭, and that span's icon reverses the swap.
        // When rewriting is on, only the starting visibility is flipped. Both branches emit the
        // same ids, so the handlers work either way.
        if (!company.ReWriteOn)
        {
            cStr.Append("<span id=\"Switch_Off\">打开<a class=\"icon\" href=\"#\" onclick=\"document.getElementById(\'Switch_On\').style.display=\'\';document.getElementById(\'Switch_Off\').style.display=\'none\';\"><i class=\"icon-sort\"></i></a></span>\r\n");
            cStr.Append("<span id=\"Switch_On\" style=\"display:none\">关闭<a class=\"icon\" href=\"#\" onclick=\"document.getElementById(\'Switch_On\').style.display=\'none\';document.getElementById(\'Switch_Off\').style.display=\'\';\"><i class=\"icon-sort\"></i></a></span>\r\n");
        }
        else
        {
            cStr.Append("<span id=\"Switch_Off\" style=\"display:none\">打开<a class=\"icon\" href=\"#\" onclick=\"document.getElementById(\'Switch_On\').style.display=\'\';document.getElementById(\'Switch_Off\').style.display=\'none\';\"><i class=\"icon-sort\"></i></a></span>\r\n");
            cStr.Append("<span id=\"Switch_On\">关闭<a class=\"icon\" href=\"#\" onclick=\"document.getElementById(\'Switch_On\').style.display=\'none\';document.getElementById(\'Switch_Off\').style.display=\'\';\"><i class=\"icon-sort\"></i></a></span>\r\n");
        }

        // ReWriteForm is left empty by this file.
        cStr.Append("    	<span id=\"ReWriteForm\"></span>\r\n");

        cStr.Append("      </td>\r\n");
        cStr.Append("</tr>\r\n");
        cStr.Append("</table>\r\n");

        cStr.Append("</div>\r\n");//<!--w96-->
        //========页面内容区域===========2个div
        cStr.Append("</div>\r\n");// <!--<div id=conContainer>-->
        cStr.Append("</div>\r\n");
        cStr.Append("</div>\r\n");// divMain End


        //--完成
        cStr.Append("</div>\r\n");
        //页脚
        cStr.Append("\r\n");
        // Closes page-content. The whole fragment becomes the content argument, titled URL重新改写,
        // with _GetJsScriptCall("") as the only script block content.
        cStr.Append("</div>\r\n");

        //加载页面
        Response.Write(_GetPageHtml(
            //页面参数>>
            _GetPageInit("URL重新改写"),//标题
            _GetPageHead(_GetPageRelativePath()),//Header
            cStr.ToString(),//Content
            _GetPageFoot(string.Empty),//Footer
            string.Empty,
            string.Empty//JsBlock
            //页面参数<<
            + _GetJsScriptCall("")
            + ""
            ));
    }
    #endregion
}
