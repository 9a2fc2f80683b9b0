/*
 * Renders the shell of the feedback web file manager and hands the request's query values to
 * browser script, after the same View check on the System power type used by the other management
 * pages. Seven query values are read with defaults, and then the page frame and left menu are
 * appended. The final write adds scripts that reset the web file view from those values, load the
 * site's shared script file and start the loading icon.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

using System.Text;

using Will;
using static Will.User;
using static Will.Info;
using static Will.Power;
using static Will.Tree;

public partial class Admin_WebPage_FeedBackManage : InitPage
{
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }
    private void Page_Load_Run()
    {
        UserStruct user;
        // A user without View rights is redirected. The single-argument Redirect ends the
        // response, so the rest of the page is never built.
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
        //----------
        string key = _Init._IsEmpty(Request.QueryString.Get("key")) ? "feedback" : Request.QueryString.Get("key");
        string webPath = _Init._IsEmpty(Request.QueryString.Get("dir")) ? "__" : Request.QueryString.Get("dir");
        string historyPath = _Init._IsEmpty(Request.QueryString.Get("dirh")) ? "" : Request.QueryString.Get("dirh");
        string filePath = _Init._IsEmpty(Request.QueryString.Get("file")) ? "" : Request.QueryString.Get("file");
        string fileId = _Init._IsEmpty(Request.QueryString.Get("id")) ? "" : Request.QueryString.Get("id");
        string fileName = _Init._IsEmpty(Request.QueryString.Get("name")) ? "" : Request.QueryString.Get("name");
        
        // diskType takes the query value first, then the user's DiskListType, then "Client". With
        // no query value and an empty DiskListType the result is "Client"; with no query value and
        // DiskListType "Server" it would be "Server".
        string diskType = _Init._IsEmpty(Request.QueryString.Get("diskType")) ? _Init._IsEmpty(user.DiskListType) ? "Client" : user.DiskListType.ToString() : Request.QueryString.Get("diskType");
        //======================================================
        sbHtml.Append(this._GetBoxInit());
        //head
        sbHtml.Append(this._GetMainHead());
        sbHtml.Append(this._GetMainMenu(this._GetPageRelativePath()));
        sbHtml.Append(this._GetDivMain_Begin());
        sbHtml.Append(this._GetContentLeft(0));
        sbHtml.Append("<script language=\"javascript\" type=\"text/javascript\" src=\"" + _Init._GetFileRelativeUrl("Admin/WebPage/js/PageManage.js") + "?v="
        + _Init.Version + "\"></script>");

        //左侧状态栏
        sbHtml.Append(this._GetDivLeft_Begin());
        // The leading slash of the request path is dropped before it reaches the menu builder, so
        // "/x/y.aspx" becomes "x/y.aspx".
        sbHtml.Append(_GetBoxMenu(HttpContext.Current.Request.Url.AbsolutePath.Substring(1)));
        sbHtml.Append(this._GetDivLeft_End());
        sbHtml.Append(this._GetContentLeft(1));
        //-------------------

        //目录
        sbHtml.Append("<table  border=\"0\" class=\"mainFrame\"><tr>" 
            + " <td class=\"boxBg\" height=\"25\" >" 
            + " <table border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">"
            + " <tr><td align=\"left\"><img src=\"" + _GetSkinUrl("16/Img/") + "\">&nbsp;网页文件管理" 
            + "</td><td align=\"right\"></td>"
            + "</tr>"
            + "</table> </td></tr> "
            + "<tr><td class=\"boxBg\" height=\"25\" valign=\"top\">");
        //======================

        sbHtml.Append(this._GetContentRight());
        sbHtml.Append("</div>");

        sbHtml.Append(this._GetMainBottom());

        // The seven values go to _resetWebFile in the order diskType, key, dir, dirh, file, id,
        // name. Each one passes through JavaScriptStringEncode, so a quote in a query value cannot
        // close its single-quoted argument.
        Response.Write(this._GetPageHtml(this._GetPageInit(Site_Default.Feedback_Management), this._GetPageHead(this._GetPageRelativePath()),
            sbHtml.ToString(), this._GetPageFoot(),"",
            "" + this._GetJsScript("_resetWebFile('" + HttpUtility.JavaScriptStringEncode(diskType) + "','" + HttpUtility.JavaScriptStringEncode(key) + "','" + HttpUtility.JavaScriptStringEncode(webPath) + "','" + HttpUtility.JavaScriptStringEncode(historyPath) + "','" + HttpUtility.JavaScriptStringEncode(filePath) + "','" + HttpUtility.JavaScriptStringEncode(fileId) + "','" + HttpUtility.JavaScriptStringEncode(fileName) + "');") +
            "" + this._GetJsScriptCall(Site_Default.Js_Fun) + "" +
            this._GetJsScript("init('Loading/Icon/icon-loading.gif');") 
            ));
    }
}
