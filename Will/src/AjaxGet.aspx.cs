/*
 * Handles one AJAX request by picking a handler from a posted controller value, building an HTML
 * listing with Will.List or a short message, and writing a ReParas object back as JSON. Page_Load
 * first loads the current user by cookie ID. Each handler then checks _IsAllow2 for its power
 * type, reads paging, sort and search fields from the form, fetches a count and one page of rows,
 * and assembles the list's header links, row template and button bar. The server-disk handler also
 * keeps the requested folder inside a configured root with IsInFolder, saves the browsing state on
 * the user record and returns a script in Js. The remote handler instead calls a web service
 * through the WILL_UWS alias, using the two header values held in _WebServiceAjaxAuth.
 */
using WILL_UWS = Will_NoIIS_Controler.WILL_UWS;
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using Newtonsoft.Json;
using System.Text;
using static Will.Module;
using Will;
public partial class Admin_Action_AjaxGet : InitPage
{
    /// <summary>
    /// Two header values for the web-service call: index 0 becomes WillHeader.Username and index 1
    /// becomes WillHeader.Password in the remote handler, so the array must keep at least these two
    /// entries in this order. The initializer sets them on every new page instance, and nothing in
    /// this page changes them afterward.
    /// </summary>
    private string[] _WebServiceAjaxAuth = { StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_4, StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_5 };
    /// <summary>
    /// Shape of every reply: at the end of Page_Load, Newtonsoft serializes an instance of this
    /// class into an object with the properties Result, Text and Js. Each handler sets all three.
    /// When the controller value matches no handler, none is assigned, and the serializer writes
    /// each of them as null.
    /// </summary>
    public class ReParas
    {
        /// <summary>
        /// Every handler in Page_Load sets Result to the same constant, _cs_9. This covers
        /// listings, refusals, the empty remote result and the web-service error path, so callers
        /// tell the outcomes apart by Text and Js.
        /// </summary>
        public string Result
        {
            get
            {
                return this._Result;
            }
            set
            {
                this._Result = value;
            }
        }
        /// <summary>
        /// Holds rendered HTML. For a listing this is the output of List._GetList. For a refusal it
        /// is the message block built from _GetMesIcon and the language text _cs_84. The remote
        /// handler puts either the fixed _cs_217 or _cs_348 text here.
        /// </summary>
        public string Text
        {
            get
            {
                return this._Text;
            }
            set
            {
                this._Text = value;
            }
        }
        /// <summary>
        /// Script text for the caller. Only the server-disk listing fills it, wrapping the
        /// JavaScript-encoded folder path between _cs_98 and _cs_99. All other handlers and every
        /// refusal set it to an empty string.
        /// </summary>
        public string Js
        {
            get
            {
                return this._Js;
            }
            set
            {
                this._Js = value;
            }
        }
        /// <summary>
        /// Plain backing fields for the three properties; no accessor trims, checks or defaults the
        /// values.
        /// </summary>
        private string _Result;
        private string _Text;
        private string _Js;
    }
	/// <summary>
	/// Does nothing itself. The _WebServiceAjaxAuth initializer runs as part of construction, and
	/// all request work starts in Page_Load.
	/// </summary>
	public Admin_Action_AjaxGet()
    {
    }
    /// <summary>A request value as text of a script string inside an HTML attribute.</summary>
    private static string EncodeForScriptAttribute(string Value)
    {
        // The order of the two encodings matters. JavaScriptStringEncode first escapes quotes and
        // backslashes so the value stays inside a script string. HtmlAttributeEncode then escapes
        // what would end the surrounding HTML attribute. The browser removes the attribute
        // encoding before running the script, so the script sees only the JavaScript escapes.
        // Worked through: a"b becomes a\"b after the first call and a\&quot;b after the second.
        return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Value));
    }
    /// <summary>Whether the full path is the folder (a site path) or lies under it, case ignored.</summary>
    private bool IsInFolder(string FullPath, string Folder)
    {
        // Maps the site-relative folder to a physical path with _GetFileLocalPath, resolves it
        // with GetFullPath, and strips trailing slashes and backslashes. A folder given with or
        // without a final slash therefore compares the same.
        string folder = Path.GetFullPath(this._Init._GetFileLocalPath(Folder)).TrimEnd('\\', '/');
        // Two ways to match: exact equality with the folder, or a prefix that ends in a directory
        // separator. The separator keeps sibling folders that share a name prefix apart. With
        // folder root\files, root\files\a matches but root\files2 does not. Both tests ignore
        // case. FullPath should already come from GetFullPath, because this method does not
        // resolve ".." segments in it.
        return FullPath.TrimEnd('\\', '/').Equals(folder, StringComparison.OrdinalIgnoreCase)
            || FullPath.StartsWith(folder + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
    }
    /// <summary>
    /// Reads the controller field and lowercases it, then compares it against one StringE constant
    /// per else-if branch, so at most one handler runs per request. The user record, Company and
    /// kind are read once here and shared by the handlers. kind becomes empty when its form field
    /// is empty. Whatever a handler leaves in rps is serialized and written once at the end.
    /// </summary>
    public void Page_Load(object sender, System.EventArgs e)
    {
        //请求的接口
        string FormController = this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_6).ToLower();
        //实例化返回的参数
        ReParas rps = new ReParas();
        //公司信息
        Will.InitCompany.CompanyStruct Company = Will.InitCompany.Company;
        //加密
        new InitEncrypt();
        //当前用户信息
        Will.User.UserStruct user = this._User._GetUser(this._Init.SysDomain, this._GetCookieID());
        //新建字符串
        StringBuilder sb = new StringBuilder();
        //多条记录
        string kind = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_1)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_1);
        #region 服务器盘
        //服务器盘
        if (FormController == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_7)
        {
            //是否有权限
            bool isPower = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Disk_Share.ToString(), Will.OperationType.Query);
            //当前目录
            string diskpath = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_10)) ?
            (this._Init._IsEmpty(user.DiskParent) ? ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_0] + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_2 : user.DiskParent) : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_10);
            //当前目录须在服务器盘内
            string diskfull = Path.GetFullPath(this._Init._GetFileLocalPath(diskpath));
            // Containment is tested on the resolved full path, not on the raw request string. A
            // diskpath whose ".." segments resolve outside the configured root therefore loses
            // permission here, whatever _IsAllow2 returned. That rule applies to every user,
            // including the admin.
            if (!IsInFolder(diskfull, ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_0]))
                isPower = false;
            //如果非管理员，判断当前目录
            else if (user.Passport.ToLower() != Company.AdminUser.ToLower() && diskpath.ToLower().IndexOf(ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_0].ToLower() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_8) != -1)
            {
                // Reached only for a non-admin whose raw diskpath, lowercased, contains the root
                // followed by _cs_8. The user's own folder is that prefix plus the lowercased
                // passport. Permission now depends only on whether the resolved path lies in that
                // folder. A user without Query permission is still admitted to their own folder,
                // and anyone is refused other folders under the prefix.
                string fullpath = ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_0].ToLower() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_8 + user.Passport.ToLower();
                // IsInFolder compares ignoring case, so building this prefix from lowercased
                // pieces still matches a folder whose name on disk is mixed case.
                if (IsInFolder(diskfull, fullpath))
                    isPower = true;
                else
                    isPower = false;
            }
            // Everything in this block runs only when the folder checks passed. On refusal, no
            // user setting is saved and no directory is created; only the message below is
            // returned.
            if (isPower == true)
            {
                // One List object collects data, paging settings, header links, row template and
                // buttons. Its _GetList call at the end of this block turns them into the HTML
                // sent in Text.
                List list = new List();
                //每页记录数
                string listtype = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13)) ?
                (this._Init._IsEmpty(user.DiskListType) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_19 : user.DiskListType.ToString()) : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13);
                // Sixteen is also the value kept when listtype matches neither Lay nor List. Lay
                // gives 16 and List gives 32. Both sides are lowercased for the comparison, so
                // LIST and list both select 32 rows per page.
                int pagesize = 16;
                if (listtype.ToLower() == ListType.Lay.ToString().ToLower())
                    pagesize = 16;
                else if (listtype.ToLower() == ListType.List.ToString().ToLower())
                    pagesize = 32;
                //当前页码
                int pageindex = int.Parse(this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14));
                //排序字段
                string pk = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_66 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15);
                //是否升序
                bool ascending = (this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16)) == false && this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16).ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_11) ? false : true;
                //搜索文件名
                string key = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18);
                // A key equal to _cs_20 after uppercasing counts as no search. It filters nothing,
                // and it is saved to the user record as an empty string.
                if (key.ToUpper() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_20)
                    key = string.Empty;
                // Builds the DataView filter. The regex wraps each [, ], * and % in brackets,
                // which DataColumn expression syntax reads as literal characters in a LIKE
                // pattern. Single quotes are doubled for the string literal, so a*b becomes a[*]b
                // and it's becomes it''s. Bracketing runs before quote doubling. An empty key
                // gives an empty filter, which a DataView treats as no filter.
                string keytext = this._Init._IsEmpty(key) ? string.Empty : (StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_21 + System.Text.RegularExpressions.Regex.Replace(key, @"[\[\]*%]", "[$0]").Replace("'", "''") + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_22);
                //更新cookies
                this._User._UpdateUser(this._Init.SysDomain, this._GetCookieID(), StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_23, diskpath);
                // With the folder write just above, these calls save list type, page, sort column,
                // order and search on the user record keyed by the cookie ID. Folder and list type
                // feed later requests: with empty form fields, diskpath falls back to
                // user.DiskParent and listtype to user.DiskListType. The writes happen before the
                // directory is created and read, so they stay saved if a later step throws.
                this._User._UpdateUser(this._Init.SysDomain, this._GetCookieID(), StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_25, listtype);
                // The page is saved as the parsed number, so a posted 03 is stored as 3. A
                // non-numeric page has already thrown from int.Parse before any of these writes,
                // and nothing in this handler catches it.
                this._User._UpdateUser(this._Init.SysDomain, this._GetCookieID(), StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_26, pageindex.ToString());
                this._User._UpdateUser(this._Init.SysDomain, this._GetCookieID(), StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_27, pk);
                // The order is saved as bool.ToString output, True or False, not as the raw form
                // value.
                this._User._UpdateUser(this._Init.SysDomain, this._GetCookieID(), StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_28, ascending.ToString());
                // The search is saved after the _cs_20 check, so that special value is stored as
                // empty and later requests see no search.
                this._User._UpdateUser(this._Init.SysDomain, this._GetCookieID(), StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_29, key);

                //判断是否存在此目录
                if (Directory.Exists(this._Init._GetFileLocalPath(diskpath)) == false)
                    Directory.CreateDirectory(this._Init._GetFileLocalPath(diskpath));

                //计算总记录
                DataSet dsCount = this._GetSiteDisk(diskpath);
                // The count comes from the whole unpaged folder listing. Its default view is
                // filtered with keytext, and Count gives the number of matching rows. For example,
                // 40 matching files with 16 per page become DataCount 40 for three pages. The same
                // DataSet and filter then go to _GetFileSource, which returns only the requested
                // page.
                DataView dvCount = dsCount.Tables[0].DefaultView;
                dvCount.RowFilter = keytext;
                int datacount = dvCount.Count;
                //获取求出来的结果
                DataSet ds = this._Init._GetFileSource(dsCount, pagesize, pageindex, pk, keytext, ascending);
                // ListID reuses _cs_10, the same constant used as the form field name for the
                // current folder.
                list.ListID = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_10;
                list.PageName = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_30;
                list.DataSource = ds;
                if (listtype.ToLower() == ListType.Lay.ToString().ToLower())
                {
                    list.ListType = ListType.Lay;
                    // Cut length follows the layout: 52 in Lay mode and 10 in List mode. A
                    // listtype matching neither sets neither ListType nor CutLength here, and
                    // leaves pagesize at 16.
                    list.CutLength = 52;
                }
                else if (listtype.ToLower() == ListType.List.ToString().ToLower())
                {
                    list.ListType = ListType.List;
                    list.CutLength = 10;
                }
                // Paging uses the default position and numbered links, with an input box.
                list.PagingPosType = PagingPosType.Default;
                list.PagingType = PagingType.Number; ;
                // The disk list is the only listing here that sets HasPagingType true; every other
                // list handler sets it false.
                list.HasPagingInput = true;
                list.HasPagingType = true;
                // Every local list handler takes ListLanguage from the same language key, _cs_34.
                list.ListLanguage = InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_34);
                list.PagingBarCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_35;
                list.PagingCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_36;
                // Only the disk list sets PagingInputCss. The other lists set only the bar, paging
                // and info classes.
                list.PagingInputCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_37;
                list.InfoCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_38;
                // DataCount, PageIndex and PageSize must describe the same request that produced
                // ds. Here datacount is the filtered total from dvCount, not the number of rows in
                // the page.
                list.DataCount = datacount;
                list.PageIndex = pageindex;
                list.PageSize = pagesize;
                list.PrimaryKey = pk;
                // Ascending is handed over as text, True or False, rather than as a bool. Every
                // list handler does the same.
                list.Ascending = ascending.ToString();
                // Search is an ArrayList. The disk list holds one entry, the search key; the other
                // local lists hold three, in the order key, key0, key1.
                ArrayList akey = new ArrayList();
                akey.Add(key);
                list.Search = akey;
                // ImageType and ImageTempPath come from application settings keyed by _cs_19 and
                // _cs_31. ImagePath is the current folder as requested or stored, not the resolved
                // full path.
                list.ImageType = ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_19];
                list.ImagePath = diskpath;
                list.ImageTempPath = ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_31];
                // Maps keys to skin icon URLs, and several keys share an icon: ftp and foler share
                // _cs_43, word and docx share _cs_46, xlsx and _cs_48 share _cs_234, and txt plus
                // four StringE keys share _cs_50. A Hashtable created this way compares keys
                // case-sensitively, so lookups must use the exact case stored here.
                Hashtable imageext = new Hashtable();
                imageext[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_39] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_40);
                imageext[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_41] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_42);
                imageext["ftp"] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_43);
                imageext["foler"] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_43);
                imageext[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_44] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_45);
                imageext["word"] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_46);
                imageext["docx"] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_46);
                // excel and xlsx point at different skin images, _cs_233 and _cs_234.
                imageext["excel"] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_233);
                imageext["xlsx"] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_234);
                imageext[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_48] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_234);
                imageext[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_49] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_50);
                imageext["txt"] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_50);
                imageext[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_235] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_50);
                imageext[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_236] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_50);
                imageext[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_237] = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_50);
                // The finished table is handed to the list only after all entries are added.
                list.ImageExtPath = imageext;

                //ul
                if (list.ListType.ToString().ToLower() == ListType.Lay.ToString().ToLower())
                {
                    // sortPic shows the current order. It is placed only beside the header whose
                    // column constant equals the lowercased pk.
                    string sortPic = ascending ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_51 : StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_52;
                    // Builds four sortable headers, for columns _cs_238, _cs_61, _cs_63 and
                    // _cs_66. Each link carries listtype, the current page, the opposite of the
                    // current order and the search key. With ascending true the links carry False,
                    // so following the active header flips the order. listtype and key pass
                    // through EncodeForScriptAttribute; the page is an int and the flag is True or
                    // False. If pk matches none of the four columns, no indicator appears.
                    list.InfoHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_53 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_55 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_57) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_238 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_59 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_239 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_60) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_61 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_240 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_241 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_62) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_63 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_64 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_242 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_65) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_66 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_67;
                    // Lay mode uses one fixed row template, _cs_68.
                    list.ListHTML = new string[] { StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_68 };
                }
                else if (list.ListType.ToString().ToLower() == ListType.List.ToString().ToLower())
                {
                    string sortPic = ascending ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_51 : StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_52;
                    // Same four headers and link arguments as the Lay version. Only the opening,
                    // _cs_69, and the piece before the last header, _cs_243 instead of _cs_64,
                    // differ.
                    list.InfoHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_69 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_55 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_57) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_238 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_59 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_239 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_60) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_61 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_240 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_241 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_62) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_63 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_243 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_242 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_65) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_66 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_67;
                    // The List-mode row template embeds a number from _GetRandomNumFromDate with
                    // RandomLength.Five, so its text differs between requests.
                    list.ListHTML = new string[] { StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_70 + this._Init._GetRandomNumFromDate(RandomLength.Five) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_71 };
                }
                //目前位置
                string nowloca = string.Empty;
                // isFullPath marks the user's own folder tree. Further down it turns on the create
                // and delete buttons even without those permissions.
                bool isFullPath = false;
                // The location bar is decided by string tests on the raw diskpath, not by
                // IsInFolder. These tests run for every user who got this far, the admin included.
                if (diskpath.ToLower().IndexOf(ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_0].ToLower() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_8) != -1)
                {
                    string fullpath = ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_0].ToLower() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_8 + user.Passport.ToLower();
                    // True when diskpath equals the personal folder, or contains it followed by
                    // _cs_3. Requiring _cs_3 keeps a sibling folder whose name merely begins with
                    // the passport from counting. Both sides are lowercased.
                    if (diskpath.ToLower() == fullpath.ToLower() || (diskpath.ToLower() != fullpath.ToLower() && diskpath.ToLower().IndexOf(fullpath.ToLower() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_3) != -1))
                        isFullPath = true;
                    // Inside the personal area, the location link is added when the text left
                    // after removing the personal prefix still contains _cs_3, or when the user is
                    // the admin. Outside that area, the else branch applies the same test after
                    // removing the root plus _cs_3.
                    if (diskpath.ToLower().Replace(ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_0].ToLower() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_8 + user.Passport.ToLower(), string.Empty).IndexOf(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_3) != -1 || user.Passport.ToLower() == Company.AdminUser.ToLower())
                        nowloca = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_72 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_244) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_74) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_75;
                }
                else if (diskpath.ToLower().Replace(ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_0].ToLower() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_3, string.Empty).IndexOf(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_3) != -1)
                    nowloca = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_72 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_244) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_74) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_75;
                //处理按钮
                bool isUpload = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Disk_Share.ToString(), OperationType.Upload);
                // Upload, Create and Delete are checked on the same power type as the Query check.
                // isFullPath widens Create and Delete, but not Upload.
                bool isCreate = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Disk_Share.ToString(), OperationType.Create);
                bool isDelete = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Disk_Share.ToString(), OperationType.Delete);
                // The bar starts with the location block and grows only by appending. Each button
                // is always emitted. A refused one repeats its markup followed by _cs_83, the
                // language text _cs_84 (also used in the no-permission message) and a different
                // closing constant.
                list.ControlHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_78 + nowloca + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_79;
                if (isUpload)
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_80 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_245) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_246) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_81;
                }
                else
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_80 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_245) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_246) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_83 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_85;

                }
                // Inside the user's own folder tree, the create button is active even without
                // Create permission.
                if (isCreate || isFullPath)
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_86 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_247) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_248) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_87;
                }
                else
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_86 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_247) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_248) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_83 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_249;
                }
                // As with create, the personal folder makes the delete button active regardless of
                // Delete permission.
                if (isDelete || isFullPath)
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_89 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_250) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_251) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_90;
                }
                else
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_89 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_250) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_251) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_83 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_252;
                }
                //特殊环境
                if (user.Passport.ToLower() == Company.AdminUser.ToLower())
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_95;
                // _cs_97 closes the button bar. Each local list handler appends it, and only the
                // user list adds more after it.
                list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_97;
                // Text is rendered here, after every property and HTML piece has been set.
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = list._GetList();
                // Js carries the current folder, escaped with JavaScriptStringEncode so quotes and
                // backslashes in the path stay inside the script string between _cs_98 and _cs_99.
                // The value is diskpath as requested or stored, not the resolved full path.
                rps.Js = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_98+HttpUtility.JavaScriptStringEncode(diskpath)+StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_99;
            }
            else
            {
                //没有权限啊啊啊啊
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                // Refusal returns a block made of _cs_100, the icon from _GetMesIcon(false) and
                // the language text _cs_84. Js is emptied, so nothing runs on the caller side.
                rps.Text = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_100 + this._GetMesIcon(false) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_253 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_101;
                rps.Js = string.Empty;
            }
        }
        #endregion 服务器盘
        #region 用户
        else if (FormController == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_102)
        {
            //是否有权限
            bool isPower = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Member.ToString(), Will.OperationType.Query);
            //如果有权限
            if (isPower)
            {
                //实例化List对象
                Will.List list = new List();
                //每页记录数
                string listtype = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13)) ?
                (this._Init._IsEmpty(user.DiskListType) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_103 : user.DiskListType.ToString()) : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13);
                // The user list always shows 16 per page. listtype is still read, defaulting to
                // _cs_103 rather than the disk list's _cs_19, but it only travels in the header
                // links.
                int pagesize = 16;
                //当前页码
                int pageindex = int.Parse(this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14));
                //排序字段
                string pk = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_104 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15);
                //是否升序
                bool ascending = (this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16)) == false && this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16).ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_11) ? false : true;
                //搜索文件名
                string key = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18);
                // key0 and key1 come from two further form fields and are empty when missing.
                // Together with key they filter both the count query and the page query.
                string key0 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47);
                string key1 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17);
                // The count arrives as a one-row DataSet whose column _cs_105 is parsed with
                // int.Parse. An empty table makes Rows[0] throw, and a non-numeric value makes the
                // parse throw; neither is caught in this handler.
                DataSet dsCount = this._GetAllUserCount(key, key0, key1);
                int datacount = int.Parse(dsCount.Tables[0].Rows[0][StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_105].ToString());
                // The page query receives the total along with size, page, sort column, order and
                // the same three filters. Changing the filters in one call but not the other would
                // make DataCount disagree with the rows.
                DataSet ds = this._GetAllUser(pagesize, pageindex, datacount, pk, ascending, key, key0, key1);
                list.ListID = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_254;
                list.PageName = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_255;
                list.DataSource = ds;
                // Layout is fixed to Lay with a cut length of 20; the request listtype does not
                // change it.
                list.ListType = ListType.Lay;
                list.CutLength = 20;
                list.PagingPosType = PagingPosType.Default;
                list.PagingType = PagingType.Number; ;
                list.HasPagingInput = true;
                list.HasPagingType = false;
                // SelectKey is _cs_256, which is also the column of the first sortable header.
                // AuditPos 6 is set by the user, feedback, article, product, parameter and remote
                // lists, but not by the define or receive lists.
                list.SelectKey = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_256;
                list.AuditPos = 6;
                list.ListLanguage = InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_34);
                list.PagingBarCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_35;
                list.PagingCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_36;
                list.InfoCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_38;
                list.DataCount = datacount;
                list.PageIndex = pageindex;
                list.PageSize = pagesize;
                list.PrimaryKey = pk;
                list.Ascending = ascending.ToString();
                // Search holds the three filters in the fixed order key, key0, key1, matching the
                // argument order of the queries.
                ArrayList akey = new ArrayList();
                akey.Add(key);
                akey.Add(key0);
                akey.Add(key1);
                list.Search = akey;
                //ul
                if (list.ListType.ToString().ToLower() == ListType.Lay.ToString().ToLower())
                {
                    string sortPic = ascending ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_51 : StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_52;
                    // Each header link here carries seven arguments: listtype, page, the flipped
                    // order flag, key, key0, key1 and kind. The four sortable columns are _cs_256,
                    // _cs_109, _cs_111 and the default _cs_104. As in the disk list, the indicator
                    // appears only beside the column equal to the lowercased pk.
                    list.InfoHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_106 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_257 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_107) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_256 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_243 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_258 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_108) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_109 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_64 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_259 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_110) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_111 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_59 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_260 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_112) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_113 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_261 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_262 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_263) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_104 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_67;
                    // Fixed row template _cs_114; the request values appear only in the header.
                    list.ListHTML = new string[] { StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_114 };
                }
                #region 处理按钮
                //处理按钮
                bool isCopy = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Member.ToString(), Will.OperationType.Copy);
                bool isUpdate = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Member.ToString(), Will.OperationType.Update);
                bool isAudit = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Member.ToString(), Will.OperationType.Audit);
                bool isDelete = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Member.ToString(), Will.OperationType.Delete);
                //刷新
                list.ControlHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_115 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_116) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_117) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_118 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_124).Replace(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_264, StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_122 + this._Init.SysRelativePath + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_123).Replace(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_265, StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_58) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_125;
                // Update decides the edit button; a refused one ends with _cs_252, the same
                // closing the disk list uses for a refused delete.
                if (isUpdate)
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_126 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_127) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_266) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_128;
                }
                else
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_126 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_127) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_266) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_83 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_252;
                }
                // Audit controls two buttons at once, both using language text _cs_268. Refusal
                // emits both in their refused forms, ending with _cs_271 and _cs_273.
                if (isAudit)
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_129 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_267) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_268) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_130;
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_269 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_268) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_270;
                }
                else
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_129 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_267) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_268) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_83 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_271;
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_272 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_268) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_83 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_273;
                }
                // A refused copy button ends with _cs_249, the same closing used for several
                // refused buttons in other lists.
                if (isCopy)
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_132 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_274) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_275) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_133;
                }
                else
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_132 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_274) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_275) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_83 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_249;
                }
                if (isDelete)
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_276 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_277) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_278) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_279;
                }
                else
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_276 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_277) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_73 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_278) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_83 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_280;
                }
                // The bar is closed here, before the role menu, so the menu is appended after the
                // closed bar.
                list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_97;
                #endregion
                //设置属性菜单
                if (isAudit)
                {
                    // Role menu for users with Audit. It walks the role tree two levels deep,
                    // roots and then their direct children, and emits one entry per child. Roots
                    // get no entry, and deeper levels are ignored.
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_135;
                    //生成角色目录
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_138;
                    // _GetTree returns a Hashtable keyed by node index. The roots list supplies
                    // the starting keys, and each child index is looked up in the same table.
                    Hashtable tree0 = Tree._GetTree(TreeType.Role);
                    foreach (string index0 in Tree._GetTreeRoot(TreeType.Role))
                    {
                        Tree.TreeStruct st0 = ((Tree.TreeStruct)tree0[index0]);
                        // Roots with a null Child list add nothing to the menu.
                        if (st0.Child != null)
                        {
                            foreach (string index1 in st0.Child)
                            {
                                Tree.TreeStruct st1 = ((Tree.TreeStruct)tree0[index1]);
                                // A child whose lowercased Name equals _cs_139 is left out of the
                                // menu.
                                if (st1.Name.ToLower() != StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_139)
                                {
                                    // The child whose Href equals key0, ignoring case, is the
                                    // current filter. It is emitted as _cs_140, its name and
                                    // _cs_141. Every other child becomes an entry carrying its
                                    // Href twice and then its name.
                                    if (key0.ToLower() == st1.Href.ToLower())
                                        list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_140 + st1.Name + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_141;
                                    else
                                        list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_142 + st1.Href + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_56 + st1.Href + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_143 + st1.Name + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_144;
                                }
                            }
                        }
                    }
                    // Closes the menu opened by _cs_135 and _cs_138.
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_101;

                }
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = list._GetList();
                rps.Js = string.Empty ;
            }
            else
            {
                //没有权限啊啊啊啊
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                // Same refusal block as the other handlers, with Js empty.
                rps.Text = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_100 + this._GetMesIcon(false) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_253 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_101;
                rps.Js = string.Empty;
            }
        }
        #endregion 用户
        #region 留言
        else if (FormController == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_145)
        {
            //是否有权限
            bool isPower = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_SEO_Feedback.ToString(), Will.OperationType.Query);
            //如果有权限
            if (isPower)
            {
                //实例化List对象
                Will.List list = new List();
                //每页记录数
                string listtype = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13)) ?
                (this._Init._IsEmpty(user.DiskListType) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_103 : user.DiskListType.ToString()) : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13);
                // Sixteen per page, as in the user list; listtype only travels in the header
                // links.
                int pagesize = 16;
                //当前页码
                int pageindex = int.Parse(this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14));
                //排序字段
                string pk = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_104 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15);
                //是否升序
                bool ascending = (this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16)) == false && this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16).ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_11) ? false : true;
                //搜索文件名
                string key = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18);
                string key0 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47);
                string key1 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17);
                // The count and page queries get the same key, key0 and key1. The count parsed
                // from column _cs_105 becomes the total handed to the page query.
                DataSet dsCount = this._GetAllFeedbackCount(key,key0,key1);
                int datacount = int.Parse(dsCount.Tables[0].Rows[0][StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_105].ToString());
                DataSet ds = this._GetAllFeedback(pagesize, pageindex, datacount, pk, ascending, key,key0,key1);
                list.ListID = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_146;
                list.PageName = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_147;
                list.DataSource = ds;
                list.ListType = ListType.Lay;
                list.CutLength = 20;
                list.PagingPosType = PagingPosType.Default;
                list.PagingType = PagingType.Number; ;
                list.HasPagingInput = true;
                list.HasPagingType = false;
                // SelectKey is _cs_238, which is also the first sortable column here and the first
                // disk column.
                list.SelectKey = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_238;
                list.AuditPos = 6;
                list.ListLanguage = InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_34);
                list.PagingBarCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_35;
                list.PagingCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_36;
                list.InfoCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_38;
                list.DataCount = datacount;
                list.PageIndex = pageindex;
                list.PageSize = pagesize;
                list.PrimaryKey = pk;
                list.Ascending = ascending.ToString();
                ArrayList akey = new ArrayList();
                akey.Add(key);
                akey.Add(key0);
                akey.Add(key1);
                list.Search = akey;
                //ul
                if (list.ListType.ToString().ToLower() == ListType.Lay.ToString().ToLower())
                {
                    string sortPic = ascending ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_51 : StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_52;
                    // Three sortable headers: _cs_238, _cs_149 and the default _cs_104. Link
                    // arguments follow the seven-value order of the user list. Unlike the user and
                    // disk headers, this header makes no InitLanguage lookup.
                    list.InfoHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_148 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_55 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_281 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_238 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_282 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_283 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_284 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_149 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_243 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_285 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_286 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_150 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_64 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_262 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_287 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_104 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_152;
                    // Fixed row template _cs_288.
                    list.ListHTML = new string[] { StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_288 };
                }
                #region 处理按钮
                //处理按钮
                bool isCopy = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_SEO_Feedback.ToString(), Will.OperationType.Copy);
                // The Delete permission decides the delete button; a refused one is built from
                // _cs_289, the language text _cs_84 and _cs_280.
                bool isDelete = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_SEO_Feedback.ToString(), Will.OperationType.Delete);
                //刷新
                list.ControlHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_153;
                // An allowed delete appends the fixed _cs_154.
                if (isDelete)
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_154;
                else
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_289 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_280;
                //特殊环境
                if (user.Passport.ToLower() == Company.AdminUser.ToLower())
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_157;
                // Closes the bar; nothing follows it in this list.
                list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_97;
                #endregion
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = list._GetList();
                rps.Js = string.Empty;
            }
            else
            {
                //没有权限啊啊啊啊
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_100 + this._GetMesIcon(false) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_253 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_101;
                rps.Js = string.Empty;
            }
        }
        #endregion  

        #region 留言栏目
        else if (FormController == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_159)
        {
            //是否有权限
            bool isPower = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_WebPage_Box.ToString(), Will.OperationType.Query);
            //如果有权限
            if (isPower)
            {
                //实例化List对象
                Will.List list = new List();
                //每页记录数
                string listtype = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13)) ?
                (this._Init._IsEmpty(user.DiskListType) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_103 : user.DiskListType.ToString()) : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13);
                // Sixteen per page; the layout below is fixed to Lay.
                int pagesize = 16;
                //当前页码
                int pageindex = int.Parse(this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14));
                //排序字段
                string pk = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_104 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15);
                //是否升序
                bool ascending = (this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16)) == false && this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16).ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_11) ? false : true;
                //搜索文件名
                string key = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18);
                string key0 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47);
                string key1 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17);
                // The define list counts and pages with its own pair of queries, using the same
                // three filters in both.
                DataSet dsCount = this._GetAllFeedbackDefineCount(key, key0, key1);
                int datacount = int.Parse(dsCount.Tables[0].Rows[0][StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_105].ToString());
                DataSet ds = this._GetAllFeedbackDefine(pagesize, pageindex, datacount, pk, ascending, key, key0, key1);
                list.ListID = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_160;
                list.PageName = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_161;
                list.DataSource = ds;
                list.ListType = ListType.Lay;
                list.CutLength = 20;
                list.PagingPosType = PagingPosType.Default;
                list.PagingType = PagingType.Number; ;
                list.HasPagingInput = true;
                list.HasPagingType = false;
                // SelectKey _cs_162 is shared with the receive, article, product and parameter
                // lists. No AuditPos is set for this list.
                list.SelectKey = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_162;
                list.ListLanguage = InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_34);
                list.PagingBarCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_35;
                list.PagingCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_36;
                list.InfoCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_38;
                list.DataCount = datacount;
                list.PageIndex = pageindex;
                list.PageSize = pagesize;
                list.PrimaryKey = pk;
                list.Ascending = ascending.ToString();
                ArrayList akey = new ArrayList();
                akey.Add(key);
                akey.Add(key0);
                akey.Add(key1);
                list.Search = akey;
                //ul
                if (list.ListType.ToString().ToLower() == ListType.Lay.ToString().ToLower())
                {
                    string sortPic = ascending ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_51 : StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_52;
                    // Three sortable headers: _cs_292, _cs_164 and the default _cs_104. Each link
                    // carries the same seven values as the other lists.
                    list.InfoHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_163 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_290 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_291 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_292 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_243 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_293 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_294 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_164 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_64 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_262 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_295 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_104 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_152;
                    // Fixed row template _cs_296.
                    list.ListHTML = new string[] { StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_296 };
                }
                #region 处理按钮
                //处理按钮
                bool isAllow = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_WebPage_Box.ToString(), Will.OperationType.Query);
                //刷新
                list.ControlHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_153;
                //添加
                if (isAllow)
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_166;
                else
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_167 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_168;
                //修改
                if (isAllow)
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_169;
                else
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_170 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_171;
                //删除
                if (isAllow)
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_172;
                else
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_173 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_174;
                // Add, edit and delete above all follow one flag, isAllow. It is computed with
                // OperationType.Query on System_WebPage_Box, the same call as isPower. The bar
                // then closes with _cs_97 and has no admin block.
                list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_97;
                #endregion
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = list._GetList();
                rps.Js = string.Empty;
            }
            else
            {
                //没有权限啊啊啊啊
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_100 + this._GetMesIcon(false) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_253 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_101;
                rps.Js = string.Empty;
            }
        }
        #endregion  

        #region 留言接收表
        else if (FormController == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_175)
        {
            //是否有权限
            bool isPower = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_SEO_Feedback.ToString(), Will.OperationType.Query);
            //如果有权限
            if (isPower)
            {
                //实例化List对象
                Will.List list = new List();
                //每页记录数
                string listtype = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13)) ?
                (this._Init._IsEmpty(user.DiskListType) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_103 : user.DiskListType.ToString()) : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13);
                // Sixteen per page.
                int pagesize = 16;
                //当前页码
                int pageindex = int.Parse(this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14));
                //排序字段
                string pk = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_104 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15);
                //是否升序
                bool ascending = (this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16)) == false && this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16).ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_11) ? false : true;
                //搜索文件名
                string key = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18);
                string key0 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47);
                string key1 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17);
                // The receive list filters by key, key0 and kind. key1 is read but only reaches
                // Search, not either query.
                DataSet dsCount = this._GetAllFeedback2Count(key, key0, kind);
                int datacount = int.Parse(dsCount.Tables[0].Rows[0][StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_105].ToString());
                DataSet ds = this._GetAllFeedback2(pagesize, pageindex, datacount, pk, ascending, key, key0, kind);
                list.ListID = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_176;
                list.PageName = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_177;
                list.DataSource = ds;
                list.ListType = ListType.Lay;
                list.CutLength = 20;
                list.PagingPosType = PagingPosType.Default;
                list.PagingType = PagingType.Number; ;
                list.HasPagingInput = true;
                list.HasPagingType = false;
                // Shares SelectKey _cs_162 with the define list; no AuditPos is set here either.
                list.SelectKey = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_162;
                list.ListLanguage = InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_34);
                list.PagingBarCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_35;
                list.PagingCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_36;
                list.InfoCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_38;
                list.DataCount = datacount;
                list.PageIndex = pageindex;
                list.PageSize = pagesize;
                list.PrimaryKey = pk;
                list.Ascending = ascending.ToString();
                ArrayList akey = new ArrayList();
                akey.Add(key);
                akey.Add(key0);
                akey.Add(key1);
                list.Search = akey;
                // Kind is set from the kind form value, as in the article, product and parameter
                // lists.
                list.Kind = kind;
                //ul
                if (list.ListType.ToString().ToLower() == ListType.Lay.ToString().ToLower())
                {
                    // Header and row template are fixed constants. No sort links or request values
                    // are embedded, so the sort order can only come from the form fields.
                    list.InfoHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_178;
                    list.ListHTML = new string[] { StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_297 };
                }
                #region 处理按钮
                //处理按钮
                bool isListen = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_SEO_Feedback.ToString(), Will.OperationType.Listen);
                // Listen and Delete decide the two buttons after the fixed refresh block _cs_153.
                bool isDelete = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_SEO_Feedback.ToString(), Will.OperationType.Delete);
                list.ControlHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_153;
                // An allowed listen button is the fixed _cs_180. A refused one uses _cs_298 with
                // _cs_84, ending in _cs_171.
                if (isListen)
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_180;
                else
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_298 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_171;
                //删除
                if (isDelete)
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_155;
                else
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_173 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_174;
                //特殊环境
                if (user.Passport.ToLower() == Company.AdminUser.ToLower())
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_157;
                // Closes the bar after the optional admin block.
                list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_97;
                #endregion
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = list._GetList();
                rps.Js = string.Empty;
            }
            else
            {
                //没有权限啊啊啊啊
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_100 + this._GetMesIcon(false) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_253 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_101;
                rps.Js = string.Empty;
            }
        }
        #endregion  

        #region 文章列表
        else if (FormController == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_181)
        {
            //是否有权限
            bool isPower = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Article.ToString(), Will.OperationType.Query);
            //如果有权限
            if (isPower)
            {
                //实例化List对象
                Will.List list = new List();
                //每页记录数
                string listtype = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13)) ?
                (this._Init._IsEmpty(user.DiskListType) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_103 : user.DiskListType.ToString()) : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13);
                // Twelve rows per page. pk defaults to _cs_66, the same default column as the disk
                // list.
                int pagesize = 12;
                //当前页码
                int pageindex = int.Parse(this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14));
                //排序字段
                string pk = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_66 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15);
                //是否升序
                bool ascending = (this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16)) == false && this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16).ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_11) ? false : true;
                //搜索文件名
                string key = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18);
                string key0 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47);
                string key1 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17);
                // kind is passed to both queries as a fourth filter after key, key0 and key1.
                DataSet dsCount = this._GetAllArticleCount(key, key0, key1,kind);
                int datacount = int.Parse(dsCount.Tables[0].Rows[0][StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_105].ToString());
                DataSet ds = this._GetAllArticle(pagesize, pageindex, datacount, pk, ascending, key, key0, key1, kind);
                list.ListID = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_182;
                list.PageName = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_183;
                list.DataSource = ds;
                list.ListType = ListType.Lay;
                list.CutLength = 20;
                list.PagingPosType = PagingPosType.Default;
                list.PagingType = PagingType.Number; ;
                list.HasPagingInput = true;
                list.HasPagingType = false;
                list.SelectKey = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_162;
                // AuditPos 6 as in the user and feedback lists.
                list.AuditPos = 6;
                list.ListLanguage = InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_34);
                list.PagingBarCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_35;
                list.PagingCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_36;
                list.InfoCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_38;
                list.DataCount = datacount;
                list.PageIndex = pageindex;
                list.PageSize = pagesize;
                list.PrimaryKey = pk;
                list.Ascending = ascending.ToString();
                ArrayList akey = new ArrayList();
                akey.Add(key);
                akey.Add(key0);
                akey.Add(key1);
                list.Search = akey;
                list.Kind = kind;
                //ul
                if (list.ListType.ToString().ToLower() == ListType.Lay.ToString().ToLower())
                {
                    string sortPic = ascending ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_51 : StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_52;
                    // Five sortable headers: _cs_185, _cs_186, _cs_307, _cs_104 and _cs_66, each
                    // link carrying the seven values. The indicator follows the lowercased pk as
                    // elsewhere.
                    list.InfoHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_184 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_299 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_300 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_185 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_301 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_302 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_303 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_186 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_304 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_305 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_306 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_307 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_308 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_262 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_309 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_104 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_308 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_242 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_310 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_66 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_187;
                    // Fixed row template _cs_311.
                    list.ListHTML = new string[] { StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_311 };
                }
                #region 处理按钮
                //处理按钮
                bool isCreate = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Article.ToString(), Will.OperationType.Create);
                bool isCopy = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Article.ToString(), Will.OperationType.Copy);
                bool isUpdate = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Article.ToString(), Will.OperationType.Update);
                bool isDelete = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Article.ToString(), Will.OperationType.Delete);
                //刷新
                list.ControlHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_153;
                //添加
                ArrayList TreeIndex1 = Tree._GetTreeRoot(TreeType.Channel);
                // The create button is emitted only when the channel tree returns a root list.
                // With null, there is no create button at all, active or refused. When allowed,
                // the kind value goes between _cs_188 and _cs_189.
                if (TreeIndex1 != null)
                {
                    if (isCreate)
                        list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_188 + kind + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_189;
                    else
                        list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_312 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_168;
                }
                //复制
                if (isCopy)
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_190;
                else
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_191 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_249;
                //修改
                if (isUpdate)
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_192;
                else
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_313 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_249;
                //删除
                if (isDelete)
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_314;
                else
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_315 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_249;
                // Closes the bar; this list has no admin block.
                list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_97;
                #endregion
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = list._GetList();
                rps.Js = string.Empty;
            }
            else
            {
                //没有权限啊啊啊啊
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_100 + this._GetMesIcon(false) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_253 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_101;
                rps.Js = string.Empty;
            }
        }
        #endregion 文章列表
        #region 产品列表
        else if (FormController == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_193)
        {
            //是否有权限
            bool isPower = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Product.ToString(), Will.OperationType.Query);
            //如果有权限
            if (isPower)
            {
                //实例化List对象
                Will.List list = new List();
                //每页记录数
                string listtype = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13)) ?
                (this._Init._IsEmpty(user.DiskListType) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_103 : user.DiskListType.ToString()) : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13);
                // Five rows per page, the smallest page size in this file.
                int pagesize = 5;
                //当前页码
                int pageindex = int.Parse(this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14));
                //排序字段
                string pk = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_66 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15);
                //是否升序
                bool ascending = (this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16)) == false && this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16).ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_11) ? false : true;
                //搜索文件名
                string key = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18);
                string key0 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47);
                string key1 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17);
                // Count and page queries take key, key0, key1 and kind, in that order, after the
                // paging arguments.
                DataSet dsCount = this._GetAllProductCount(key, key0, key1, kind);
                int datacount = int.Parse(dsCount.Tables[0].Rows[0][StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_105].ToString());
                    DataSet ds = this._GetAllProduct(pagesize, pageindex, datacount, pk, ascending, key, key0, key1, kind);
                list.ListID = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_194;
                list.PageName = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_195;
                list.DataSource = ds;
                list.ListType = ListType.Lay;
                list.CutLength = 20;
                list.PagingPosType = PagingPosType.Default;
                list.PagingType = PagingType.Number; ;
                list.HasPagingInput = true;
                list.HasPagingType = false;
                    list.SelectKey = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_162;
                list.AuditPos = 6;
                list.ListLanguage = InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_34);
                list.PagingBarCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_35;
                list.PagingCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_36;
                list.InfoCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_38;
                // Product rows get image settings: ImageType and ImageTempPath from application
                // settings, and ImageNoPic from the skin image _cs_196.
                list.ImageType = ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_19];
                list.ImageTempPath = ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_31];
                list.ImageNoPic = this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_196);
                list.DataCount = datacount;
                list.PageIndex = pageindex;
                list.PageSize = pagesize;
                list.PrimaryKey = pk;
                list.Ascending = ascending.ToString();
                ArrayList akey = new ArrayList();
                akey.Add(key);
                akey.Add(key0);
                akey.Add(key1);
                list.Search = akey;
                list.Kind = kind;
                //ul
                if (list.ListType.ToString().ToLower() == ListType.Lay.ToString().ToLower())
                {
                    string sortPic = ascending ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_51 : StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_52;
                    // Eight sortable headers: _cs_318, _cs_104, _cs_66, _cs_186, _cs_323, then two
                    // headers for _cs_326, and _cs_307. The two _cs_326 headers carry the same
                    // sort constant _cs_324 and differ only in their label constants. Both show
                    // the indicator when pk matches.
                    list.InfoHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_197 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_316 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_317 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_318 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_301 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_262 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_309 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_104 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_301 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_242 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_310 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_66 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_319 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_302 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_320 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_186 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_301 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_321 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_322 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_323 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_301 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_324 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_325 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_326 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_301 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_324 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_327 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_326 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_301 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_305 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_328 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_307 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_67;
                    // The row template embeds a number from _GetRandomNumFromDate, so its text
                    // differs between requests.
                    list.ListHTML = new string[] { StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_198 + this._Init._GetRandomNumFromDate(RandomLength.Five) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_199};
                }
                #region 处理按钮
                //处理按钮
                bool isCreate = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Product.ToString(), Will.OperationType.Create);
                bool isCopy = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Product.ToString(), Will.OperationType.Copy);
                bool isUpdate = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Product.ToString(), Will.OperationType.Update);
                bool isDelete = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Product.ToString(), Will.OperationType.Delete);
                //刷新
                list.ControlHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_153;
                //添加
                ArrayList TreeIndex1 = Tree._GetTreeRoot(TreeType.Channel);
                // Same channel-tree rule as the article list: no root list means no create button.
                // When allowed, kind goes between _cs_329 and _cs_330.
                if (TreeIndex1 != null)
                {
                    if (isCreate)
                        list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_329 + kind + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_330;
                    else
                        list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_331 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_168;
                }
                // _cs_332 is appended whatever the permissions, between the create button and the
                // copy buttons.
                list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_332;
                //复制
                if (isCopy)
                {
                    // Copy grants two buttons, _cs_200 and _cs_333. Refusal emits both refused
                    // forms, each ending in _cs_174.
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_200;
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_333;
                }
                else
                {
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_201 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_174;
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_334 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_174;
                }
                //修改
                if (isUpdate)
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_202;
                else
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_335 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_85;
                //删除
                if (isDelete)
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_203;
                else
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_204 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_249;
                // Closes the bar after the delete button.
                list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_97;
                #endregion
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = list._GetList();
                rps.Js = string.Empty;
            }
            else
            {
                //没有权限啊啊啊啊
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_100 + this._GetMesIcon(false) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_253 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_101;
                rps.Js = string.Empty;
            }
        }
        #endregion 产品列表
        #region 产品列表(参数)
        else if (FormController == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_205)
        {
            //是否有权限
            bool isPower = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Product.ToString(), Will.OperationType.Query);
            //如果有权限
            if (isPower)
            {
                //实例化List对象
                Will.List list = new List();
                //每页记录数
                string listtype = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13)) ?
                (this._Init._IsEmpty(user.DiskListType) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_103 : user.DiskListType.ToString()) : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13);
                // Twelve per page, as in the article list.
                int pagesize = 12;
                //当前页码
                int pageindex = int.Parse(this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14));
                //排序字段
                string pk = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_66 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15);
                //是否升序
                bool ascending = (this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16)) == false && this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16).ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_11) ? false : true;
                //搜索文件名
                string key = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18);
                string key0 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47);
                string key1 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17);
                // Count and page queries for this list also take kind as a fourth filter.
                DataSet dsCount = this._GetAllProductParaColCount(key, key0, key1, kind);
                int datacount = int.Parse(dsCount.Tables[0].Rows[0][StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_105].ToString());
                DataSet ds = this._GetAllProductParaCol(pagesize, pageindex, datacount, pk, ascending, key, key0, key1, kind);
                list.ListID = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_206;
                list.PageName = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_207;
                list.DataSource = ds;
                list.ListType = ListType.Lay;
                list.CutLength = 20;
                list.PagingPosType = PagingPosType.Default;
                list.PagingType = PagingType.Number; ;
                list.HasPagingInput = true;
                list.HasPagingType = false;
                list.SelectKey = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_162;
                list.AuditPos = 6;
                list.ListLanguage = InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_34);
                list.PagingBarCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_35;
                list.PagingCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_36;
                list.InfoCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_38;
                // Image type and temporary path are set, but unlike the product list no
                // ImageNoPic.
                list.ImageType = ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_19];
                list.ImageTempPath = ConfigurationManager.AppSettings[StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_31];
                list.DataCount = datacount;
                list.PageIndex = pageindex;
                list.PageSize = pagesize;
                list.PrimaryKey = pk;
                list.Ascending = ascending.ToString();
                ArrayList akey = new ArrayList();
                akey.Add(key);
                akey.Add(key0);
                akey.Add(key1);
                list.Search = akey;
                list.Kind = kind;
                //ul
                if (list.ListType.ToString().ToLower() == ListType.Lay.ToString().ToLower())
                {
                    string sortPic = ascending ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_51 : StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_52;
                    // Four sortable headers: _cs_318, _cs_186, _cs_339 and _cs_66.
                    list.InfoHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_208 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_316 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_281 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_318 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_336 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_302 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_320 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_186 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_243 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_337 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_338 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_339 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_64 + EncodeForScriptAttribute(listtype) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + pageindex.ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_242 + (!ascending).ToString() + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(key) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key0 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + key1 + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_54 + EncodeForScriptAttribute(kind) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_310 + (pk.ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_66 ? sortPic : string.Empty) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_67;
                    list.ListHTML = new string[] { StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_340 };
                }
                #region 处理按钮
                //处理按钮
                bool isCreate = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Product.ToString(), Will.OperationType.Create);
                bool isUpdate = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Product.ToString(), Will.OperationType.Update);
                bool isDelete = this._IsAllow2(user.Team, user.Role, InitPower.PowerType.System_Info_Product.ToString(), Will.OperationType.Delete);
                //刷新
                list.ControlHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_153;
                //添加
                ArrayList TreeIndex1 = Tree._GetTreeRoot(TreeType.Channel);
                if (TreeIndex1 != null)
                {
                    // The create button here is the fixed _cs_341 and, unlike the article and
                    // product lists, does not embed kind.
                    if (isCreate)
                        list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_341;
                    else
                        list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_342 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_168;
                }
                //删除
                if (isDelete)
                    list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_212;
                else
                    list.ControlHTML = list.ControlHTML + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_213 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_171;
                // This list's bar holds only refresh, create and delete.
                list.ControlHTML += StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_97;
                #endregion
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = list._GetList();
                rps.Js = string.Empty;
            }
            else
            {
                //没有权限啊啊啊啊
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_100 + this._GetMesIcon(false) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_253 + InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_84) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_101;
                rps.Js = string.Empty;
            }
        }
        #endregion

        #region 发送后台更新
        else if (FormController == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_214)
        {
            // The whole remote handler sits in try/catch. Any failure, including the web-service
            // call, a missing count row or a non-numeric page, ends in the _cs_348 message instead
            // of an exception.
            try
            {
                // Creates the web-service client through the WILL_UWS alias and points it at
                // SysInfo.UpdateSerSysInfo before any call is made.
                WILL_UWS.UWS uws = new WILL_UWS.UWS();
                uws.Url = Will.Info.SysInfo.UpdateSerSysInfo;
                // The header object carries the two values from _WebServiceAjaxAuth. Assigning it
                // to WillHeaderValue attaches it to the calls made through this client.
                WILL_UWS.WillHeader wh = new WILL_UWS.WillHeader();
                wh.Username = this._WebServiceAjaxAuth[0];
                wh.Password = this._WebServiceAjaxAuth[1];
                uws.WillHeaderValue = wh;
                // ServerUrl joins _cs_215 with SysInfo.LinkHelp and is inserted twice into the row
                // template.
                string ServerUrl = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_215 + Will.Info.SysInfo.LinkHelp;
                //每页记录数
                string listtype = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13)) ?
                (this._Init._IsEmpty(user.DiskListType) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_103 : user.DiskListType.ToString()) : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_13);
                // Eighteen per page.
                int pagesize = 18;
                //当前页码
                int pageindex = int.Parse(this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_14));
                //排序字段
                string pk = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15)) ? StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_104 : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_15);
                //是否升序
                bool ascending = (this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16)) == false && this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_16).ToLower() == StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_11) ? false : true;
                //搜索文件名
                string key = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_18);
                string key0 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_47);
                string key1 = this._Init._IsEmpty(this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17)) ? string.Empty : this._GetRequestForm(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_17);
                // One call returns both results: dsv[0] supplies the count and dsv[1] the page of
                // rows. The total argument is passed as 0, where the local list queries receive
                // the parsed count.
                DataSet[] dsv =  uws.GetAllTemplate2(pagesize, pageindex, 0, pk, ascending, key, key0, key1);
                // The count column here is _cs_216, not the _cs_105 used by the local queries. An
                // empty first table throws and lands in the catch.
                int datacount = int.Parse(dsv[0].Tables[0].Rows[0][StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_216].ToString());
                // A zero count skips the list entirely and returns the fixed text _cs_217.
                if (datacount == 0)
                {
                    rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                    rps.Text = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_217;
                    rps.Js = string.Empty;
                }
                else
                {
                    Will.List list = new List();
                    list.ListID = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_218;
                    list.PageName = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_219;
                    // Rows come from the second DataSet of the reply.
                    list.DataSource = dsv[1];
                    list.ListType = ListType.Lay;
                    list.CutLength = 20;
                    list.PagingPosType = PagingPosType.Default;
                    list.PagingType = PagingType.Number;
                    list.HasPagingInput = true;
                    list.HasPagingType = false;
                    // SelectKey _cs_186; this list sets no ControlHTML, so it has no button bar.
                    list.SelectKey = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_186;
                    list.AuditPos = 6;
                    list.ListLanguage = InitLanguage._GetLan(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_34);
                    list.PagingBarCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_35;
                    list.PagingCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_36;
                    list.InfoCss = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_38;
                    list.DataCount = datacount;
                    list.PageIndex = pageindex;
                    list.PageSize = pagesize;
                    list.PrimaryKey = pk;
                    list.Ascending = ascending.ToString();
                    ArrayList akey = new ArrayList();
                    akey.Add(key);
                    akey.Add(key0);
                    akey.Add(key1);
                    list.Search = akey;
                    //ul
                    if (list.ListType.ToString().ToLower() == ListType.Lay.ToString().ToLower())
                    {
                        // Fixed header; the row template places ServerUrl twice and adds the skin
                        // image _cs_346.
                        list.InfoHTML = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_220;
                        list.ListHTML = new string[] { StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_343 + ServerUrl + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_344 + ServerUrl + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_345 + this._GetSkinUrl(StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_346) + StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_347 };
                    }
                    rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                    rps.Text = list._GetList();
                    rps.Js = string.Empty;
                }
            }
            catch
            {
                // Every failure in the handler is answered with the same text, _cs_348, and an
                // empty Js.
                rps.Result = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9;
                rps.Text = StringE.WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_348;
                rps.Js = string.Empty;
            }
        }
        #endregion
        //返回序列化后的数据
        string ReParasJson = Newtonsoft.Json.JsonConvert.SerializeObject(rps);
        // The serialized ReParas goes straight into the response, with the properties Result, Text
        // and Js.
        Response.Write(ReParasJson);
    }
}
