/*
 * Generates the feedback page from a stored feedback definition. The six-character key from the
 * query string selects the definition. Its content is wrapped in the site's feedback head and foot
 * and written to the FeedBack file. On success the icon cache entry is fetched, the user's
 * feedback page history is deleted and the browser is sent to the feedback manager for that key.
 * Any other outcome is reported as a status row inside the usual page shell.
 */
using System;
using System.Data;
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

public partial class Admin_WebPage_FeedBackCreate : InitPage
{
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }
    private void Page_Load_Run()
    {

        UserStruct user;
        // Without View rights the single-argument Redirect ends the response before any file is
        // touched.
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
        sbHtml.Append("<script language=\"javascript\" type=\"text/javascript\" src=\"" + _Init._GetFileRelativeUrl("Admin/WebPage/js/PageManage.js") + "?v="
        + _Init.Version + "\"></script>");

        //左侧状态栏
        sbHtml.Append(this._GetDivLeft_Begin());
        sbHtml.Append("<img src=\"" + _Init._GetFileRelativeUrl("Img/Icon/New_Budget.png") + "\"> 生成反馈结构 ");
        sbHtml.Append(this._GetDivLeft_End());
        sbHtml.Append(this._GetContentLeft(1));
        //-------------------

        //树图
        sbHtml.Append("<table  border=\"0\" class=\"mainFrame\"><tr>"
            + " <td align=\"left\" valign=\"top\" class=\"Line4_L_Top\">"
            + " <table cellpadding=\"0\" cellspacing=\"0\" border=\"0\" id=\"tableList\" width=\"100%\">");

        string postKey = _GetRequestQuery("key", "");

        // Only a key of exactly six characters is accepted: "abc123" proceeds, while "abc12" or an
        // empty key gets the error row.
        if (postKey.Length != 6)
        {
            sbHtml.Append(" <tr class=\"allowDel\"> "
            + " <td colspan=\"4\"> "
            + " 错误操作 ");
            sbHtml.Append("</td>"
            + "</tr>");
        }
        else
        {
            try
            {
                // This status row is added before the read, so a failed read adds a second row
                // with the same text below it.
                sbHtml.Append(" <tr class=\"allowDel\"> "
                + " <td colspan=\"4\"> "
                + "  读取");
                sbHtml.Append("</td>"
                + "</tr>");
                //获得标签置换信息
                DataSet objSet = _GetOneFeedBackDefine(postKey);
                string[] strWebInfo = this._GetWebHeadAndFootAndBody(InitPage.Site_Default.FeedBack);
                // The content from the first row of the first table sits between the head at index
                // 0 and the foot at index 1. An empty result set raises an exception, which the
                // catch below turns into a status row.
                string strPage = strWebInfo[0] + objSet.Tables[0].Rows[0]["FeedBack_Content"].ToString() + strWebInfo[1];
                // The "#height#" placeholder is removed from the whole page before the page is
                // written.
                bool success = _Init._FileUpdate(InitPage.Site_Default.FeedBack, strPage.Replace("#height#", ""), true, "");
                if (success)
                {
                    ICache cache = new ICache();
                    cache._GetCache(InitPage.Site_Default.IconSession);
                    this._DeletePageHistory(InitPage.Site_Default.FeedBackHistory, user.Passport);
                    // The key is lowercased in the redirect, so "AB12CD" leads to filekey=ab12cd.
                    this.Response.Redirect(_Init._GetFileRelativeUrl("WebPage/FeedBackManage.aspx?filekey=" + postKey.ToLower()));
                }
                else
                {
                    sbHtml.Append(" <tr class=\"allowDel\"> "
                    + " <td colspan=\"4\"> "
                    + "  写入"
                    + "</td>"
                    + "</tr>");
                }
            }
            catch
            {
                // Any exception from the lookup, the file write or the cleanup lands here and only
                // adds a status row. The exception itself is not shown.
                sbHtml.Append(" <tr class=\"allowDel\"> "
                + " <td colspan=\"4\"> "
                + "  读取");
                sbHtml.Append("</td>"
                + "</tr>");
            } 
        }
        sbHtml.Append(" </table>");
        sbHtml.Append("</td></tr>"
            + "</table>");

        //--------
        Response.Write(this._GetPageHtml(this._GetPageInit(Site_Default.Feedback_Management), this._GetPageHead(this._GetPageRelativePath()), sbHtml.ToString(), 
            this._GetPageFoot(), "", "" + this._GetJsScriptCall(Site_Default.Js_Fun) + "" 
            ));
    }


   
}
