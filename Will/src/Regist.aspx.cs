/*
 * Builds the login page that the shown admin pages send denied users to, and it runs no permission
 * check of its own. It appends an info box, a title, a script block of translated prompts, and a
 * table form with edit/preview radios, a remember-password checkbox, user and password fields and
 * a submit button. It then writes the result through _GetPageHtml with md5.js and
 * Admin_Tools_Login_Regist.js in the include slot. Labels and prompts pass through
 * InitLanguage._GetLan, so translations must keep the bracket markers that are later turned into
 * tags.
 */
using System;
using System.Web.UI;
using Will;

public partial class Admin_Tools_Login_Regist : InitPage
{
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }

    #region "=======Page_Load_Run======="
    private void Page_Load_Run()
    {
        //========页面公共区域==========
        System.Text.StringBuilder cStr = new System.Text.StringBuilder();
        //--1.全部内容--
        cStr.Append("\r\n");
        // The info box text has each [ replaced by an opening link to Regist_Next_Protocol.aspx
        // and each ] by </a>. So "点击[注册服务条款]" yields a link around the bracketed words, while a
        // translation without brackets gets no link.
        cStr.Append("<div id=\"page-content\" class=\"page-content\">\r\n");

        //-------------
        cStr.Append(_GetLeftInfoBox(
            InitLanguage._GetLan("注册")
            , "" + InitLanguage._GetLan("为了您能获得应有的服务，保障您的交易安全。请填制您的真实资料。您可以点击[注册服务条款]查看完整的服务条款。").Replace("[", "<a href=\"" + _Init.SysRelativePath + "Regist_Next_Protocol.aspx\">").Replace("]", "</a>") + ""
            ));
        cStr.Append("</div>\r\n");
        //--注册表单--
        cStr.Append("\r\n");
        // The same bracket replacement here makes the bracketed part of the translated title bold.
        cStr.Append(_GetMidTitleBox(InitLanguage._GetLan("更多信息:").Replace("[", "<strong>").Replace("]", "</strong>")));
        //--middle--Form Regist--------------------------------------------------
        //--Regedit Cookie--
        _GetLongCookie();

        // Declares page-level JavaScript strings. TempUser and TempPassword are compared by the
        // hidden inputs' focus and blur handlers below, so their text must match those inputs'
        // starting values, which use the same _GetLan keys.
        cStr.Append(_GetJsScript(@"
var TempUser='" + InitLanguage._GetLan("留空则用登录系统用户名") + @"';
var TempPassword='" + InitLanguage._GetLan("必须填写登录口令") + @"';
var Date1_='" + InitLanguage._GetLan("你确认要离开本注册页面吗？会导致你的注册信息丢失！") + @"';
var V1='" + InitLanguage._GetLan("本系统受著作权法保护，请尊重著作权人的权利。") + @"';
var V2='" + InitLanguage._GetLan("XxZx 技术支持：XxZx  Process:0.000220 seconds.") + @"';
"));

        //--table Start--
        cStr.Append("<div class=\"em5 z1\" style=\"margin:0 auto;\">\r\n");
        // The form table sits in a centred em5 div; its rows are fixed markup whose only
        // server-side values are translated labels.
        cStr.Append("<table border=\"0\" align=\"center\" cellpadding=\"3\" cellspacing=\"0\" class=\"table table-bordered\">\r\n");
        cStr.Append("  <tr style=\"background:#FFF\">\r\n");
        cStr.Append("    <td width=\"16%\">" + InitLanguage._GetLan("窗口模式:") + "</td>\r\n");
        cStr.Append("    <td width=\"84%\" class=\"emctrl\">\r\n");
        cStr.Append("      <label>\r\n");
        // Both radios share the name radioMode, so only one is checked at a time. The first starts
        // checked, and each calls its own show function on click.
        cStr.Append("        <input type=\"radio\" name=\"radioMode\" value=\"radioMode\" onclick=\"ShowEditMode();\" checked />\r\n");
        cStr.Append("        <span class=\"lbl\">" + InitLanguage._GetLan("编辑") + "</span>\r\n");
        cStr.Append("      </label>\r\n");
        cStr.Append("\r\n");
        cStr.Append("      <label>\r\n");
        cStr.Append("        <input type=\"radio\" name=\"radioMode\" value=\"radioMode\" onclick=\"ShowPreviewMode();\" />\r\n");
        cStr.Append("        <span class=\"lbl\">" + InitLanguage._GetLan("预览") + "</span>\r\n");
        cStr.Append("      </label>\r\n");
        cStr.Append("	<input type=\"checkbox\" id=\"chkCookie\" name=\"chkCookie\" class=\"\" />" + InitLanguage._GetLan("记住密码") + "\r\n");
        cStr.Append("	<span class=\"red\">" + InitLanguage._GetLan("(必填项)") + "</span>     \r\n");
        cStr.Append("    </td>\r\n");
        cStr.Append("  </tr>\r\n");
        //-style
        cStr.Append("	<input type=\"hidden\" name=\"hidUserToOpen\" class=\"\" maxlength=\"20\" onfocus=\"javascript:if(this.value==TempUser){this.value='';}\" onblur=\"javascript:if(this.value==''){this.value=TempUser;setPasswordStrength('txtPassword')};\" style=\"color:gray\" value=\""
                 + InitLanguage._GetLan("留空则用登录系统用户名") + "\" />\r\n");
        // These hidden inputs start with their prompt text. On focus a value equal to the matching
        // JS variable is cleared; on blur an empty value is refilled and
        // setPasswordStrength('txtPassword') is called.
        cStr.Append("	<input type=\"hidden\" name=\"hidPasswordToOpenFile\" class=\"\" maxlength=\"20\" onfocus=\"javascript:if(this.value==TempPassword){this.value='';}\" onblur=\"javascript:if(this.value==''){this.value=TempPassword;setPasswordStrength('txtPassword')};\" style=\"color:gray\" value=\""
                 + InitLanguage._GetLan("必须填写登录口令") + "\" />\r\n");
        cStr.Append("	<input type=\"hidden\" name=\"hidPasswordToEdit\" class=\"\" maxlength=\"20\" onfocus=\"javascript:if(this.value==TempPassword){this.value='';}\" onblur=\"javascript:if(this.value==''){this.value=TempPassword;setPasswordStrength('txtPassword')};\" style=\"color:gray\" value=\""
                 + InitLanguage._GetLan("必须填写登录口令") + "\" />\r\n");
        //--独立口令:
        cStr.Append("  <tr class=\"\">\r\n");
        cStr.Append("    <td>" + InitLanguage._GetLan("独立密码:") + "</td>\r\n");
        cStr.Append("    <td class=\"emctrl\">\r\n");
        // The visible fields use placeholder attributes with the same translated prompts instead
        // of the focus and blur swapping.
        cStr.Append("      <input id=\"txtUserToRegister\" name=\"txtUserToRegister\" type=\"text\" placeholder=\""
                 + InitLanguage._GetLan("留空则用登录系统用户名") + "\" />\r\n");
        cStr.Append("      <span class=\"lbl\"> </span></td>\r\n");
        cStr.Append("      <span class=\"red\"> </span></td>\r\n");
        cStr.Append("  </tr>\r\n");
        //--开启口令:
        cStr.Append("  <tr class=\"\">\r\n");
        cStr.Append("    <td>" + InitLanguage._GetLan("开启密码:") + "</td>\r\n");
        cStr.Append("    <td class=\"emctrl\">\r\n");
        // strength="true" is a custom attribute; nothing in this file reads it.
        cStr.Append("      <input id=\"txtPasswordToOpenFile\" name=\"txtPasswordToOpenFile\" strength=\"true\" type=\"password\" placeholder=\""
                 + InitLanguage._GetLan("必须填写登录口令") + "\" />\r\n");
        cStr.Append("      <span class=\"lbl\"> </span></td>\r\n");
        cStr.Append("      <span class=\"red\"> </span></td>\r\n");
        cStr.Append("  </tr>\r\n");
        //--修改口令
        cStr.Append("  <tr class=\"input-line last\">\r\n");
        cStr.Append("    <td>" + InitLanguage._GetLan("修改密码:") + "</td>\r\n");
        cStr.Append("	<td class=\"emctrl\">\r\n");
        cStr.Append("      <input id=\"txtPasswordToEdit\" name=\"txtPasswordToEdit\" strength=\"true\" type=\"password\" placeholder=\""
                 + InitLanguage._GetLan("必须填写登录口令") + "\" />\r\n");
        cStr.Append("      <span class=\"lbl\"> </span></td>\r\n");
        cStr.Append("      <span class=\"red\"> </span></td>\r\n");
        cStr.Append("  </tr>\r\n");
        //--input-line end
        cStr.Append("<tr class=\"last\"  >\r\n");
        cStr.Append("<td align=\"center\"></td>\r\n");
        cStr.Append("<td align=\"left\">\r\n");
        cStr.Append("	<input type=\"submit\" class=\"submit icon-save\" alt=\"" + InitLanguage._GetLan("保 存") + "\" value=\"" + InitLanguage._GetLan("登 录") + "\" />\r\n");
        cStr.Append("	<input name=\"slvOld\" id=\"slvOld\" type=\"hidden\" value=\"0\">\r\n");
        cStr.Append("</td>\r\n");
        cStr.Append("</tr>\r\n");
        //----
        cStr.Append("</table>\r\n");
        cStr.Append("</div>\r\n");// <!--em5-->
        cStr.Append("\r\n");


        // The notice below repeats the texts also assigned to V1 and V2 in the script block,
        // through the same _GetLan keys.
        cStr.Append("<div style=\"margin:0 auto; padding-top:2em; color:#00a;\">\r\n");

        cStr.Append("<p align=\"center\">" + InitLanguage._GetLan("本系统受著作权法保护，请尊重著作权人的权利。") + "<br>\r\n");
        cStr.Append(InitLanguage._GetLan("XxZx 技术支持：XxZx  Process:0.000220 seconds.")
                                    + "\r\n");
        // Closes the notice. The content is then passed under the title 管理登录, with
        // _GetPageFoot(string.Empty, true) as footer, the two script tags under SysRelativePath as
        // includes, and an empty script block.
        cStr.Append("</p></div>\r\n");


        //--middle----------------------------------------------------
        //加载页面
        Response.Write(_GetPageHtml(
            //页面参数>>
            _GetPageInit("管理登录"),
            _GetPageHead(_GetPageRelativePath()),
            cStr.ToString(),
            _GetPageFoot(string.Empty, true),
            "<script type=\"text/javascript\" src=\"" + _Init.SysRelativePath + "js/md5.js\"></script>\r\n<script type=\"text/javascript\" src=\"" + _Init.SysRelativePath + "js/Admin_Tools_Login_Regist.js\"></script>\r\n",
            string.Empty
            //页面参数<<
            ));
    }
    #endregion
}
