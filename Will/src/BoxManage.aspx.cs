/*
 * Builds the web page file management screen for users holding View rights on the System power
 * type, and redirects everyone else to the access-limited page. The HTML is built in one
 * StringBuilder in document order: shared box and header fragments, the left menu for the current
 * path, a list of anchors built from the Module's CBox entries, and then two framed panels that
 * load the toolbox file list and the site reference preview from their own pages. The finished
 * body goes to _GetPageHtml with the page init, head and foot and is written to the response.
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
using static Will.Info;
using static Will.Power;
using static Will.Text;
using static Will.Tree;
using static Will.User;


public partial class Admin_WebPage_BoxManage : InitPage
{

    public void Page_Load(object sender, System.EventArgs e)
    {
        Page_Load_Run();
    }
    private void Page_Load_Run()
    {
        UserStruct user;
        // The user is looked up by cookie ID in the system domain and passed by ref to _IsAllow,
        // so the check can change it. The single-argument Response.Redirect ends the response, so
        // a user without View rights gets only the redirect and none of the page below.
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
        sbHtml.Append(this._GetBoxInit());
        //head
        sbHtml.Append(this._GetMainHead());
        sbHtml.Append(this._GetMainMenu(this._GetPageRelativePath()));
        sbHtml.Append(this._GetDivMain_Begin());
        sbHtml.Append(this._GetContentLeft(0));
        // The version is appended as a query value, so each new version gives a new script URL and
        // browsers fetch the file again instead of using a cached copy.
        sbHtml.Append("<script language=\"javascript\" type=\"text/javascript\" src=\"" + _Init._GetFileRelativeUrl("Admin/WebPage/js/PageManage.js") + "?v="
        + _Init.Version + "\"></script>");

        //左侧状态栏
        sbHtml.Append(this._GetDivLeft_Begin());
        // AbsolutePath always begins with a slash, and Substring(1) drops it, so
        // "/Admin/WebPage/BoxManage.aspx" reaches the menu builder as
        // "Admin/WebPage/BoxManage.aspx".
        sbHtml.Append(_GetBoxMenu(HttpContext.Current.Request.Url.AbsolutePath.Substring(1)));
        sbHtml.Append(this._GetDivLeft_End());
        sbHtml.Append(this._GetContentLeft(1));
        //-------------------

        //目录
        sbHtml.Append("<table  border=\"0\" class=\"mainFrame\"><tr>"
            + " <td class=\"boxBg\" height=\"25\" >"
            + " <table border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">"
            + " <tr><td align=\"left\">"
            + " &nbsp;网页文件管理</td>"
            + "</tr>"
            + "</table> </td></tr> "
            + "<tr><td class=\"boxBg\" height=\"25\" valign=\"top\">");
        sbHtml.Append("<script src=\"" + _GetSkinUrl("16/Img/") + "\"></script>");
        //目录树列表
        sbHtml.Append("<table  border=\"0\" class=\"mainFrame\">"
            + "<tr>"
            + " <td align=\"left\" valign=\"top\" class=\"Line4_L_Top\">");
        Module cModule=new Module();
        // Each CBox entry is a string array, and indexes 0, 2 and 3 are read below, so every entry
        // needs at least four elements.
        foreach (string[] sWebDir in cModule.CBox)
        {
            // Entries whose first element starts with "#" are left out of the list. An empty first
            // element would make Substring throw, so each entry needs a non-empty one.
            if (sWebDir[0].Substring(0, 1) != "#")
            {
                // The anchor points at "#" plus the first element. The entry is bold only when its
                // third element is longer than two characters, so "abc" is bold and "ab" is not.
                sbHtml.Append("<a href=\"#" + sWebDir[0] + "\" style=\"MARGIN-RIGHT: 15px" + (sWebDir[2].Length >2 ? ";FONT-WEIGHT: bold" : "") + "\">");
                // The fourth and third elements are written inside a hidden span, comma separated
                // with a trailing comma, so they are present in the markup but not displayed.
                sbHtml.Append("<span style=\"display:none;\">" + sWebDir[3] + "," + sWebDir[2] + ",</span></a>");
                sbHtml.Append("<br>");
            }
        }
        sbHtml.Append("<br>");
        sbHtml.Append("</td></tr></table>");
        //=======================================================


        //工具箱文件清单
        sbHtml.Append(this._GetContentTop_Icon(16, "Img/Tools/ToolBox_Small.png", "__工具箱文件清单"));
        sbHtml.Append("<!--工具箱文件清单-->");
        sbHtml.Append("<br>");
        sbHtml.Append("<table  border=\"0\" class=\"mainFrame\"><tr>");
        sbHtml.Append("<script src=\"" + _GetSkinUrl("16/Img/") + "\"></script>");
        sbHtml.Append(" <td align=\"left\" valign=\"top\" class=\"Line4_L_Top\">");
        // The toolbox panel is an iframe onto the client page with box id 0 in its Param/Show
        // mode, so its content comes from a separate request.
        sbHtml.Append("<iframe width=\"100%\" frameborder=\"1\" name=\"\" src=\""
            + _Init._GetFileRelativeUrl("Box/Client/Client.aspx?boxid=0&Action=Param&SubAction=Show")
            + "\" valign=\"middle\" ></iframe>");
        sbHtml.Append("</td></tr>");
        sbHtml.Append("</table>");
        //=======================================================


        //已作用站点参考文件清单
        sbHtml.Append(this._GetContentTop_Icon(16, "Img/Icon/Folder_Small.png", "__已作用站点参考文件清单"));
        sbHtml.Append("<!--已作用网点-->");
        sbHtml.Append("<br>");
        sbHtml.Append("<table  border=\"0\" class=\"mainFrame\"><tr>");
        sbHtml.Append("<script src=\"" + _GetSkinUrl("16/Img/") + "\"></script>");
        sbHtml.Append(" <td align=\"left\" valign=\"top\" class=\"Line4_L_Top\">");
        // The reference file panel also loads its content separately, from the WBox management
        // page with the WebPagePreview action.
        sbHtml.Append("<iframe width=\"100%\" frameborder=\"1\" name=\"\" src=\""
            + _Init._GetFileRelativeUrl("WBox/BoxManage.aspx?Action=WebPagePreview")
            + "\" valign=\"middle\" ></iframe>");

        sbHtml.Append(" </table>");
        // The first closing tag ends the preview table. These tags then close the cell, row and
        // table opened for the directory frame near the top.
        sbHtml.Append("</td></tr>"
            + "</table>");
        //=======================================================
        sbHtml.Append("<br><br>");

        sbHtml.Append(this._GetContentRight());
        // This method opens no div itself, so this closing tag pairs with one emitted by a helper
        // appended above.
        sbHtml.Append("</div>");

        sbHtml.Append(this._GetMainBottom());

        // The body is the third argument, between the head built for this page's relative path and
        // the shared foot. The page init is keyed by the WebPage_Management site default.
        Response.Write(this._GetPageHtml(this._GetPageInit(InitPage.Site_Default.WebPage_Management), this._GetPageHead(this._GetPageRelativePath()), sbHtml.ToString(), this._GetPageFoot(), "", ""));
    }
}
