/*
 * Builds the page file centre menu. After the View check, it asks _IsAllow2 for New and Delete
 * rights on System_WebPage_Manage and emits each action either as a linked menu entry or as a
 * plain entry without a link, with labels localized through InitLanguage._GetLan. Script tags for
 * the colorbox and smooth scroll plugins and PageCenter.js follow, then a call to _WebPageCenter
 * with two WebDirManage URLs. On document ready the final scripts centre #divMenu with a negative
 * top margin of half its height (300 pixels gives -150), set top to 15% and make it opaque.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using System.Text;

using Will;
using static Will.User;
using static Will.Info;
using static Will.Power;
using static Will.Tree;


public partial class Admin_WebPage_PageCenter : InitPage
{
    public void Page_Load(object sender, System.EventArgs e)
    {
        Page_Load_Run();
    }

    private void Page_Load_Run()
    {
        UserStruct user;
        // Without View rights the single-argument Redirect ends the response before any menu is
        // built.
        user= _User._GetUser(_Init.SysDomain,this._GetCookieID());
        //权限
        bool power =this._IsAllow(ref user, user.Team, user.Role,
                                                    ((int)InitPower.PowerType.System).ToString(), (OperationType)OperationType.View);
        //2012-6-7
        if (!power)
        { this.Response.Redirect(_Init.SysRelativePath + "/AccessLimited.aspx?type=System_Manage"); }


        //======================================================
        StringBuilder sbHtml = new StringBuilder();
        InitCompany.CompanyStruct company = InitCompany.Company;
        //======================================================
        sbHtml.Append(this._GetMainTitle());
        sbHtml.Append(this._GetContentLeft(0));
        //左侧状态栏
        sbHtml.Append(this._GetMenuTitle(this._GetPageRelativePath()));
        sbHtml.Append(this._GetMainMenu());
        sbHtml.Append("<script language=\"javascript\" type=\"text/javascript\" src=\"" + _Init._GetFileRelativeUrl("Admin/WebPage/js/PageManage.js") + "?v="
        + _Init.Version + "\"></script>");
        sbHtml.Append(this._GetContentLeft(1));


        //-------------------
        sbHtml.Append(_GetContentTop_Icon(16, "Img/DefaultWebPage/File.png", InitLanguage._GetLan("#_页面文件管理#")));
        // allowNew decides whether the page management and default page entries are links or plain
        // text.
        bool allowNew = _IsAllow2(user.Team, user.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.New);
        if (allowNew)
        {
            sbHtml.Append(this._GetDivMenu_Begin(InitLanguage._GetLan("#_页面文件管理#"), false));
            sbHtml.Append(this._GetDivMenu_Begin(InitLanguage._GetLan("#_生成默认页面#"), false));
        }
        else
        {
            sbHtml.Append(this._GetDivMenu_Begin_NoLink(InitLanguage._GetLan("#_页面文件管理#"), false));
            sbHtml.Append(this._GetDivMenu_Begin_NoLink(InitLanguage._GetLan("#_生成默认页面#"), false));
        }

        bool allowDelete = _IsAllow2(user.Team, user.Role, InitPower.PowerType.System_WebPage_Manage.ToString(),
            OperationType.Delete);
        // Copying to the entry's location needs New and Delete rights together. A user with only
        // one of these rights gets the plain entry.
        if (allowNew && allowDelete)
        {
            sbHtml.Append(this._GetDivMenu_Begin(InitLanguage._GetLan("#_复制到__条目所附属位置#"), false));
        }
        else
        {
            sbHtml.Append(this._GetDivMenu_Begin_NoLink(InitLanguage._GetLan("#_复制到__条目所附属位置#"), false));
        }

        if (!allowDelete)
        {
            sbHtml.Append(this._GetDivMenu_Begin_NoLink(InitLanguage._GetLan("#_复制到__条目所附属位置#"), false));
        }

        // Creating the feedback page follows the same rule and is a link only when both New and
        // Delete are allowed.
        if (allowNew && allowDelete)
        {
            sbHtml.Append(this._GetDivMenu_Begin(InitLanguage._GetLan("#_生成反馈页面#"), false));
        }
        else
        {
            sbHtml.Append(this._GetDivMenu_Begin_NoLink(InitLanguage._GetLan("#_生成反馈页面#"), false));
        }

        // Verifying the images cached by pages needs only New rights.
        if (allowNew)
        {
            sbHtml.Append(this._GetDivMenu_Begin(InitLanguage._GetLan("#_验证页面所缓存的图片#"), false));
        }
        else
        {
            sbHtml.Append(this._GetDivMenu_Begin_NoLink(InitLanguage._GetLan("#_验证页面所缓存的图片#"), false));
        }

        sbHtml.Append("</div>");


        // The two global image entries in the middle column are always links, whatever rights the
        // user has.
        sbHtml.Append(this._GetContentMiddle(0, false));
        sbHtml.Append(this._GetDivMenu_Begin(InitLanguage._GetLan("#_局图片库推送缓存#"), false));
        sbHtml.Append(this._GetDivMenu_Begin(InitLanguage._GetLan("#_局压缩常用切图图片#"), false));
        //---
        sbHtml.Append(this._GetContentRight(0));
        sbHtml.Append("<script src=\"" + this._GetPageRoot("Js/JqueryDist/jquery.colorbox.js") + "\" language=\"javascript\" type=\"text/javascript\"></script>"
            + "<script src=\"" + this._GetPageRoot("Js/JqueryDist/jquery.smooth.scroll.js") + "\" language=\"javascript\" type=\"text/javascript\"></script>");
        sbHtml.Append("<script type=\"text/javascript\" src=\""+_Init._GetFileRelativeUrl(@"Admin/WebPage/js/PageCenter.js")+"\"></script>");
        // Both URLs point to WebDirManage.aspx. The action value is the localized label text
        // itself, so the receiving page gets the label in the current language.
        sbHtml.Append("<script type=\"text/javascript\">_WebPageCenter('" + _Init._GetFileRelativeUrl("Admin/WebPage/WebDirManage.aspx") + "?action="
            +InitLanguage._GetLan("#_页面文件管理#")
            + "','" + _Init._GetFileRelativeUrl("Admin/WebPage/WebDirManage.aspx") + "?action="
            + InitLanguage._GetLan("#_生成默认页面#")
            + "');</script>");
        sbHtml.Append(this._GetContentRight(1));
       
      
        //-------------------
        Response.Write(this._GetPageHtml(this._GetPageInit (""+ InitLanguage._GetLan("#_页面文件管理#") + ""), "", sbHtml.ToString(), "", "",
           ""
           + this._GetJsScriptCall("WebPage/print")
           + this._GetJsScriptCall("WebPage/PageCenter", true)
           + ""
           + this._GetJsScriptCall("Js/Jquery/jquery-1.10.2.min")
           + ""
           + this._GetJsScript("$().ready(function() {"
               + InitLanguage._GetLan("$('#divMenu').css('margin-top', '-' + Math.floor($('#divMenu').height() / 2));") + "\r\n"
               + InitLanguage._GetLan("$('#divMenu').css('opacity', '1');") + "\r\n"
               + InitLanguage._GetLan("$('#divMenu').css('top', '15%');") + "});")
           + this._GetJsScript("_TableSizeAuto(640);")
           , true));
    }
}
