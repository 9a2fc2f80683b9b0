/*
 * Builds the product parameter page on first load only. The page has a position box with a hidden
 * PageQueryKey field carrying the current paging state, and a left menu of parameter categories
 * from _GetAllProductParaType. Request values come through _GetRequestQuery with defaults, and the
 * category falls back to its "Temp" copy when its main key is empty. The selected category shows
 * as plain text and the others as para_id links. The markup goes to _GetPageHtml together with
 * product-para-init.js, a _LoadProductPara call and product-para.js.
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




public partial class Admin_Info_ProductPara : InitPage
{
    public void Page_Load(object sender, EventArgs e)
    {

        // The user is loaded only to supply the DiskListType fallback for the data type.
        Will.User.UserStruct _UserKey = _User._GetUser(_Init.SysDomain, _GetCookieID());

        //请求参数
        string _dataType = _GetRequestQuery(_Init.DownloadType, _Init._IsEmpty(_UserKey.DiskListType) ? "-1" : _UserKey.DiskListType.ToString());
        string _productParaType = _GetRequestQuery(_Init.RequestQuery[0], string.Empty);
        // The Temp copy is what the init script URL below echoes back. When the main category key
        // is empty it is used instead, so an empty main key with Temp set to 5 resolves to "5".
        string _productParaTypeTemp = _GetRequestQuery(_Init.RequestQuery[0] + "Temp", string.Empty);
        //判断数据类型为空的话, 使用缓存中数据类型值
        _productParaType = _Init._IsEmpty(_productParaType) ? _productParaTypeTemp : _productParaType;
        // A page value that is not an integer makes int.Parse throw, so the request fails before
        // any markup is built.
        int _pageNum = int.Parse(_GetRequestQuery(_Init.PageNumKey, _Init.PageNum.ToString()));
        string _pageNumKeyClick = _GetRequestQuery(_Init.PageNumKeyClick, _Init.PageNumKeyClick_First);
        // Becomes false when the lower-cased value equals PageNumKeyClick_First and true
        // otherwise. It is later printed as True or False in both query strings.
        bool _pageNumKeyClick_Key = _GetRequestQuery(_Init.PageNumKeyClickKey, _Init.PageNumKeyClick_First).ToLower() == _Init.PageNumKeyClick_First ? false : true;
        string _maxPNum = _GetRequestQuery(_Init.MaxNum, string.Empty);
        string _isNowNum = _GetRequestQuery(_Init.IsNowPageNum, string.Empty);
        string _allNum = _GetRequestQuery(_Init.AllNum, string.Empty);

        // Markup is produced only on the initial request; a postback writes nothing from this
        // handler.
        if (!Page.IsPostBack)
        {

            StringBuilder _sHtmlLink = new StringBuilder();
            _sHtmlLink.Append(@"<div class=""para-main"">");
            string _searchKey = _Init._IsEmpty(Request.QueryString.Get(_Init.UrlEncode_Key)) ? string.Empty : Request.QueryString.Get(_Init.UrlEncode_Key);
            _sHtmlLink.Append(@"<div class=""main-position"">");
            _sHtmlLink.Append(@"<div class=""mp-box"">");
            // The search key is included only when the main category key was in the request; the
            // Temp copy does not count. With no category, the stored value starts with "&"
            // followed by the paging pairs. The whole string is attribute-encoded once.
            _sHtmlLink.Append(@"<input type=""hidden"" id=""PageQueryKey"" value=""" + HttpUtility.HtmlAttributeEncode((_Init._IsEmpty(_GetRequestQuery(_Init.RequestQuery[0], string.Empty)) ? string.Empty : _searchKey) + "&" + _Init.DownloadType + "=" + _dataType + "&" + _Init.PageNumKey + "=" + _pageNum + "&" + _Init.PageNumKeyClick + "=" + _pageNumKeyClick + "&" + _Init.PageNumKeyClickKey + "=" + _pageNumKeyClick_Key + "&" + _Init.MaxNum + "=" + _maxPNum + "&" + _Init.IsNowPageNum + "=" + _isNowNum + "&" + _Init.AllNum + "=" + _allNum) + @""" />");
            _sHtmlLink.Append("产品参数");
            _sHtmlLink.Append(@"</div>");
            _sHtmlLink.Append(@"<div class=""more-menu"">");
            _sHtmlLink.Append(@"</div>");
            _sHtmlLink.Append(@"</div>");
            _sHtmlLink.Append(@"<div class=""left-menu""><div class=""left-box""><ul class=""l-box"">");
            System.Data.DataSet _dsProductType = _GetAllProductParaType();
            // With no category rows, the menu shows only the heading and an unlinked "全部" item.
            if (_dsProductType.Tables[0].Rows.Count == 0)
            {
                _sHtmlLink.Append(@"<li class=""l-menu"">");
                _sHtmlLink.Append("产品参数分类");
                _sHtmlLink.Append(@"</li>");
                _sHtmlLink.Append(@"<li class=""l-second"">");
                _sHtmlLink.Append("全部");
                _sHtmlLink.Append(@"</li>");
            }
            else
            {
                _sHtmlLink.Append(@"<li class=""l-menu"">");
                _sHtmlLink.Append("产品参数分类");
                _sHtmlLink.Append(@"</li>");
                // An empty category shows "全部" as current text; otherwise "全部" links to
                // ProductPara.aspx with no query, which clears the selection.
                if (_productParaType.ToLower() == string.Empty)
                {
                    _sHtmlLink.Append(@"<li class=""l-second"">");
                    _sHtmlLink.Append("全部");
                    _sHtmlLink.Append(@"</li>");
                }
                else
                {
                    _sHtmlLink.Append(@"<li class=""l-menu"">");
                    _sHtmlLink.Append(@"<a href=""ProductPara.aspx"">全部</a>");
                    _sHtmlLink.Append(@"</li>");
                }
                foreach (System.Data.DataRow _dr in _dsProductType.Tables[0].Rows)
                {
                    _sHtmlLink.Append(@"<li>");
                    // The visible text is the key column shortened by _GetStringCut (limit 10,
                    // suffix "..."), with the full key kept in title. A row counts as selected
                    // when its row id equals the category, ignoring case.
                    string _stemp = _Init._GetStringCut(_dr[_CHa_ProductPara.FieldKey].ToString(), 10, "...");
                    if (_productParaType.ToLower() == _dr[_CHa_ProductPara.FieldRowID].ToString().ToLower())
                    {
                        _sHtmlLink.Append(@"<span class=""l-second"" title=""" + HttpUtility.HtmlAttributeEncode(_dr[_CHa_ProductPara.FieldKey].ToString()) + @""">" + HttpUtility.HtmlEncode(_stemp) + "</span>");
                    }
                    else
                    {
                        _sHtmlLink.Append(@"<a href=""javascript:void(0);"" para_id=""" + HttpUtility.HtmlAttributeEncode(_dr[_CHa_ProductPara.FieldRowID].ToString()) + @""" title=""" + HttpUtility.HtmlAttributeEncode(_dr[_CHa_ProductPara.FieldKey].ToString()) + @""">");
                        _sHtmlLink.Append(HttpUtility.HtmlEncode(_stemp));
                        _sHtmlLink.Append(@"</a>");
                    }
                    _sHtmlLink.Append(@"</li>");
                }
            }
            _sHtmlLink.Append(@"</ul>");
            _sHtmlLink.Append(@"</div>");
            _sHtmlLink.Append(@"<div class=""menu-open"" onclick=""_ShowLeftMenu()"" title=""展开左边菜单栏""><div class=""menu-box""><a href=""#"">》</a>");
            _sHtmlLink.Append(@"</div>");
            _sHtmlLink.Append(@"</div>");
            _sHtmlLink.Append(@"</div>");
            _sHtmlLink.Append(@"</div>");
            // The category is written twice into the init script URL, as the main key and as its
            // Temp copy, which feeds the fallback at the top. The int page number and the bool are
            // appended without URL encoding. The final argument to _GetPageHtml is true, whereas
            // the other pages pass false.
            Response.Write(_GetPageHtml(_GetPageInit("产品参数"), string.Empty, _sHtmlLink.ToString(), string.Empty, string.Empty, string.Empty + _GetJsScript("Admin/Info/product-para-init.js?" + _Init.RequestQuery[0] + "=" + HttpUtility.UrlEncode(_productParaType) + "&" + _Init.RequestQuery[0] + "Temp=" + HttpUtility.UrlEncode(_productParaType) + "&" + _Init.DownloadType + "=" + HttpUtility.UrlEncode(_dataType) + "&" + _Init.PageNumKey + "=" + _pageNum + "&" + _Init.PageNumKeyClick + "=" + HttpUtility.UrlEncode(_pageNumKeyClick) + "&" + _Init.PageNumKeyClickKey + "=" + _pageNumKeyClick_Key + "&" + _Init.MaxNum + "=" + HttpUtility.UrlEncode(_maxPNum) + "&" + _Init.IsNowPageNum + "=" + HttpUtility.UrlEncode(_isNowNum) + "&" + _Init.AllNum + "=" + HttpUtility.UrlEncode(_allNum)) + "\r\n" + _GetJsScriptCall("_LoadProductPara()") + "\r\n" + _GetJsScript("Admin/Info/product-para.js"), true));
        }
    }
}
