/*
 * Builds the admin home page as one HTML string and writes it to the response. It loads the
 * company record and the current user, redirects away if the user lacks system manage rights or
 * the install step is not the expected one, then appends blocks in a fixed order: menu, user card,
 * permission-gated management links, license or registration notes, statistics, a remote version
 * check, extra notices and trial-period warnings. Nearly every check compares Team, Role, Passport
 * or company fields against c.av values. The finished string goes into _GetPageHtml with the
 * page's init, head and foot parts.
 */
using WILL_UWS = Will_NoIIS_Controler.WILL_UWS;
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.IO;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Will;
using static Will.Info;
using static Will.User;
using Newtonsoft.Json;

public partial class Admin_Admin : InitPage
{
    /// <summary>
    /// Two values used only as the Username and Password of the header sent with the version-check
    /// web service call further down.
    /// </summary>
    private string[] bs = { c.av(-781004333), c.av(-781004416) };

    public Admin_Admin()
    { }

    private string[] bt = { c.av(-780999242), c.av(-780999270), c.av(-780999058), c.av(-780999054), c.av(-780999098), c.av(-780999125) };
    #region Page_Load
    /// <summary>
    /// The page event handler; all of its work is delegated to Page_Load_Run.
    /// </summary>
    public void Page_Load(object sender, System.EventArgs e)
    {
        Page_Load_Run();
    }
    /// <summary>
    /// Fills one StringBuilder top to bottom and writes it once at the end, so block order in the
    /// code is the order on the page. Redirects can end the request part way through, and nothing
    /// is written before that point. Many blocks end by appending c.av(-781008498), so adding or
    /// removing a block means keeping those appends balanced with the openers.
    /// </summary>
    private void Page_Load_Run()
    {
        InitCompany.CompanyStruct GetCompany = InitCompany.Company;
        // The user is looked up by the system domain and the cookie ID. Every later gate reads
        // Team, Role, Passport, Face, Sex and Name from this struct.
        UserStruct GetUser = _User._GetUser(_Init.SysDomain, _GetCookieID());

        //权限判断
        bool GetAllow = _IsAllow(ref GetUser, GetUser.Team, GetUser.Role, InitPower.PowerType.System.ToString(), OperationType._Manage);
        // GetUser is passed by ref to _IsAllow, so the struct read after this point is whatever
        // that call leaves in it. Response.Redirect(string) ends the request, so users without
        // system manage rights get none of the HTML below.
        if (!GetAllow)
        {
            Response.Redirect(_Init.SysRelativePath + c.av(-781007788));
        }

        //安装判断
        if (GetCompany.Step != c.av(-781007813))
        {
            // This check runs only after the permission check has passed. A company whose Step
            // differs from the c.av(-781007813) value is sent to a different relative page before
            // any markup is built.
            Response.Redirect(_Init.SysRelativePath + c.av(-781022619));
        }

        StringBuilder strHtml = new StringBuilder();
        strHtml.Append(c.av(-780999163));

        strHtml.Append(c.av(-781008881));

        strHtml.Append(c.av(-780998963));
        // Team is lower-cased and compared with three c.av values. A match gets a fixed set of
        // appended entries. Any other team gets the menu that _GetMainMenu builds for this page's
        // relative path.
        if (GetUser.Team.ToLower() == c.av(-780948855) || GetUser.Team.ToLower() == c.av(-780948859) || GetUser.Team.ToLower() == c.av(-780992466))
        {
            strHtml.Append(c.av(-781131972));
            strHtml.Append(c.av(-781131828));
            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781131897));
            strHtml.Append(c.av(-781133759));
            strHtml.Append(c.av(-781133587));
            strHtml.Append(c.av(-780947793));
            strHtml.Append(c.av(-781008498));
        }
        else
        {
            strHtml.Append(_GetMainMenu(_GetPageRelativePath()));
        }
        strHtml.Append(c.av(-781008498));

        strHtml.Append(c.av(-781133400));
        strHtml.Append(c.av(-781133240));
        // The language string has the c.av(-781132398) placeholder replaced by the user's
        // Passport. The same placeholder is later replaced with counts in the statistics block.
        strHtml.Append(InitLanguage._GetLan(c.av(-781133294)).Replace(c.av(-781132398), GetUser.Passport));
        strHtml.Append(c.av(-781008498));
        strHtml.Append(c.av(-781133074));
        strHtml.Append(c.av(-781133097));
        // Picks the avatar source in three cases. If Face equals a fixed value, a skin image is
        // used. If Face contains the app-setting value, compared in lower case on both sides, the
        // path goes through _GetFileRelativeUrl. Otherwise Face itself is resolved as a skin URL.
        // A missing app setting would make the ToString call throw.
        if (GetUser.Face.ToLower() == c.av(-780954725))
        { strHtml.Append(c.av(-780984916) + _GetSkinUrl(c.av(-781020565)) + c.av(-781006626)); }
        else if (GetUser.Face.ToLower().IndexOf(ConfigurationManager.AppSettings[c.av(-781020940)].ToString().ToLower()) != -1)
        { strHtml.Append(c.av(-780984916) + _Init._GetFileRelativeUrl(GetUser.Face) + c.av(-781006626)); }
        else
        { strHtml.Append(c.av(-780984916) + _GetSkinUrl(GetUser.Face) + c.av(-781006626)); }

        // Only two of the three team values from the menu check are excluded here. A user in the
        // third team gets the menu entries and this link as well.
        if (GetUser.Team.ToLower() != c.av(-780948855) && GetUser.Team.ToLower() != c.av(-780948859))
        {
            strHtml.Append(c.av(-781132955) + _Init._GetFileRelativeUrl(c.av(-781132979)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781133014)) + c.av(-781047789));
        }
        strHtml.Append(c.av(-781008498));

        strHtml.Append(c.av(-781133018));
        // The Sex comparison picks one of two language labels. Name and Team are inserted as they
        // are, with no encoding.
        strHtml.Append(c.av(-781132872) + GetUser.Name + c.av(-781130635) + InitLanguage._GetLan(c.av(-781130709)) + string.Empty + (GetUser.Sex.ToLower() == c.av(-780952172) ? string.Empty + InitLanguage._GetLan(c.av(-781130701)) + string.Empty : string.Empty + InitLanguage._GetLan(c.av(-781130713)) + string.Empty) + c.av(-781130737) + InitLanguage._GetLan(c.av(-781130524)) + string.Empty + GetUser.Team + c.av(-781130512));
        strHtml.Append(c.av(-781130539) + _Init._GetFileRelativeUrl(c.av(-781130596)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781130371)) + c.av(-781130423) + _Init._GetFileRelativeUrl(c.av(-781130459)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781130490)) + c.av(-781130478));
        strHtml.Append(c.av(-781054394) + InitLanguage._GetLan(c.av(-781130269)) + string.Empty + GetUser.LastLoginTime + c.av(-781008498));

        // This one permission result gates the whole management-link section, the statistics lines
        // and, together with the admin check, the remote version check.
        bool GetAllow_Disk = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_Disk_Share.ToString(), OperationType._Manage);
        if (GetAllow_Disk)
        {
            strHtml.Append(c.av(-781054394));
            // StrEName stays empty when EName is empty. Otherwise EName is wrapped in two c.av
            // values.
            string StrEName = _Init._IsEmpty(GetCompany.EName) ? string.Empty : c.av(-781130241) + GetCompany.EName + c.av(-781130249);
            // With MasterBelong set, its value and StrEName are shown. Without it, a different
            // label is shown, and only the company's AdminUser gets the extra link.
            if (!_Init._IsEmpty(GetCompany.MasterBelong))
            {
                strHtml.Append(c.av(-781130289) + InitLanguage._GetLan(c.av(-781130307)) + string.Empty + GetCompany.MasterBelong + c.av(-781130359) + StrEName + c.av(-781008498));
            }
            else
            {
                strHtml.Append(c.av(-781130289) + InitLanguage._GetLan(c.av(-781130136)) + string.Empty);
                // Passport and AdminUser are compared in lower case, so the admin match ignores
                // case. The same comparison gates several admin-only entries below.
                if (GetUser.Passport.ToLower() == GetCompany.AdminUser.ToLower())
                {
                    strHtml.Append(c.av(-781130140) + InitLanguage._GetLan(c.av(-781130185)) + c.av(-781047789));
                }
                strHtml.Append(c.av(-781008498));
            }
            strHtml.Append(c.av(-781008498));
        }
        strHtml.Append(c.av(-781008498));
        
        // Everything up to the matching else at 377 lists management links. Each entry follows one
        // pattern. When the permission holds, the label is linked through _GetFileRelativeUrl.
        // When it does not, the same label is emitted without a link, after the language string
        // for c.av(-780964785).
        if (GetAllow_Disk)
        {
            strHtml.Append(c.av(-781130237));
            strHtml.Append(c.av(-781129987));
            strHtml.Append(c.av(-781130105));

            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781131682));
            strHtml.Append(c.av(-781131551));
            // Section heading text is looked up through InitLanguage, so it follows the current
            // language.
            strHtml.Append(string.Empty + InitLanguage._GetLan(c.av(-781131580)) + string.Empty);
            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781131568));
            bool GetAllow_Disk2 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_Disk_Share.ToString(), OperationType._Manage);
            if (GetAllow_Disk2)
            {
                strHtml.Append(c.av(-781131595) + _Init._GetFileRelativeUrl(c.av(-781131631)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781131395)) + c.av(-781131447) + _Init._GetFileRelativeUrl(c.av(-781131631)) + c.av(-781000608) + InitLanguage._GetLan(c.av(-781131499)) + c.av(-781131295));
            }
            else
            {
                strHtml.Append(c.av(-781131319) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781131395)) + c.av(-781131333));
            }
            // Article links use two rights. Manage shows the main link. Create adds a second link
            // to the same path, joined with c.av(-781000608), inside that entry. Without Manage,
            // the Create right is not shown at all.
            bool GetAllow_Disk_Article_2 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_Info_Article.ToString(), OperationType._Manage);
            bool GetAllow_Disk_Article_6 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_Info_Article.ToString(), OperationType._Create);
            if (GetAllow_Disk_Article_2)
            {
                strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781131390)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781131168)) + c.av(-781047789) + (GetAllow_Disk_Article_6 ? c.av(-781131140) + _Init._GetFileRelativeUrl(c.av(-781131390)) + c.av(-781000608) + InitLanguage._GetLan(c.av(-781131237)) + c.av(-781131241) : string.Empty) + c.av(-781017131));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781131168)) + c.av(-781131333));
            }
            // Product Manage and Create are checked separately, so either link can be shown alone.
            // This differs from articles, where Create depends on Manage.
            bool GetAllow_Disk_Product_2 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_Info_Product.ToString(), OperationType._Manage);
            if (GetAllow_Disk_Product_2)
            {
                strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781131047)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781131097)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781131097)) + c.av(-781131333));
            }
            bool GetAllow_Disk_Product_6 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_Info_Product.ToString(), OperationType._Create);
            if (GetAllow_Disk_Product_6)
            {
                strHtml.Append(c.av(-781131085) + _Init._GetFileRelativeUrl(c.av(-781131047)) + c.av(-781000608) + InitLanguage._GetLan(c.av(-781130913)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781130913)) + c.av(-781131333));
            }
            bool GetAllow_Disk_Member = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_Member.ToString(), OperationType._Manage);
            if (GetAllow_Disk_Member)
            {
                strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781130965)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781130999)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781130999)) + c.av(-781131333));
            }

            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781008498));

            strHtml.Append(c.av(-781131682));
            strHtml.Append(c.av(-781131551));
            strHtml.Append(string.Empty + InitLanguage._GetLan(c.av(-781131003)) + string.Empty);
            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781131568));
            bool GetAllow_Disk_SEO_1 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_SEO_Rules.ToString(), OperationType._Manage);
            if (GetAllow_Disk_SEO_1)
            {
                strHtml.Append(c.av(-781131595) + _Init._GetFileRelativeUrl(c.av(-781130991)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781130756)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131319) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781130756)) + c.av(-781131333));
            }
            // This entry has no permission type. Only the company's AdminUser sees it as a link;
            // everyone else sees the unlinked form.
            if (GetUser.Passport.ToLower() == GetCompany.AdminUser.ToLower())
            {
                strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-780949276)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781130808)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781130808)) + c.av(-781131333));
            }
            bool GetAllow_Disk_SEO_2 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_SEO_Expand.ToString(), OperationType._Manage);
            if (GetAllow_Disk_SEO_2)
            {
                strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781130812)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781130834)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781130834)) + c.av(-781131333));
            }
            bool GetAllow_Disk_SEO_3 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_SEO_Feedback.ToString(), OperationType._Manage);
            if (GetAllow_Disk_SEO_3)
            {
                strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781130822)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781130856)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781130856)) + c.av(-781131333));
            }
            // System_WebPage_Manage with View controls two entries at once, both linked or both
            // unlinked.
            bool GetAllow_Disk_SEO_4 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType._View);
            if (GetAllow_Disk_SEO_4)
            {
                strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781130860)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781128592)) + c.av(-781131333));
                strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781128628)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781128617)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781128592)) + c.av(-781131333));
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781128617)) + c.av(-781131333));
            }
            strHtml.Append(c.av(-781008498));

            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781008498));

            strHtml.Append(c.av(-781128669));
            strHtml.Append(c.av(-781128468));
            strHtml.Append(c.av(-781128522));
            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781131682));
            strHtml.Append(c.av(-781131551));
            strHtml.Append(string.Empty + InitLanguage._GetLan(c.av(-781128115)) + string.Empty);
            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781131568));
            // For non-admins, the two admin-only entries are built as one concatenated string. The
            // first uses c.av(-781131595) for the first entry in a list and c.av(-781135481) for
            // the ones after it.
            if (GetUser.Passport.ToLower() == GetCompany.AdminUser.ToLower())
            {
                strHtml.Append(c.av(-781131595) + _Init._GetFileRelativeUrl(c.av(-781019550)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781128103)) + c.av(-781131333) + c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781128107)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781128141)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131319) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781128103)) + c.av(-781131333) + c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781128141)) + c.av(-781131333));
            }
            bool GetAllow_Disk_WebPage_2 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_WebPage_Box.ToString(), OperationType._Manage);
            if (GetAllow_Disk_WebPage_2)
            {
                strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781128177)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781127966)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781127966)) + c.av(-781131333));
            }
            // Unlike the block at 246, the non-admin branch here appends the two unlinked entries
            // in two separate calls. The text produced has the same shape.
            if (GetUser.Passport.ToLower() == GetCompany.AdminUser.ToLower())
            {
                strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781127938)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781127971)) + c.av(-781131333) + c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781128023)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781128056)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781127971)) + c.av(-781131333));
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781128056)) + c.av(-781131333));
            }
            strHtml.Append(c.av(-781008498));

            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781131682));
            strHtml.Append(c.av(-781131551));
            strHtml.Append(string.Empty + InitLanguage._GetLan(c.av(-781128060)) + string.Empty);
            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781131568));
            bool GetAllow_Disk_Config_1 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_Config_Global.ToString(), OperationType._Manage);
            if (GetAllow_Disk_Config_1)
            {
                strHtml.Append(c.av(-781131595) + _Init._GetFileRelativeUrl(c.av(-781019774)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781128048)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131319) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781128048)) + c.av(-781131333));
            }
            bool GetAllow_Disk_WebPage_Manage_4 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType._View);
            bool GetAllow_Disk_WebPage_Manage_6 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType._Create);
            // The new-page entry needs both View and Create on System_WebPage_Manage. With only
            // one of them, the label is shown unlinked.
            if (GetAllow_Disk_WebPage_Manage_4 && GetAllow_Disk_WebPage_Manage_6)
            {
                strHtml.Append(c.av(-781127828) + _Init._GetFileRelativeUrl(c.av(-781137418)) + c.av(-781000608) + InitLanguage._GetLan(c.av(-780964362)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-780964362)) + c.av(-781131333));
            }
            bool GetAllow_Disk_WebPage_Manage_2 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType._Manage);
            if (GetAllow_Disk_WebPage_Manage_2)
            {
                // With Manage, the list link is shown. The Create right adds a second link to the
                // same path. Without Manage, both labels are written unlinked, joined by
                // c.av(-781127767).
                strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781137418)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-780967205)) + c.av(-781047789) + (GetAllow_Disk_WebPage_Manage_6 ? c.av(-781127883) + _Init._GetFileRelativeUrl(c.av(-781137418)) + c.av(-781000608) + InitLanguage._GetLan(c.av(-781127715)) + c.av(-781131241) : string.Empty) + c.av(-781017131));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-780967205)) + c.av(-781127767) + InitLanguage._GetLan(c.av(-781127715)) + c.av(-781127775));
            }
            // This entry appears only when the local file for c.av(-781007865) exists on disk.
            // That same path is linked from the unregistered notice near the end of the license
            // branch.
            if (System.IO.File.Exists(_Init._GetFileLocalPath(c.av(-781007865))))
            {
                bool GetAllow_Disk_WebPage_Manage_11 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType._LibManage);
                if (GetAllow_Disk_WebPage_Manage_11)
                {
                    strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781127799)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781127778)) + c.av(-781131333));
                }
                else
                {
                    strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781127778)) + c.av(-781131333));
                }
            }
            bool GetAllow_Disk_WebPage_3 = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_WebPage_Box.ToString(), OperationType._Manage);
            if (GetAllow_Disk_WebPage_3)
            {
                strHtml.Append(c.av(-781135481) + _Init._GetFileRelativeUrl(c.av(-781129622)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781129662)) + c.av(-781131333));
            }
            else
            {
                strHtml.Append(c.av(-781131037) + InitLanguage._GetLan(c.av(-780964785)) + c.av(-780991907) + InitLanguage._GetLan(c.av(-781129662)) + c.av(-781131333));
            }
            strHtml.Append(c.av(-781008498));

            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781008498));

            // IsMSGMaker1 and IsMSGMaker2 are true when their app setting is missing or differs
            // from its c.av value. IsEmailOk and IsSmsOk are true when their setting differs from
            // c.av(-781134460). Those two read the setting without a null check.
            bool IsMSGMaker1 = ConfigurationManager.AppSettings[c.av(-781129634)] == null ? true : ConfigurationManager.AppSettings[c.av(-781129634)].ToString() == c.av(-781129681) ? false : true;
            bool IsMSGMaker2 = ConfigurationManager.AppSettings[c.av(-781129708)] == null ? true : ConfigurationManager.AppSettings[c.av(-781129708)].ToString() == c.av(-781129500) ? false : true;
            bool IsReWriteOn = GetCompany.ReWriteOn;
            bool IsEmailOk = ConfigurationManager.AppSettings[c.av(-781129559)].ToString() == c.av(-781134460) ? false : true;
            bool IsSmsOk = ConfigurationManager.AppSettings[c.av(-781129542)].ToString() == c.av(-781134460) ? false : true;
            // The mode is computed in sequence. It starts at 0, becomes 1 if both MSGMaker flags
            // and rewrite are on, then becomes 2 if email, SMS and rewrite are on. The second test
            // runs last, so when all five flags are true the result is 2. With ReWriteOn false it
            // stays 0 whatever the settings are.
            int IsMSGMakerOk = 0;
            if (IsMSGMaker1)
            {
                if (IsMSGMaker2)
                {
                    if (IsReWriteOn)
                    {
                        IsMSGMakerOk = 1;
                    }
                }
            }
            if (IsEmailOk)
            {
                if (IsSmsOk)
                {
                    if (IsReWriteOn)
                    {
                        IsMSGMakerOk = 2;
                    }
                }
            }

            if (GetAllow_Disk)
            {
                strHtml.Append(c.av(-781129590));

                strHtml.Append(c.av(-781129396) + InitLanguage._GetLan(c.av(-781129294)) + c.av(-781008498));
                // Three rows are written, one per mode 0, 1 and 2. Only the row whose number
                // equals IsMSGMakerOk gets the c.av(-781128969) suffix, so exactly one row is
                // marked.
                strHtml.Append(c.av(-781129330) + InitLanguage._GetLan(c.av(-781128965)) + c.av(-781013199) + (IsMSGMakerOk == 0 ? c.av(-781128969) : string.Empty) + c.av(-781008498));
                strHtml.Append(c.av(-781129024) + InitLanguage._GetLan(c.av(-781128899)) + c.av(-781013199) + (IsMSGMakerOk == 1 ? c.av(-781128969) : string.Empty) + c.av(-781008498));
                strHtml.Append(c.av(-781128951) + InitLanguage._GetLan(c.av(-781126554)) + c.av(-781013199) + (IsMSGMakerOk == 2 ? c.av(-781128969) : string.Empty) + c.av(-781008498));

                // Only the company admin sees this link, and only while the mode is 0 or 1.
                if (GetUser.Passport.ToLower() == GetCompany.AdminUser.ToLower() && IsMSGMakerOk != 2)
                {
                    strHtml.Append(c.av(-781126542) + _Init._GetFileRelativeUrl(c.av(-781126648)) + c.av(-781015377) + InitLanguage._GetLan(c.av(-781126635)) + c.av(-781130478));
                }
                strHtml.Append(c.av(-781008498));
            }
        }
        else
        {
            // Flag becomes false only when the system or user database type matches
            // c.av(-781007706) and SoftVer equals c.av(-780999347). Those are the same two SoftVer
            // values the version block uses to choose its label.
            bool Flag = true;
            if (_Con.SysDBType.ToLower() == c.av(-781007706) || _Con.UserDBType.ToLower() == c.av(-781007706))
            {
                if (GetCompany.SoftVer != c.av(-780999310) && GetCompany.SoftVer == c.av(-780999347))
                {
                    Flag = false;
                }
            }
            if (!Flag)
            {
                strHtml.Append(c.av(-781130237));
                strHtml.Append(c.av(-781126431));
                strHtml.Append(c.av(-781126516));
                strHtml.Append(c.av(-781008498));
                strHtml.Append(c.av(-781126077));
                strHtml.Append(c.av(-781131568));
                // In the !Flag branch, the company admin gets a three-part message and everyone
                // else gets a single one.
                if (GetUser.Passport.ToLower() == GetCompany.AdminUser.ToLower())
                {
                    strHtml.Append(c.av(-781126113));
                    strHtml.Append(c.av(-781125958));
                    strHtml.Append(c.av(-781125839));
                }
                else
                {
                    strHtml.Append(c.av(-781125724));
                }
                strHtml.Append(c.av(-781008498));

                strHtml.Append(c.av(-781008498));
                strHtml.Append(c.av(-781008498));
            }
            else
            {
                // _IsRegRight returns a level string, which is matched in lower case against eight
                // c.av values, each with its own message. A non-empty level matching none of them
                // still gets the surrounding block, with an empty body.
                string StrLevel = _IsRegRight();
                if (!_Init._IsEmpty(StrLevel))
                {
                    strHtml.Append(c.av(-781130237));
                    strHtml.Append(c.av(-781126431));
                    strHtml.Append(c.av(-781126516));
                    strHtml.Append(c.av(-781008498));
                    strHtml.Append(c.av(-781126077));
                    strHtml.Append(c.av(-781131568));
                    if (StrLevel.ToLower() == c.av(-781125741))
                    {
                        strHtml.Append(c.av(-781127583));
                        strHtml.Append(c.av(-781127680));
                    }
                    else if (StrLevel.ToLower() == c.av(-781127489))
                    {
                        strHtml.Append(c.av(-781127539));
                        strHtml.Append(c.av(-781127680));
                    }
                    else if (StrLevel.ToLower() == c.av(-781127380))
                    {
                        strHtml.Append(c.av(-781127366));
                        strHtml.Append(c.av(-781127680));
                    }
                    else if (StrLevel.ToLower() == c.av(-781127207))
                    {
                        strHtml.Append(c.av(-781127209));
                        strHtml.Append(c.av(-781127680));
                    }
                    else if (StrLevel.ToLower() == c.av(-781127050))
                    {
                        strHtml.Append(c.av(-781127100));
                        strHtml.Append(c.av(-781127680));
                    }
                    else if (StrLevel.ToLower() == c.av(-781126941))
                    {
                        // This level and the last one end with different follow-up values from the
                        // other six, which all end with c.av(-781127680).
                        strHtml.Append(c.av(-781126924));
                        strHtml.Append(c.av(-781125958));
                        strHtml.Append(c.av(-781125839));
                    }
                    else if (StrLevel.ToLower() == c.av(-781127021))
                    {
                        strHtml.Append(c.av(-781126815));
                        strHtml.Append(c.av(-781127680));
                    }
                    else if (StrLevel.ToLower() == c.av(-781126864))
                    {
                        strHtml.Append(c.av(-781126897));
                        strHtml.Append(c.av(-781125958));
                    }
                    strHtml.Append(c.av(-781008498));

                    strHtml.Append(c.av(-781008498));
                    strHtml.Append(c.av(-781008498));
                }
                else
                {
                    // An empty level gets a notice whose link points to the same file whose
                    // existence gates an entry in the management list.
                    strHtml.Append(c.av(-781130237));
                    strHtml.Append(c.av(-781126431));
                    strHtml.Append(c.av(-781126702));
                    strHtml.Append(c.av(-781008498));
                    strHtml.Append(c.av(-781126077));
                    strHtml.Append(c.av(-781131568));
                    strHtml.Append(string.Empty + InitLanguage._GetLan(c.av(-781124245)) + c.av(-781124249) + _Init._GetFileRelativeUrl(c.av(-781007865)) + c.av(-781124277));
                    strHtml.Append(c.av(-781008498));
                    strHtml.Append(c.av(-781008498));
                    strHtml.Append(c.av(-781008498));
                }
            }
        }
        strHtml.Append(c.av(-781008498));

        // back_otherurl stays empty unless the version web service call succeeds. It is appended
        // raw near the end of the page.
        string back_otherurl = string.Empty;
        strHtml.Append(c.av(-781124310));

        // _GetAllCount runs for every user who reaches this point. Its first table is read by
        // fixed row index: row 0 always under GetAllow_Disk, rows 1 and 3 also under the feedback
        // right, and row 2 also under the member right. So it must return at least four rows in
        // its first table.
        DataSet dst = _GetAllCount();
        strHtml.Append(c.av(-781124189));

        strHtml.Append(c.av(-781124218) + InitLanguage._GetLan(c.av(-781124205)) + string.Empty + GetCompany.BeginTime + string.Empty);

        if (GetAllow_Disk)
        {
            strHtml.Append(c.av(-781123985) + InitLanguage._GetLan(c.av(-781123984)).Replace(c.av(-781132398), dst.Tables[0].Rows[0][0].ToString()));
            bool GetAllow_Feedback = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_SEO_Feedback.ToString(), OperationType._Manage);
            // A count row is shown only when its value differs from c.av(-781003246). Three
            // placeholders in the language template are replaced: two with link parts and the
            // count placeholder with the number wrapped in c.av values.
            if (GetAllow_Feedback && dst.Tables[0].Rows[1][0].ToString() != c.av(-781003246))
            {
                strHtml.Append(c.av(-781123985) + InitLanguage._GetLan(c.av(-781124020)).Replace(c.av(-781135477), c.av(-781124008)).Replace(c.av(-781135248), c.av(-781047789)).Replace(c.av(-781132398), c.av(-781124037) + dst.Tables[0].Rows[1][0].ToString() + c.av(-781001179)) + string.Empty);
            }
            if (GetAllow_Feedback && dst.Tables[0].Rows[3][0].ToString() != c.av(-781003246))
            {
                strHtml.Append(c.av(-781123985) + InitLanguage._GetLan(c.av(-781124070)).Replace(c.av(-781135477), c.av(-781124008)).Replace(c.av(-781135248), c.av(-781047789)).Replace(c.av(-781132398), c.av(-781124037) + dst.Tables[0].Rows[3][0].ToString() + c.av(-781001179)) + string.Empty);
            }
            bool GetAllow_Member = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_Member.ToString(), OperationType._Manage);
            // Row 2 of the counts belongs to the member section. It is gated by System_Member
            // Manage and uses its own link part, c.av(-781123870).
            if (GetAllow_Member && dst.Tables[0].Rows[2][0].ToString() != c.av(-781003246))
            {
                strHtml.Append(c.av(-781123985) + InitLanguage._GetLan(c.av(-781124074)).Replace(c.av(-781135477), c.av(-781123870)).Replace(c.av(-781135248), c.av(-781047789)).Replace(c.av(-781132398), c.av(-781124037) + dst.Tables[0].Rows[2][0].ToString() + c.av(-781001179)) + string.Empty);
            }
        }
        strHtml.Append(c.av(-781008498));

        // The remote version check runs only for the company admin who also holds the disk-share
        // right. DescWill starts as two empty strings, so if the call throws, both the version
        // line and back_otherurl are skipped.
        if (GetAllow_Disk && GetUser.Passport.ToLower() == GetCompany.AdminUser.ToLower())
        {
            string[] DescWill = new string[2] { string.Empty, string.Empty };
            try
            {
                WILL_UWS.UWS GetService = new WILL_UWS.UWS();
                // The service URL comes from SysInfo.UpdateSerSysInfo, and the header credentials
                // come from the bs field. NeedUpdateTest is passed through to the service.
                GetService.Url = Will.Info.SysInfo.UpdateSerSysInfo;
                WILL_UWS.WillHeader ExInfo = new WILL_UWS.WillHeader();
                ExInfo.Username = bs[0];
                ExInfo.Password = bs[1];
                GetService.WillHeaderValue = ExInfo;

                // The returned array is used by position: index 0 is a version string for
                // _CheckNewVer, and index 1 is HTML appended after the main sections.
                DescWill = GetService.New310GetNewVer(GetCompany.NeedUpdateTest);
                back_otherurl = DescWill[1];
            }
            catch { }

            // SoftVer picks one of two labels. Any other value adds no label here.
            if (GetCompany.SoftVer == c.av(-780999347))
            {
                strHtml.Append(c.av(-781124218) + InitLanguage._GetLan(c.av(-781123899)) + string.Empty);
            }
            else if (GetCompany.SoftVer == c.av(-780999310))
            {
                strHtml.Append(c.av(-781124218) + InitLanguage._GetLan(c.av(-781123887)) + string.Empty);
            }

            strHtml.Append(c.av(-781123923) + InitLanguage._GetLan(c.av(-781123962)) + string.Empty + Will.Info.SysInfo.FullEnName + string.Empty);

            if (!_Init._IsEmpty(DescWill[0]))
            {
                // When _CheckNewVer returns false, for the local FullVer against the remote
                // version, only one message is shown. When it returns true, the remote version is
                // shown with one of two follow-up messages.
                if (!_CheckNewVer(Will.Info.SysInfo.FullVer, DescWill[0]))
                {
                    strHtml.Append(c.av(-781123985) + InitLanguage._GetLan(c.av(-781123950)) + string.Empty);
                }
                else
                {
                    strHtml.Append(c.av(-781123985) + InitLanguage._GetLan(c.av(-781123730)) + c.av(-781124218) + DescWill[0] + string.Empty);
                    DateTime dtn = DateTime.Now;
                    // Today's date is formatted with c.av(-781019921), a fixed suffix is appended,
                    // and the result is parsed back. The first message is chosen when now is
                    // within 30 minutes either side of that parsed time and NeedUpdateTest is
                    // false. Otherwise the second message is chosen.
                    string strN = dtn.ToString(c.av(-781019921)) + c.av(-781019920);
                    if (Math.Abs((DateTime.Now - DateTime.Parse(strN)).TotalMinutes) <= 30 && !GetCompany.NeedUpdateTest)
                    {
                        strHtml.Append(c.av(-781123718) + InitLanguage._GetLan(c.av(-781123800)) + c.av(-781047789));
                    }
                    else
                    {
                        strHtml.Append(c.av(-781123718) + InitLanguage._GetLan(c.av(-781123804)) + c.av(-781047789));
                    }
                }
            }
            strHtml.Append(c.av(-781008498));
        }
        strHtml.Append(c.av(-781008498));

        // back_otherurl, RegTxt and AlertTxt are appended as they are, each inside the same
        // wrapper. RegTxt and AlertTxt are skipped when _IsLocal is true.
        if (!_Init._IsEmpty(back_otherurl))
        {
            strHtml.Append(c.av(-781124310));
            strHtml.Append(back_otherurl);
            strHtml.Append(c.av(-781008498));
        }
        if (!_Init._IsEmpty(GetCompany.RegTxt) && !_IsLocal())
        {
            strHtml.Append(c.av(-781124310));
            strHtml.Append(GetCompany.RegTxt);
            strHtml.Append(c.av(-781008498));
        }
        if (!_Init._IsEmpty(GetCompany.AlertTxt) && !_IsLocal())
        {
            strHtml.Append(c.av(-781124310));
            strHtml.Append(GetCompany.AlertTxt);
            strHtml.Append(c.av(-781008498));
        }

        // The license block is wrapped in a try whose catch is empty. Any exception in building
        // it, apart from what Response.Redirect itself raises, just leaves the block out.
        bool GetAllow_Disk_Config = _IsAllow2(GetUser.Team, GetUser.Role, InitPower.PowerType.System_Config_Global.ToString(), OperationType._Manage);
        if (GetAllow_Disk_Config)
        {
            try
            {
                if (!_IsLocal())
                {
                    // The trial window applies only when not local and no RegisterCode is set.
                    // Days since BeginTime above 31, or a BeginTime that will not parse, cause a
                    // redirect. Otherwise the remaining days are shown.
                    if (_Init._IsEmpty(GetCompany.RegisterCode))
                    {
                        bool Flag31 = false;
                        double DiffTime31 = 0;
                        try
                        {
                            TimeSpan tsa = DateTime.Now - DateTime.Parse(GetCompany.BeginTime);
                            if (tsa.TotalDays > 31)
                            {
                                Flag31 = true;
                            }
                            else
                            {
                                // DiffTime31 holds the fractional days left. With BeginTime 10.5
                                // days ago it is 20.5, and the (int) cast below shows 20.
                                DiffTime31 = (31 - tsa.TotalDays);
                            }
                        }
                        catch
                        {
                            Flag31 = true;
                        }
                        if (Flag31)
                        {
                            Response.Redirect(c.av(-781123792));
                        }
                        else
                        {
                            strHtml.Append(c.av(-781124310));
                            strHtml.Append(c.av(-781124189));
                            if (_Init._IsEmpty(GetCompany.RegisterCode))
                            {
                                strHtml.Append(c.av(-781123810) + (int)DiffTime31 + c.av(-781125597));
                                strHtml.Append(c.av(-781125400));
                            }
                            // The purchase link text is built from SysInfo.Link and c.av suffixes.
                            strHtml.Append(c.av(-781125487) + Will.Info.SysInfo.Link + c.av(-781125250));
                            strHtml.Append(c.av(-781008498));
                            strHtml.Append(c.av(-781008498));
                        }
                    }
                }
                else
                {
                    // When _IsLocal is true there is no trial limit. With no RegisterCode, an
                    // empty SoftNum shows text and two links based on SysInfo.Link. A set SoftNum
                    // shows the _GetMesIcon(true) output with a c.av suffix.
                    strHtml.Append(c.av(-781124310));
                    strHtml.Append(c.av(-781124189));
                    if (_Init._IsEmpty(GetCompany.RegisterCode))
                    {
                        if (_Init._IsEmpty(GetCompany.SoftNum))
                        {
                            strHtml.Append(c.av(-781125357));
                            strHtml.Append(c.av(-781125170));
                            strHtml.Append(c.av(-781125487) + Will.Info.SysInfo.Link + c.av(-781125005));
                            strHtml.Append(c.av(-781125487) + Will.Info.SysInfo.Link + c.av(-781124886));
                        }
                        else
                        {
                            strHtml.Append(c.av(-781124977));
                            string StrMesIcon = _GetMesIcon(true);

                            StrMesIcon = StrMesIcon + c.av(-781124744);
                            strHtml.Append(c.av(-781124629) + StrMesIcon + c.av(-781124656));
                        }
                    }
                    strHtml.Append(c.av(-781008498));
                    strHtml.Append(c.av(-781008498));
                }
            }
            catch { }
        }
        strHtml.Append(c.av(-780947793));

        strHtml.Append(c.av(-781008498));

        // The finished markup is the body argument. The page title is the language string for
        // c.av(-781000581), the head and foot come from the shared page helpers, and the whole
        // page is sent with one Response.Write.
        Response.Write(_GetPageHtml(_GetPageInit(InitLanguage._GetLan(c.av(-781000581))), _GetPageHead(_GetPageRelativePath()), strHtml.ToString(), _GetPageFoot(string.Empty), string.Empty, string.Empty));
    }
    #endregion
}
