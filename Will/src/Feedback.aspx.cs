/*
 * Checks that the cookie's user holds the system-level free-read permission and sends anyone else
 * to NotFound.aspx. It then builds the feedback page markup in one StringBuilder and writes it to
 * the response through _GetPageHtml. Paging state is read from the query string, with a default
 * for each missing value. That state is echoed twice: into the previous/next arrow click handlers
 * and into the query string of feedback-init.js. The left menu gets one link per row from
 * _GetAllFeedBackDefineType. The scripts are emitted in order: feedback-init.js, a
 * _LoadAddFeedbackTitleIndex call, then feedback.js.
 */
using System;
using System.Data;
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





public partial class Admin_SEO_Feedback : InitPage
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
        // A user without the permission is redirected with a Remend message, which NotFound.aspx
        // displays; the return keeps the rest of the page from being built if execution continues
        // past the redirect.
        if (!_IsAllow)
        {
            Response.Redirect(_Init.SysRelativePath + "Admin/NotFound.aspx?Remend=对不起无权访问!");
            return;
        }

        StringBuilder _sHtmlLink = new StringBuilder();
        InitCompany.CompanyStruct _CompanyKey = InitCompany.Company;

        //获取优化需要的参数
        string _pageNum = _Init._IsEmpty(Request.QueryString.Get(_Init.PageNumKey)) ? _Init.PageNum.ToString() : Request.QueryString.Get(_Init.PageNumKey);//当前页数
        // When its query key is empty, each paging value falls back: the page number to
        // _Init.PageNum, the two focus keys to PageNumKeyClick_First, and the max, current and
        // total counts to empty strings.
        string _pageNumKeyClick = _Init._IsEmpty(Request.QueryString.Get(_Init.PageNumKeyClick)) ? _Init.PageNumKeyClick_First : Request.QueryString.Get(_Init.PageNumKeyClick);//定位焦点
        string _pageNumKeyClickKey = _Init._IsEmpty(Request.QueryString.Get(_Init.PageNumKeyClickKey)) ? _Init.PageNumKeyClick_First : Request.QueryString.Get(_Init.PageNumKeyClickKey);
        string _mPNum = _Init._IsEmpty(Request.QueryString.Get(_Init.MaxNum)) ? string.Empty : Request.QueryString.Get(_Init.MaxNum);
        string _isNowNum = _Init._IsEmpty(Request.QueryString.Get(_Init.IsNowPageNum)) ? string.Empty : Request.QueryString.Get(_Init.IsNowPageNum);
        // The data type on the next line takes the query value first, then the user's
        // DiskListType, then "-1". A request without that key from a user with an empty
        // DiskListType therefore gets "-1".
        string _allNum = _Init._IsEmpty(Request.QueryString.Get(_Init.AllNum)) ? string.Empty : Request.QueryString.Get(_Init.AllNum);
        //数据类型状态
        string _dataType = _Init._IsEmpty(Request.QueryString.Get(_Init.DownloadType)) ? _Init._IsEmpty(_UserKey.DiskListType) ? "-1" : _UserKey.DiskListType.ToString() : Request.QueryString.Get(_Init.DownloadType);


        //导航条
        _sHtmlLink.Append(@"<div class=""top-log"">");
        _sHtmlLink.Append(@"<tt class=""item"" onclick=""_ShowLeftMenu();"" >?</tt>");
        _sHtmlLink.Append(@"<ol class=""menu-nav clearfix"">");
        // The main navigation items come from _GetMainMenu, based on this page's relative path.
        _sHtmlLink.Append(_GetMainMenu(_GetPageRelativePath()));
        _sHtmlLink.Append(@"</ol>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"<div class=""main-position"">");
        _sHtmlLink.Append(@"<div class=""mp-box"">");
        _sHtmlLink.Append(@"<p class=""mp-title""><a href=""" + _Init._GetFileRelativeUrl("Index.aspx") + @""">" + Will.InitLanguage._GetLan("业务后台") + "</a></p>");
        _sHtmlLink.Append(@"<p class=""show-mp"">");
        _sHtmlLink.Append(@"</p>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"<div class=""more-menu"">");
        // Both arrows pass the same six values to _LoadPagePrev or _LoadPageNext. Each value goes
        // through _GetJsArgument because it sits inside a single-quoted JavaScript string within a
        // double-quoted HTML attribute.
        _sHtmlLink.Append(@"<a href=""javascript:void(0);"" max_num=""" + HttpUtility.HtmlAttributeEncode(_mPNum) + @""" title=""" + Will.InitLanguage._GetLan("信息反馈") + @""" onclick=""_LoadPagePrev('" + _GetJsArgument(_dataType) + "','" + _GetJsArgument(_pageNum) + "','" + _GetJsArgument(_pageNumKeyClick) + "','" + _GetJsArgument(_pageNumKeyClickKey) + "','" + _GetJsArgument(_isNowNum) + "','" + _GetJsArgument(_allNum) + @"');"">&lsaquo;</a>");
        _sHtmlLink.Append(@"<a href=""javascript:void(0);"" name=""" + Will.InitLanguage._GetLan("翻页") + @""" title=""" + Will.InitLanguage._GetLan("下一页") + @""" onclick=""_LoadPageNext('" + _GetJsArgument(_dataType) + "','" + _GetJsArgument(_pageNum) + "','" + _GetJsArgument(_pageNumKeyClick) + "','" + _GetJsArgument(_pageNumKeyClickKey) + "','" + _GetJsArgument(_isNowNum) + "','" + _GetJsArgument(_allNum) + @"');"">&rsaquo;</a>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"</div>");
        //左边的菜单结构
        _sHtmlLink.Append(@"<div class=""left-menu""><div class=""left-box""><ul class=""l-box"">");
        _sHtmlLink.Append(@"<li class=""l-menu"">");
        _sHtmlLink.Append(@"<a href=""javascript:void(0);"" onclick=""_HiddenLeftMenu()"" title=""隐藏菜单"">《</a>");
        _sHtmlLink.Append(@"</li>");
        _sHtmlLink.Append(@"<li>");
        _sHtmlLink.Append(@"&nbsp;");
        _sHtmlLink.Append(@"</li>");
        _sHtmlLink.Append(@"<li class=""l-menu"">");
        _sHtmlLink.Append(@"反馈分类列表");
        _sHtmlLink.Append(@"</li>");
        System.Data.DataSet _MbTitleNameKey = _GetAllFeedBackDefineType();
        // Adds one list item per feedback definition row. The visible text is "Title - Name" when
        // the title column is non-empty, otherwise just Name: title "Sales" with name "Quote"
        // shows "Sales - Quote", while an empty title shows "Quote". The row key goes into tag_key
        // and the name into title.
        foreach (System.Data.DataRow _dr in _MbTitleNameKey.Tables[0].Rows)
        {
            string _tempTag = ((_dr[_CHa_FeedBackDefine.FieldTitle].ToString() == string.Empty) ? string.Empty : _dr[_CHa_FeedBackDefine.FieldTitle].ToString() + " - ") + _dr[_CHa_FeedBackDefine.FieldName].ToString();
            _sHtmlLink.Append(@"<li>");
            _sHtmlLink.Append(@"<a item = ""3"" href=""javascript:void(0);"" tag_key=""" + _dr[_CHa_FeedBackDefine.FieldKey].ToString() + @""" title=""" + _dr[_CHa_FeedBackDefine.FieldName].ToString() + @""">");
            _sHtmlLink.Append(_tempTag);
            _sHtmlLink.Append(@"</a>");
            _sHtmlLink.Append(@"</li>");
        }
        _sHtmlLink.Append("</ul>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"<div class=""menu-open"" onclick=""_ShowLeftMenu()"" title=""展开左边菜单栏""><div class=""menu-box""><a href=""#"">》</a>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"</div>");
        _sHtmlLink.Append(@"</div>");

        // Each paging value is URL-encoded into the feedback-init.js query string, so the script
        // receives the same state the arrows carry. _GetPageHtml gets the title, head, body, foot,
        // an empty slot, the script block and false.
        Response.Write(_GetPageHtml(_GetPageInit("反馈优化"), _GetPageHead(_GetPageRelativePath()), _sHtmlLink.ToString(), _GetPageFoot(string.Empty), string.Empty, "\r\n" + _GetJsScript("Admin/SEO/feedback-init.js?" + _Init.DownloadType + "=" + HttpUtility.UrlEncode(_dataType) + "&" + _Init.PageNumKey + "=" + HttpUtility.UrlEncode(_pageNum) + "&" + _Init.PageNumKeyClick + "=" + HttpUtility.UrlEncode(_pageNumKeyClick) + "&" + _Init.PageNumKeyClickKey + "=" + HttpUtility.UrlEncode(_pageNumKeyClickKey) + "&" + _Init.MaxNum + "=" + HttpUtility.UrlEncode(_mPNum) + "&" + _Init.IsNowPageNum + "=" + HttpUtility.UrlEncode(_isNowNum) + "&" + _Init.AllNum + "=" + HttpUtility.UrlEncode(_allNum)) + "\r\n" + _GetJsScriptCall("_LoadAddFeedbackTitleIndex()") + "\r\n" + _GetJsScript("Admin/SEO/feedback.js"), false));
    }

    /// <summary>
    /// Encodes as JavaScript string content first, then as an HTML attribute value. That order
    /// matters because the browser decodes the attribute before running the script, so the script
    /// still sees the JavaScript escapes; a value holding a quote stays inside its string literal.
    /// </summary>
    private static string _GetJsArgument(string _value)
    {
        return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(_value));
    }
}
