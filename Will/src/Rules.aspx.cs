/*
 * Renders the URL rewrite rules page of the SEO admin area. After the shared permission check and
 * sidebar layout, it emits a post form with an extension field, the real address, a masked-address
 * field that radio buttons fill with a template, and fixed hidden fields. Below the form come a
 * heading and empty containers for the rule list. Apart from the SEO menu and the page frame, none
 * of the markup depends on data, and the result goes out through _GetPageHtml.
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

public partial class Admin_SEO_Rules : InitPage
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
		// One-argument Response.Redirect ends the response, so denied users never get the form.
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
        // The SEO menu is keyed on the request path minus its leading slash, e.g.
        // /Admin/SEO/Rules.aspx gives Admin/SEO/Rules.aspx.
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
        // The title and its tooltip are fixed text, not passed through _GetLan.
        cStr.Append("		<span class=\"pagetitle\" title=\"URL转向关系设置\">URL转向关系设置</span>\r\n");
        cStr.Append("    </div>\r\n");
        cStr.Append("    <br />\r\n");
        //form

        cStr.Append("    <form method=\"post\" action=\"?m=Item&a=Edit\" class=\"em6\">\r\n");
        // The form posts to this page's own path with the query m=Item&a=Edit, so the fields below
        // arrive there keyed by their name attributes.
        cStr.Append("    <fieldset>\r\n");
        cStr.Append("	<legend>测试设置</legend>\r\n");
        // The fields sit in a three-column table whose third column is always blank.
        cStr.Append("    <table class=\"yjl\">\r\n");
        cStr.Append("      <tr>\r\n");
        cStr.Append("        <td>伪装后缀名：</td>\r\n");
        cStr.Append("        <td>\r\n");
        // txtExtension accepts up to 200 characters; its tooltip asks for an extension pattern
        // such as *.html.
        cStr.Append("		<input id=\"txtExtension\" name=\"txtExtension\" type=\"text\" maxlength=\"200\" title=\"填写文件扩展名，如*.html\" />\r\n");
        cStr.Append("        </td>\r\n");
        cStr.Append("        <td>&nbsp;</td>\r\n");
        cStr.Append("      </tr>\r\n");
        cStr.Append("      <tr>\r\n");
        cStr.Append("        <td>替换前实际地址：</td>\r\n");
        cStr.Append("        <td>\r\n");
        // The real address field allows up to 2000 characters, as does txtUrlRewrite.
        cStr.Append("		<input id=\"txtUrl\" name=\"txtUrl\"  type=\"text\" maxlength=\"2000\">\r\n");
        cStr.Append("        </td>\r\n");
        cStr.Append("        <td>&nbsp;</td>\r\n");
        cStr.Append("      </tr>\r\n");


        cStr.Append("      <tr>\r\n");
        cStr.Append("        <td>替换后伪装地址：</td>\r\n");
        cStr.Append("        <td>\r\n");
        // Each radio in the group radioSubmit posts its own value (Post, Get, Put, Del or SEO). On
        // click it overwrites whatever is in txtUrlRewrite with a fixed query template ending in
        // {$0}, so a hand edit there is lost if a radio is clicked afterwards.
        cStr.Append("            <label><input name=\"radioSubmit\" value=\"Post\" type=\"radio\" onclick=\"document.getElementById(\'txtUrlRewrite\').value=\'?p=Category&Id={$0}\';\" ");
        cStr.Append(" />Post:<span class=\"lbl\"></span></label><br />\r\n");
        cStr.Append("            <label><input name=\"radioSubmit\" value=\"Get\" type=\"radio\" onclick=\"document.getElementById(\'txtUrlRewrite\').value=\'?p=Category&Id={$0}\';\" ");
        cStr.Append(" />Get:<span class=\"lbl\"></span></label>\r\n");
        cStr.Append("            <label><input name=\"radioSubmit\" value=\"Put\" type=\"radio\" onclick=\"document.getElementById(\'txtUrlRewrite\').value=\'?p=Category&id={$0}\';\" ");
        cStr.Append(" />Put:<span class=\"lbl\"></span></label>\r\n");
        cStr.Append("            <label><input name=\"radioSubmit\" value=\"Del\" type=\"radio\" onclick=\"document.getElementById(\'txtUrlRewrite\').value=\'?p=Category&Id={$0}\';\" ");
        cStr.Append(" />Del :<span class=\"lbl\"></span></label><br />\r\n");
        cStr.Append("            <label><input name=\"radioSubmit\" value=\"SEO\" type=\"radio\" onclick=\"document.getElementById(\'txtUrlRewrite\').value=\'?p=Category&Id={$0}\';\" ");
        cStr.Append(" />页面:<span class=\"lbl\"></span></label>\r\n");

        // txtUrlRewrite holds the masked address the radios write into; the hidden b field next to
        // it always posts 1.
        cStr.Append("		<input id=\"txtUrlRewrite\" name=\"txtUrlRewrite\" type=\"text\" maxlength=\"2000\">\r\n");
        cStr.Append("		<input name=\"b\" type=\"hidden\" maxlength=\"2same000\" value=\"1\" />\r\n");
        cStr.Append("        </td>\r\n");
        cStr.Append("        <td>&nbsp;</td>\r\n");
        cStr.Append("      </tr>\r\n");


        // This row is an empty spacer between the address rows and the submit row.
        cStr.Append("      <tr>\r\n");
        cStr.Append("        <td>&nbsp;</td>\r\n");
        cStr.Append("        <td>\r\n");
        cStr.Append("        </td>\r\n");


        cStr.Append("        <td>&nbsp;</td>\r\n");
        cStr.Append("      </tr>\r\n");
        cStr.Append("      <tr>\r\n");
        cStr.Append("        <td>&nbsp;</td>\r\n");
        cStr.Append("        <td>\r\n");
        // These hidden fields are posted unchanged with every submit. redirecturl, pid, li, c, n
        // and s carry the constant values written here, so changing them changes what the
        // receiving handler gets.
        cStr.Append("		<input name=\"redirecturl\" type=\"hidden\" maxlength=\"200\" value=\"javascript:ReSetForm(1);\">\r\n");
        cStr.Append("		<input name=\"pid\" type=\"hidden\" value=\"0\">\r\n");
        cStr.Append("		<input name=\"li\" type=\"hidden\" value=\"816_8\">\r\n");
        cStr.Append("		<input name=\"c\" type=\"hidden\" value=\"UrlRewrite\">\r\n");
        cStr.Append("		<input name=\"n\" type=\"hidden\" value=\"json\">\r\n");
        cStr.Append("		<input name=\"s\" type=\"hidden\" value=\"1\">\r\n");
        // A plain submit button sends the whole form; no client-side check is attached to it here.
        cStr.Append("		<input type=\"submit\" class=\"submit\" value=\"确定 提交\">\r\n");
        cStr.Append("			\r\n");
        cStr.Append("        </td>\r\n");
        cStr.Append("        <td>&nbsp;</td>\r\n");
        cStr.Append("      </tr>\r\n");
        cStr.Append("    </table>\r\n");

        // Validateform is an empty span this file never fills.
        cStr.Append("    <span id=\"Validateform\"></span>\r\n");
        cStr.Append("		</fieldset>\r\n");
        cStr.Append("		</form>\r\n");




        // Below the form come the list heading and the empty divDisplay and divId containers; this
        // file adds no rules to them.
        cStr.Append("<h3 class=\"piocss\"><span><strong>所有URL转向关系</strong><em>URL Rewrite</em></span></h3>\r\n");
        cStr.Append("<div class=\"divDisplay\">\r\n");
        cStr.Append("</div>\r\n");
        cStr.Append("<div>\r\n");


        cStr.Append("    <p>\r\n");
        cStr.Append("    </p>\r\n");
        cStr.Append("    <div id=divId></div>\r\n");

        cStr.Append("    <p>\r\n");
        cStr.Append("    </p>\r\n");

        cStr.Append("</div>\r\n");//<!--w96-->
        //========页面内容区域===========2个div
        cStr.Append("</div>\r\n");// <!--<div id=conContainer>-->
        cStr.Append("</div>\r\n");
        cStr.Append("</div>\r\n");// divMain End


        //--完成
        cStr.Append("</div>\r\n");
        //页脚
        cStr.Append("\r\n");
        // Closes page-content. The fragment is then written with the title URL转向关系设置 and only
        // _GetJsScriptCall("") in the script block.
        cStr.Append("</div>\r\n");

        //加载页面
        Response.Write(_GetPageHtml(
            //页面参数>>
            _GetPageInit("URL转向关系设置"),//标题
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
