/*
 * Builds this admin section's page after a read-permission check on the System power type. It
 * writes the main menu and an empty hidden diskListOrder field through the InitPage shell helpers.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

public partial class Admin_Info_Product : InitPage
{
    public void Page_Load(object sender, System.EventArgs e)
    {
        Page_Load_Run();
    }
    private void Page_Load_Run()
    {
        //页面初始化事件已包含用户验证
        //获取用户信息
        Will.User.UserStruct userInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());
        //验证子页面权限
        bool isAllow = _IsAllow(ref userInfo, userInfo.Team, userInfo.Role, Will.InitPower.PowerType.System.ToString(), Will.OperationType.Read);
        // Without read permission the user is sent to Power.aspx. Response.Redirect with one
        // argument ends the response, so the page below is not built.
        if (!isAllow)
        {
            //无权限
            Response.Redirect(_Init.SysRelativePath + @"/Power.aspx");
        }
        StringBuilder PageHtmlSource = new StringBuilder();//HTML源码
        Will.Tree._GetTree(Will.TreeType.ProductClass);
        PageHtmlSource.Append("<table cellpadding=\"0\" cellspacing=\"0\" style=\"width: 100%; height: 100%\">");
        PageHtmlSource.Append("<tr>");
        PageHtmlSource.Append("<td align=\"left\" valign=\"top\">");
        // The menu is built from this page's relative path, the same value passed to _GetPageHead.
        PageHtmlSource.Append(_GetMainMenu(_GetPageRelativePath()));
        PageHtmlSource.Append("</tr>");
        PageHtmlSource.Append("<tr><td>");
        PageHtmlSource.Append(" <input type=\"hidden\" id=\"diskListOrder\" /></td>");
        PageHtmlSource.Append("</tr>");
        PageHtmlSource.Append("</tr>");
        Response.Write(
            _GetPageHtml(_GetPageInit("文章管理"),
            _GetPageHead(_GetPageRelativePath()),
            PageHtmlSource.ToString(),
            _GetPageFoot(String.Empty), string.Empty, string.Empty));
    }
      
}
