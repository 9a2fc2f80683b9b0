/*
 * Renders a bare page file management page. After the View check on the System power type, the
 * body holds only the shared box init, the header and the main menu for this page's path. The page
 * title comes from the localized page file management label.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Text;

using Will;
using static Will.User;
using static Will.Info;
using static Will.Power;
using static Will.Tree;


public partial class Admin_WebPage_PageManage : InitPage
{
    public void Page_Load(object sender, System.EventArgs e)
    {
        Page_Load_Run();
    }

    private void Page_Load_Run()
    {
        UserStruct user;
        user = _User._GetUser(_Init.SysDomain, this._GetCookieID());
        //权限
        bool power = this._IsAllow(ref user, user.Team, user.Role,
                                                    ((int)InitPower.PowerType.System).ToString(), OperationType.View);
        // Response.Redirect with only a URL ends the response, so a user without View rights
        // receives the redirect and none of the page HTML.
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

        //-------------------
        Response.Write(this._GetPageHtml(this._GetPageInit("" + InitLanguage._GetLan("#_页面文件管理#") + ""), this._GetPageHead(this._GetPageRelativePath()), sbHtml.ToString(), this._GetPageFoot(), "", ""));
    }
}
