/*
 * Builds the member management page after the same system free-read permission check used on the
 * feedback page. The admin tree is loaded once into _hTree, and its roots are walked twice. In the
 * position box, when a current page href (_isNowNum) is given, the child with that Href supplies a
 * name line plus either a second-level menu iframe or a no-permission note. In the left menu,
 * every root and child is listed, and the matching child gets class "on". Admin status, a
 * case-insensitive match of passport against the company's AdminUser, chooses between interactive
 * and notice markup. Output ends with index-init.js, a _LoadJsDocs call and index.js.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using Will;
using static Will.Power;
using static Will.Info;
using static PinyinConverter;
using static Will.Text;

using Newtonsoft.Json.Linq;

public partial class Admin_Member_index : InitPage
{
    /// <summary>
    /// Delegates all work to Page_Load_Run.
    /// </summary>
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }

    void Page_Load_Run()
    {

        //当前的用户信息
        Will.User.UserStruct _UserKey = _User._GetUser(_Init.SysDomain, _GetCookieID());
        //验证权限
        bool _IsAllow = this._IsAllow(ref _UserKey, _UserKey.Team, _UserKey.Role, InitPower.PowerType.System.ToString(), OperationType.Info_Free_Read);
        // A user without the permission is redirected with a Remend message shown by
        // NotFound.aspx; the return stops the page build if execution continues past the redirect.
        if (!_IsAllow)
        {
            Response.Redirect(_Init.SysRelativePath + "Admin/NotFound.aspx?Remend=对不起无权访问!");
            return;
        }
        StringBuilder _sHtmlLink = new StringBuilder();
        InitCompany.CompanyStruct _CompanyKey = InitCompany.Company;
        //获取优化需要的参数
        string _pageNum = _Init._IsEmpty(Request.QueryString.Get(_Init.PageNumKey)) ? _Init.PageNum.ToString() : Request.QueryString.Get(_Init.PageNumKey);//当前页数
        string _pageNumKeyClick = _Init._IsEmpty(Request.QueryString.Get(_Init.PageNumKeyClick)) ? _Init.PageNumKeyClick_First : Request.QueryString.Get(_Init.PageNumKeyClick);//定位焦点
        string _pageNumKeyClickKey = _Init._IsEmpty(Request.QueryString.Get(_Init.PageNumKeyClickKey)) ? _Init.PageNumKeyClick_First : Request.QueryString.Get(_Init.PageNumKeyClickKey);
        // Missing count values become empty strings. The data type below resolves from the query
        // value first, then the user's DiskListType, then "-1".
        string _mPNum = _Init._IsEmpty(Request.QueryString.Get(_Init.MaxNum)) ? string.Empty : Request.QueryString.Get(_Init.MaxNum);
        string _isNowNum = _Init._IsEmpty(Request.QueryString.Get(_Init.IsNowPageNum)) ? string.Empty : Request.QueryString.Get(_Init.IsNowPageNum);
        string _allNum = _Init._IsEmpty(Request.QueryString.Get(_Init.AllNum)) ? string.Empty : Request.QueryString.Get(_Init.AllNum);
        //数据类型状态
        string _dataType = _Init._IsEmpty(Request.QueryString.Get(_Init.DownloadType)) ? _Init._IsEmpty(_UserKey.DiskListType) ? "-1" : _UserKey.DiskListType.ToString() : Request.QueryString.Get(_Init.DownloadType);
        //获取所有的树形列表
        System.Collections.Hashtable _hTree = Will.Tree._GetTree(TreeType.Admin);

        //导航条
        _sHtmlLink.Append(@"<div class=""top-log"">");
        _sHtmlLink.Append(@"<tt class=""item"" onclick=""_ShowLeftMenu();"" >?</tt>");
        // Runs on every permitted request, before the main menu markup is generated.
        _UpdateNewMemberNone();
        _sHtmlLink.Append(@"<ol class=""menu-nav clearfix"">");
        _sHtmlLink.Append(_GetMainMenu(_GetPageRelativePath()));
        _sHtmlLink.Append(@"</ol>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"<div class=""main-position"">");
        _sHtmlLink.Append(@"<div class=""mp-box"">");
        _sHtmlLink.Append(@"<p class=""mp-title""><a href=""" + _Init._GetFileRelativeUrl("Index.aspx") + @""">" + Will.InitLanguage._GetLan("业务后台") + "</a></p>");

        _sHtmlLink.Append(@"<p class=""show-mp"">");

        // A non-empty _isNowNum means a specific child page is current, and its details are shown.
        if (!_Init._IsEmpty(_isNowNum))
        {
            _sHtmlLink.Append(@"<span class=""mp-small"">" + Will.InitLanguage._GetLan("功能管理") + "</span>");
            foreach (string _key in Will.Tree._GetTreeRoot(TreeType.Admin))
            {
                // Root and child keys are resolved through the _hTree table loaded once above.
                Will.Tree.TreeStruct _tree = (Will.Tree.TreeStruct)_hTree[_key];
                if (_tree.Child != null)
                {
                    foreach (string _key1 in _tree.Child)
                    {
                        Will.Tree.TreeStruct _tree1 = (Will.Tree.TreeStruct)_hTree[_key1];
                        // Href matching ignores case. Every matching child under any root appends
                        // its own block, so two children sharing an Href render two blocks.
                        if (_isNowNum.ToLower() == _tree1.Href.ToLower())
                        {
                            //抓一个一级菜单
                            string _firstMenuHref = _Init._GetStringCut(_tree1.Name, 24, "...") + @"</span></p>" + _Init._GetStringCut(_tree1.Href, 13, "...") + @"</p>";
                            // The name is shortened to 24 characters and the Href to 13, each with
                            // "..." as the suffix passed to _GetStringCut.
                            _sHtmlLink.Append(@"<p class=""mp-first"">" + _firstMenuHref + @"</p>");
                            // A user counts as admin when the passport equals the company's
                            // AdminUser, ignoring case.
                            bool _IsAdmin = _UserKey.Passport.ToLower() == _CompanyKey.AdminUser.ToLower();
                            //为用户菜单添加二级菜单提示
                            if (_tree1.Href.ToLower() != "admin/user/setuser.aspx" && _tree1.Href.ToLower() != "admin/user/useradd.aspx" &&
                                _tree1.Href.ToLower() != "admin/user/useradd.aspx" && _tree1.Href.ToLower() != "admin/user/stafflist.aspx" &&
                                _tree1.Href.ToLower() != "admin/user/signup.aspx" && _tree1.Href.ToLower() != @"admin/user/docs-nopass.aspx" &&
                                _tree1.Href.ToLower() != @"admin/user/viptypeset.aspx")
                            {
                                // For hrefs outside the listed user pages, an admin gets a label
                                // that calls _LoadDocsFirst with the href, plus a zero-size iframe
                                // loading that href. Other users get two no-permission notes
                                // instead.
                                if (_IsAdmin)
                                {
                                    _sHtmlLink.Append(@"<p class=""mp-small show-others"" onclick=""_LoadDocsFirst('" + _tree1.Href + @"')"" title=""" + _tree1.Href + @""">" + Will.InitLanguage._GetLan("二级菜单栏目") + @"</p>");
                                }
                                else
                                {
                                    _sHtmlLink.Append(@"<p class=""mp-small"" title=""" + Will.InitLanguage._GetLan("你没有左边二级菜单栏目的权限") + @""">" + Will.InitLanguage._GetLan("二级菜单栏目") + @"</p>");
                                }
                                if (_IsAdmin)
                                {
                                    _sHtmlLink.Append(@"<iframe id=""JQueryDocs"" scrolling=""no"" frameborder=""0"" width=""0"" height=""0"" allowtransparency=""true"" src=""" + _tree1.Href.ToLower() + @""" ></iframe>");
                                }
                                else
                                {
                                    _sHtmlLink.Append(@"<p class=""mp-small"">" + Will.InitLanguage._GetLan("你没有左边二级菜单栏目的权限") + @"</p>");
                                }
                            }
                            else if (_IsAdmin)
                            {
                                // For the listed user pages, an admin gets only the zero-size
                                // iframe with "?ParaType=" appended and no label. Non-admins get
                                // one note.
                                _sHtmlLink.Append(@"<iframe id=""JQueryDocs"" scrolling=""no"" frameborder=""0"" width=""0"" height=""0"" allowtransparency=""true"" src=""" + _tree1.Href.ToLower() + @"?ParaType="" ></iframe>");
                            }
                            else
                            {
                                _sHtmlLink.Append(@"<p class=""mp-small"">" + Will.InitLanguage._GetLan("你没有左边二级菜单栏目的权限") + @"</p>");
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // With no current page, an admin gets a label calling _LoadDocsFirst with an empty
            // href, and other users see it as inert text with a no-permission tooltip.
            _sHtmlLink.Append(@"<span class=""mp-small"">" + Will.InitLanguage._GetLan("功能管理") + "</span>");
            bool _IsAdmin = _UserKey.Passport.ToLower() == _CompanyKey.AdminUser.ToLower();
            if (_IsAdmin)
            {
                _sHtmlLink.Append(@"<p class=""mp-first show-others"" onclick=""_LoadDocsFirst('')"">" + Will.InitLanguage._GetLan("进入二级菜单栏目") + "</p>");
            }
            else
            {
                _sHtmlLink.Append(@"<p class=""mp-small"" title=""" + Will.InitLanguage._GetLan("你没有左边二级菜单栏目的权限") + @""">" + Will.InitLanguage._GetLan("进入二级菜单栏目") + "</p>");
            }
        }
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"<div class=""more-menu"">");
        // Unlike the feedback page, both arrows pass an empty string as the page number argument.
        // _pageNum reaches the client only through the index-init.js URL.
        _sHtmlLink.Append(@"<a href=""javascript:void(0);"" max_num=""" + HttpUtility.HtmlAttributeEncode(_mPNum) + @""" title=""" + Will.InitLanguage._GetLan("信息反馈") + @""" onclick=""_LoadPagePrev('" + _GetJsArgument(_dataType) + "','','" + _GetJsArgument(_pageNumKeyClick) + "','" + _GetJsArgument(_pageNumKeyClickKey) + "','" + _GetJsArgument(_isNowNum) + "','" + _GetJsArgument(_allNum) + @"');"">&lsaquo;</a>");
        _sHtmlLink.Append(@"<a href=""javascript:void(0);"" name=""" + Will.InitLanguage._GetLan("翻页") + @""" title=""" + Will.InitLanguage._GetLan("下一页") + @""" onclick=""_LoadPageNext('" + _GetJsArgument(_dataType) + "','','" + _GetJsArgument(_pageNumKeyClick) + "','" + _GetJsArgument(_pageNumKeyClickKey) + "','" + _GetJsArgument(_isNowNum) + "','" + _GetJsArgument(_allNum) + @"');"">&rsaquo;</a>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"</div>");
        //左边的菜单结构
        _sHtmlLink.Append(@"<div class=""left-menu""><div class=""left-box""><ul class=""l-box"">");

        // Each root becomes an l-menu heading followed by its children, if it has any.
        foreach (string _key in Will.Tree._GetTreeRoot(TreeType.Admin))
        {
            Will.Tree.TreeStruct _tree = (Will.Tree.TreeStruct)_hTree[_key];
            _sHtmlLink.Append(@"<li class=""l-menu"">");
            // The three named roots always get a non-navigating link. Other roots link to their
            // Href only when a current page is set; otherwise they get "javascript:;".
            if (!_Init._IsEmpty(_isNowNum))
            {
                if (_tree.Name == "用户直属一级" || _tree.Name == "公司判断用户权限" || _tree.Name == "所有二级菜单")
                {
                    _sHtmlLink.Append(@"<a item = ""4"" href=""javascript:void(0);"">" + _tree.Name + @"</a>");
                }
                else
                {
                    _sHtmlLink.Append(@"<a item = ""4"" href=""" + _tree.Href + @""">" + _tree.Name + @"</a>");
                }
            }
            else if (_tree.Name == "用户直属一级" || _tree.Name == "公司判断用户权限" || _tree.Name == "所有二级菜单")
            {
                _sHtmlLink.Append(@"<a item = ""4"" href=""javascript:void(0);"">" + _tree.Name + @"</a>");
            }
            else
            {
                _sHtmlLink.Append(@"<a item = ""4"" href=""javascript:;"">" + _tree.Name + @"</a>");
            }
            _sHtmlLink.Append(@"</li>");
            if (_tree.Child != null)
            {
                foreach (string _key1 in _tree.Child)
                {
                    _sHtmlLink.Append(@"<li>");
                    Will.Tree.TreeStruct _tree1 = (Will.Tree.TreeStruct)_hTree[_key1];
                    // Child text is the Href shortened to 15 characters, with Name in title. The
                    // child whose Href matches _isNowNum gets class "on" and no href. When
                    // _isNowNum is empty, only a child with an empty Href would match.
                    string _sHtmlLinkTemp = _Init._GetStringCut(_tree1.Href, 15, "...");
                    if (_isNowNum.ToLower() == _tree1.Href.ToLower())
                    {
                        _sHtmlLink.Append(@"<a item = ""4"" class=""on"" title=""" + _tree1.Name + @""">" + _sHtmlLinkTemp + @"</a>");
                    }
                    else
                    {
                        _sHtmlLink.Append(@"<a item = ""4"" href=""" + _tree1.Href + @""" title=""" + _tree1.Name + @""">" + _sHtmlLinkTemp + @"</a>");
                    }
                    _sHtmlLink.Append(@"</li>");
                }
            }
        }

        _sHtmlLink.Append("</ul>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"<div class=""menu-open"" onclick=""_ShowLeftMenu()"" title=""展开左边菜单栏""><div class=""menu-box""><a href=""#"">》</a>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"</div>");


        // The paging values are escaped with Uri.EscapeDataString and join the localized title,
        // menu and tip strings in the index-init.js URL. A _LoadJsDocs('') call and index.js
        // follow in that order.
        Response.Write(_GetPageHtml(_GetPageInit(Will.InitLanguage._GetLan("会员管理")), _GetPageHead(_GetPageRelativePath()), _sHtmlLink.ToString(), _GetPageFoot(string.Empty), string.Empty, "\r\n" + _GetJsScript("Admin/Member/index-init.js?Title=" + Will.InitLanguage._GetLan("会员管理") + "&Menu=" + Will.InitLanguage._GetLan("功能管理") + "&Tip=" + Will.InitLanguage._GetLan("用户权限管理") + "&" + _Init.DownloadType + "=" + Uri.EscapeDataString(_dataType) + "&" + _Init.PageNumKey + "=" + Uri.EscapeDataString(_pageNum) + "&" + _Init.PageNumKeyClick + "=" + Uri.EscapeDataString(_pageNumKeyClick) + "&" + _Init.PageNumKeyClickKey + "=" + Uri.EscapeDataString(_pageNumKeyClickKey) + "&" + _Init.MaxNum + "=" + Uri.EscapeDataString(_mPNum) + "&" + _Init.IsNowPageNum + "=" + Uri.EscapeDataString(_isNowNum) + "&" + _Init.AllNum + "=" + Uri.EscapeDataString(_allNum)) + "\r\n" + _GetJsScriptCall("_LoadJsDocs('')") + "\r\n" + _GetJsScript("Admin/Member/index.js"), false));
    }

    /// <summary>
    /// Encodes as JavaScript string content, then as an HTML attribute, because the value sits in a
    /// quoted script argument inside an onclick attribute; the browser decodes the attribute before
    /// the script runs.
    /// </summary>
    private static string _GetJsArgument(string _value)
    {
        return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(_value));
    }
}
