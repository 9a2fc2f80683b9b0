/*
 * Renders the site map page of the SEO interaction area. After the permission check and shared
 * layout, it reads pages from _GetSitePages and lists one link per row, with rows whose state is
 * grey first and the rest after. When any row exists, it adds a script that makes every link
 * inside divMain unclickable.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using Will;

public partial class Admin_SEO_Total : InitPage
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
		if(!IsAllow){
			// One-argument Response.Redirect ends the response, so denied users never reach the
			// site map query.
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
        //==INTERACT-menu
        cStr.Append(_GetSEOInteractMenu(System.Web.HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
        //==LIST 显示条件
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
        cStr.Append("		<span class=\"pagetitle\" title=\"访问统计\">访问统计</span>\r\n");
        cStr.Append("    </div>\r\n");
        cStr.Append("    <p>\r\n");
        cStr.Append("    </p>\r\n");
        //Site Map
        cStr.Append("<h5 class=\"th_bar\">网站地图</h5>\r\n");

        // The first table of the returned DataSet is read; each row needs a state column, or the
        // indexer throws.
        DataSet ds = _GetSitePages();
        //-网站地图
        cStr.Append("<p class=\"px14 w90\">\r\n");


        // Two builders fix the order: grey rows collect in the first and all others in the second,
        // and the first is emitted before the second regardless of row order. So rows A (normal)
        // and B (Grey) print B, then A.
        StringBuilder cStr_grey = new StringBuilder();
        StringBuilder cStr_grey2 = new StringBuilder();
        bool HaveGrey =false;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            // HaveGrey turns true on the first row of any kind, not only on grey ones, so the
            // script at the end is added whenever the table has rows.
            HaveGrey = true;
            // The comparison lowercases the value, so Grey and GREY also count as grey.
            if ( dr["state"].ToString().ToLower() == "grey" )
            {
                // Both the href and the link text come from the state value itself.
                cStr_grey.Append("<a href=\"" + dr["state"].ToString() + "\">" + dr["state"].ToString() + "</a><br/>\r\n");
            }else{
                cStr_grey2.Append("<a href=\"" + dr["state"].ToString() + "\">" + dr["state"].ToString() + "</a><br/>\r\n");
            }
        }
        cStr.Append(cStr_grey.ToString()+cStr_grey2.ToString());

        cStr.Append("    </p>\r\n");
        cStr.Append("    <p>\r\n");
        cStr.Append("    </p>\r\n");
        cStr.Append("    <p>\r\n");
        cStr.Append("</div>\r\n");//<!--w96-->
        //========页面内容区域===========2个div
        cStr.Append("</div>\r\n");// <!--<div id=conContainer>-->
        cStr.Append("</div>\r\n");
        cStr.Append("</div>\r\n");// divMain End


        //--完成
        cStr.Append("</div>\r\n");
        //页脚
        cStr.Append("\r\n");
        // Closes page-content. The page is then written with the title 网站地图. When HaveGrey is set,
        // it also gets a ready handler that sets onclick to return false and the default cursor on
        // every anchor in divMain, so the listed links show but don't navigate.
        cStr.Append("</div>\r\n");

        //加载页面
        Response.Write(_GetPageHtml(
            //页面参数>>
            _GetPageInit("网站地图")//标题
            , _GetPageHead(_GetPageRelativePath())//Header
            , cStr.ToString()//Content
            , _GetPageFoot(string.Empty) //Footer
            , string.Empty //JsCSSInclude
            , string.Empty //JsBlock
                + _GetJsScriptCall("")
                + (HaveGrey?_GetJsScript(@"


$(document).ready(function(){
		$('#divMain a').attr('onclick', 'return false;');
		$('#divMain a').css('cursor', 'default');
	}); 
"):string.Empty)
            //页面参数<<
            ));
    }
    #endregion
}
