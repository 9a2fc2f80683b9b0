/*
 * Builds the article create/edit form as one HTML string on the first, non-postback request and
 * writes it out through the page-shell helpers inherited from InitPage. Page_Load first reads the
 * list filters from the query string, so that the back and cancel buttons can return to the manage
 * list with the same paging, class, elite, language, keyword and date settings. If an article id
 * finds a row, its stored fields prefill the form. If it finds nothing, the id is kept as a
 * picture-news key instead. The category select is filled by the recursive _GetSelectOption pair,
 * and _JsArg and _UrlArg escape the string values placed into inline onclick handlers.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
public partial class Admin_Info_ArticleCreate : InitPage
{
    ///页面加载事件
    public void Page_Load( object sender, System.EventArgs e )
    {
        //页面初始化事件已包含用户验证
        //获取用户信息
        Will.User.UserStruct userInfo = _User._GetUser( _Init.SysDomain , _GetCookieID() );
        //宿主ID
        string UrlHostID = _GetRequestQuery( "information_hostid" , _Init._IsEmpty( userInfo.DiskListType ) ? "0" : userInfo.DiskListType.ToString() );
        string UrlRelativePath = _GetRequestQuery( "information_relativepath" , string.Empty );
        string relativePath = _GetRequestQuery( "relativepath" , string.Empty );
        // Either query name selects the category: information_relativepath wins and relativepath
        // is the fallback. The value may later be replaced by the article's own type.
        UrlRelativePath = _Init._IsEmpty( UrlRelativePath ) ? relativePath : UrlRelativePath;
        // When present, pagesize must be an integer string, because int.Parse throws a
        // FormatException otherwise; when absent it is 10.
        int UrlPageSize = int.Parse( _GetRequestQuery( "pagesize" , "10" ) );
        string UrlClass = _GetRequestQuery( "cms_class" , "全部" );
        // Only the text "false", in any letter case, gives false; any other value, e.g. "0" or
        // "no", counts as true.
        bool UrlIsElite = _GetRequestQuery( "cms_elite" , "false" ).ToLower() == "false" ? false : true;
        string UrlLanguageType = _GetRequestQuery( "LanguageType" , string.Empty );
        string UrlKeywords = _GetRequestQuery( "keywords" , string.Empty );
        string UrlDateCondition = _GetRequestQuery( "datecondition" , string.Empty );
        // The whole form is built only on the first request; a postback writes nothing from this
        // method.
        if( !this.Page.IsPostBack )
        {
            StringBuilder tmpHtmlSource = new StringBuilder();
            ///文章ID
            string ArticleID = _Init._IsEmpty( Request.QueryString.Get( "articleid" ) ) ? string.Empty : Request.QueryString.Get( "articleid" );
            string ArticleType = _Init._IsEmpty( Request.QueryString.Get( "articletype" ) ) ? string.Empty : Request.QueryString.Get( "articletype" );
            // file_type defaults to "norm". It is passed to _GetOneArticle and decides which of
            // the two file-type buttons is drawn as the active one.
            string the_file_type = _Init._IsEmpty( Request.QueryString.Get( "file_type" ) ) ? "norm" : Request.QueryString.Get( "file_type" );
            string incoming_articletype = _Init._IsEmpty( Request.QueryString.Get( "incoming_articletype" ) ) ? string.Empty : Request.QueryString.Get( "incoming_articletype" );

            // incoming_articletype fills ArticleType only when articletype itself was absent, so
            // an explicit articletype wins.
            if( !_Init._IsEmpty( incoming_articletype ) && _Init._IsEmpty( ArticleType ) )
            {
                ArticleType = incoming_articletype;

            }
            DataSet OneArticle = null;
            bool isIssue = false;
            string ArticleAuthor = string.Empty;
            string ArticleAuthorWebSite = string.Empty;
            string PictureNews = string.Empty;
            // Only a non-empty id triggers a lookup and OneArticle stays null otherwise, which is
            // why each later read of it is guarded by a non-empty ArticleID check.
            if( !_Init._IsEmpty( ArticleID ) )
            {
                OneArticle = _GetOneArticle( ArticleID , the_file_type );
                // With no matching row the id moves into PictureNews and ArticleID is cleared. The
                // page then renders as a new article but still carries that id into the file-type
                // and upload links.
                if( OneArticle.Tables[ 0 ].Rows.Count == 0 )
                {
                    PictureNews = ArticleID;
                    ArticleID = string.Empty;
                }
                else
                {
                    ArticleType = OneArticle.Tables[ 0 ].Rows[ 0 ][ "articletype" ].ToString();
                    // An article counts as issued exactly when its articlecompany column is
                    // non-empty. isIssue then decides which rows, checkboxes and buttons below are
                    // shown, checked or disabled.
                    isIssue = _Init._IsEmpty( OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlecompany" ].ToString() ) ? false : true;
                    ArticleAuthor = OneArticle.Tables[ 0 ].Rows[ 0 ][ "articleauthor" ].ToString();
                    ArticleAuthorWebSite = OneArticle.Tables[ 0 ].Rows[ 0 ][ "articleauthorwebsite" ].ToString();
                }
            }

            // A known article type, whether from the query or from the loaded row, overrides the
            // list path, so the category select preselects the article's own type.
            if( !_Init._IsEmpty( ArticleType ) )
            {
                UrlRelativePath = ArticleType;
            }
            tmpHtmlSource.Append( "<table cellpadding=\"4\" cellspacing=\"0\" style=\"height: 100%; width: 100%; margin-top:0px; margin-bottom:0px;\">" );
            tmpHtmlSource.Append( "<tr>" );
            tmpHtmlSource.Append( "<td align=\"left\" style=\"height: 26px\">" );
            // relativepath is sent back only when the request came with information_relativepath,
            // and it then carries ArticleType, not UrlRelativePath. String values pass through
            // _UrlArg because they sit in a single-quoted script string inside a double-quoted
            // attribute.
            tmpHtmlSource.Append( "<input type=\"button\" value=\"返回文章管理\" style=\"width: 100px\" onclick=\"window.location.href='CMS_ArticleManage.aspx?relativepath="
                                + ( _Init._IsEmpty( _GetRequestQuery( "information_relativepath" , string.Empty ) ) ? string.Empty : _UrlArg( ArticleType ) )
                                + "&information_hostid=" + _UrlArg( UrlHostID )
                                + "&pagesize=" + UrlPageSize
                                + "&cms_class=" + _UrlArg( UrlClass )
                                + "&cms_elite=" + UrlIsElite
                                + "&LanguageType=" + _UrlArg( UrlLanguageType )
                                + "&keywords=" + _UrlArg( UrlKeywords )
                                + "&datecondition=" + _UrlArg( UrlDateCondition ) + "'\" /></td>" );
            // The select is disabled for an existing article and for a picture-news id alike, so
            // it is editable here only when no id was given.
            tmpHtmlSource.Append( "<td align=\"right\"><select id=\"articletype\" name=\"articletype\" style=\"width: 200px\""
                                + ( !_Init._IsEmpty( ArticleID ) || !_Init._IsEmpty( PictureNews ) ? " disabled=\"disabled\"" : string.Empty )
                                + ">" + _GetSelectOption( UrlRelativePath ) );
            tmpHtmlSource.Append( "</select></td></tr>" );
            tmpHtmlSource.Append( "<tr><td colspan=\"2\" align=\"center\" valign=\"middle\" style=\"height: 34px\">" );
            // The title is shown only for a loaded article and is HTML-encoded before insertion.
            tmpHtmlSource.Append( "<span style=\"font-size:20px; vertical-align:middle\" id=\"spanTitleWord0\">" + ( !_Init._IsEmpty( ArticleID ) ? HttpUtility.HtmlEncode( OneArticle.Tables[ 0 ].Rows[ 0 ][ "articletitle" ].ToString() ) : string.Empty ) + "</span></td>" );
            tmpHtmlSource.Append( "</tr>" );
            tmpHtmlSource.Append( "<tr><td colspan=\"2\" align=\"center\" valign=\"middle\"  style=\"height: 14px\">" );

            Will.InitCompany.CompanyStruct companyInfo = Will.InitCompany.Company;

            // The norm/auto toggle appears only when there is an id. The active mode is a plain
            // button with the On background. The other button reloads this page with the opposite
            // file_type and the same article or picture-news id; its information_hostid carries
            // ArticleType, not UrlHostID.
            if( !_Init._IsEmpty( ArticleID ) || !_Init._IsEmpty( PictureNews ) )
            {
                if( the_file_type == "norm" )
                {
                    // LanOrder "0" gives Chinese captions and "1" English ones; any other value
                    // writes no toggle buttons at all.
                    if( companyInfo.LanOrder == "0" )
                    {
                        tmpHtmlSource.Append( "<input id=\"btnFileTypeNorm\" type=\"button\" value=\"内容\" class=\"FXinput_button10pt\" style=\"width: 60px; height: 22px; border: 0px; background-image: url(/Admin/Theme/ButtonBackgroundOn.gif); color:#666644; background-repeat: no-repeat; \" />" );
                        tmpHtmlSource.Append( "<input id=\"btnFileTypeAuto\" type=\"button\" value=\"网页\" class=\"FXinput_button10pt\" style=\"width: 60px; height: 22px; border: 0px; background-image: url(/Admin/Theme/ButtonBackground.gif); color:#666644; background-repeat: no-repeat; \" onclick=\"window.location.href='CMS_ArticleCreate.aspx?file_type=auto&relativepath="
                                            + _UrlArg( UrlRelativePath ) + "&articleid=" + _UrlArg( _Init._IsEmpty( ArticleID ) ? PictureNews : ArticleID ) + "&information_hostid=" + _UrlArg( ArticleType )
                                            + "'\" onmouseout=\"this.style.backgroundPosition=''\"  onmouseover=\"this.style.backgroundPosition='-60px'\">" );
                    }
                    else if( companyInfo.LanOrder == "1" )
                    {
                        tmpHtmlSource.Append( "<input id=\"btnFileTypeNorm\" type=\"button\" value=\"Norm\" class=\"FXinput_button8pt\" style=\"width: 60px; height: 22px; border: 0px; background-image: url(/Admin/Theme/ButtonBackgroundOn.gif); color:#666644; background-repeat: no-repeat; \" />" );
                        tmpHtmlSource.Append( "<input id=\"btnFileTypeAuto\" type=\"button\" value=\"Auto\" class=\"FXinput_button8pt\" style=\"width: 60px; height: 22px; border: 0px; background-image: url(/Admin/Theme/ButtonBackground.gif); color:#666644; background-repeat: no-repeat; \" onclick=\"window.location.href='CMS_ArticleCreate.aspx?file_type=auto&relativepath="
                                            + _UrlArg( UrlRelativePath ) + "&articleid=" + _UrlArg( _Init._IsEmpty( ArticleID ) ? PictureNews : ArticleID ) + "&information_hostid=" + _UrlArg( ArticleType )
                                            + "'\" onmouseout=\"this.style.backgroundPosition=''\"  onmouseover=\"this.style.backgroundPosition='-60px'\">" );
                    }
                }
                else if( the_file_type == "auto" )
                {
                    if( companyInfo.LanOrder == "0" )
                    {
                        tmpHtmlSource.Append( "<input id=\"btnFileTypeNorm\" type=\"button\" value=\"内容\" class=\"FXinput_button10pt\" style=\"width: 60px; height: 22px; border: 0px; background-image: url(/Admin/Theme/ButtonBackground.gif); color:#666644; background-repeat: no-repeat; \" onclick=\"window.location.href='CMS_ArticleCreate.aspx?file_type=norm&relativepath="
                                            + _UrlArg( UrlRelativePath ) + "&articleid=" + _UrlArg( _Init._IsEmpty( ArticleID ) ? PictureNews : ArticleID ) + "&information_hostid=" + _UrlArg( ArticleType )
                                            + "'\" onmouseout=\"this.style.backgroundPosition=''\"  onmouseover=\"this.style.backgroundPosition='-60px'\" />" );
                        tmpHtmlSource.Append( "<input id=\"btnFileTypeAuto\" type=\"button\" value=\"网页\" class=\"FXinput_button10pt\" style=\"width: 60px; height: 22px; border: 0px; background-image: url(/Admin/Theme/ButtonBackgroundOn.gif); color:#666644; background-repeat: no-repeat; \" />" );
                    }
                    else if( companyInfo.LanOrder == "1" )
                    {
                        tmpHtmlSource.Append( "<input id=\"btnFileTypeNorm\" type=\"button\" value=\"Norm\" class=\"FXinput_button8pt\" style=\"width: 60px; height: 22px; border: 0px; background-image: url(/Admin/Theme/ButtonBackground.gif); color:#666644; background-repeat: no-repeat; \" onclick=\"window.location.href='CMS_ArticleCreate.aspx?file_type=norm&relativepath="
                                            + _UrlArg( UrlRelativePath ) + "&articleid=" + _UrlArg( _Init._IsEmpty( ArticleID ) ? PictureNews : ArticleID ) + "&information_hostid=" + _UrlArg( ArticleType )
                                            + "'\" onmouseout=\"this.style.backgroundPosition=''\"  onmouseover=\"this.style.backgroundPosition='-60px'\" />" );
                        tmpHtmlSource.Append( "<input id=\"btnFileTypeAuto\" type=\"button\" value=\"Auto\" class=\"FXinput_button8pt\" style=\"width: 60px; height: 22px; border: 0px; background-image: url(/Admin/Theme/ButtonBackgroundOn.gif); color:#666644; background-repeat: no-repeat; \" />" );
                    }
                }
            }
            else
            {
                ///不存在文章才隐藏网页文件栏
                tmpHtmlSource.Append( "<input type=\"button\"  style=\"display:none; \"value=\"\">" );
                tmpHtmlSource.Append( "<input type=\"button\"  style=\"display:none; \"value=\"\">" );
            }
            tmpHtmlSource.Append( "</td>" );
            tmpHtmlSource.Append( "</tr>" );
            tmpHtmlSource.Append( "<tr>" );
            tmpHtmlSource.Append( "<td colspan=\"2\" align=\"left\">" );
            tmpHtmlSource.Append( "<span style=\"font-size:16px\">副标题: </span><input id=\"articlesubtitle\" name=\"articlesubtitle\" type=\"text\" style=\"width: 400px\" value=\"" + ( !_Init._IsEmpty( ArticleID ) ? HttpUtility.HtmlEncode( OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlesubtitle" ].ToString() ) : string.Empty ) + "\" /><br />" );
            tmpHtmlSource.Append( "<span style=\"font-size:16px\">来源: </span><input id=\"articlesource\" name=\"articlesource\" type=\"text\" style=\"width: 400px\" value=\"" + ( !_Init._IsEmpty( ArticleID ) ? HttpUtility.HtmlEncode( OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlesource" ].ToString() ) : string.Empty ) + "\" /><br />" );
            string ArticleDate;
            // A new article defaults to today's date and an existing one shows its createtime,
            // both in the current culture's short date pattern.
            if( _Init._IsEmpty( ArticleID ) )
            {
                ArticleDate = DateTime.Now.ToShortDateString();
            }
            else
            {
                // createtime is read as text and parsed again, so its string form must be
                // parseable by DateTime.Parse under the current culture.
                ArticleDate = DateTime.Parse( OneArticle.Tables[ 0 ].Rows[ 0 ][ "createtime" ].ToString() ).ToShortDateString();
            }
            tmpHtmlSource.Append( "<span style=\"font-size:16px\">Time: </span><input id=\"articledate\" name=\"articledate\" type=\"text\" style=\"width: 120px\" value=\"" + ArticleDate + "\" /><br />" );
            tmpHtmlSource.Append( "<span style=\"font-size:16px\">网址: </span>" );
            tmpHtmlSource.Append( "<input id=\"articlewebsite\" name=\"articlewebsite\" type=\"text\" style=\"width: 400px\" value=\"" + ( !_Init._IsEmpty( ArticleID ) ? OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlewebsite" ].ToString() : string.Empty ) + "\" /></td>" );
            tmpHtmlSource.Append( "</tr>" );
            // The issue checkbox starts checked only for an issued article.
            tmpHtmlSource.Append( "<tr><td colspan=\"2\" align=\"left\"><span style=\"font-size:16px\">发布: </span><input id=\"articleissue\" name=\"articleissue\" type=\"checkbox\"" + ( isIssue ? " checked=\"checked\"" : string.Empty ) + ">" );
            ///动态加载文章模板
            if( !_Init._IsEmpty( ArticleID ) )
            {
                // A loaded article whose file type is not "norm" gets a visible 400px FrameName
                // iframe, whose onload points it at CMS_ArticleLoad.aspx, plus the hidden
                // FrameName2. A "norm" article gets only the hidden FrameName2.
                if( OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlefiletype" ].ToString() != "norm" )
                {
                    tmpHtmlSource.Append( "</td></tr><tr><td colspan=\"2\" align=\"left\" valign=\"top\" style=\"background-color: #f7f3e6\">" );
                    tmpHtmlSource.Append( _GetJsScriptCall( "Article_Load" ) );
                    tmpHtmlSource.Append( _GetJsScript( "function load_framename(){window.FrameName.location.href=\"CMS_ArticleLoad.aspx\";return true;}" ) );
                    // articletext is stored as bytes. It is decoded with the platform default
                    // encoding, HTML-decoded and passed through AutoChangeImg, then written
                    // between the iframe tags. A column value that is not a byte[] makes the cast
                    // throw.
                    tmpHtmlSource.Append( "<iframe marginWidth=0 marginHeight=0  width=\"100%\" height=\"400\" ScrolIIng=\"no\" border=\"0\" Frameborder=\"0\" id=\"FrameName\" name=\"FrameName\" style=\"display:block;\" onload=\"javascript:load_framename();\">"
                                                + AutoChangeImg( Server.HtmlDecode( System.Text.Encoding.Default.GetString( ( byte[] )OneArticle.Tables[ 0 ].Rows[ 0 ][ "articletext" ] ) ) ) + "</iframe>" );
                    tmpHtmlSource.Append( "</tr>" );
                    tmpHtmlSource.Append( "<tr><td colspan=\"2\" align=\"right\" valign=\"top\"  style=\"background-color: #f7f3e6\">" );
                    tmpHtmlSource.Append( "<iframe width=\"0%\" height=\"0\" ScrolIIng=\"no\" border=\"0\" Frameborder=\"0\" id=\"FrameName2\" name=\"FrameName2\" style=\"display:none;\">"
                                                + AutoChangeImg( Server.HtmlDecode( System.Text.Encoding.Default.GetString( ( byte[] )OneArticle.Tables[ 0 ].Rows[ 0 ][ "articletext" ] ) ) ) + "</iframe>" );
                    tmpHtmlSource.Append( "</td>" );
                }
                else
                {
                    tmpHtmlSource.Append( "</td></tr><tr><td colspan=\"2\" align=\"left\" valign=\"top\">" );
                    tmpHtmlSource.Append( "</tr>" );
                    tmpHtmlSource.Append( "<tr><td colspan=\"2\" align=\"right\" valign=\"top\">" );
                    // A "norm" article still places its decoded text in the hidden FrameName2, so
                    // the body is present in the page for both file types.
                    tmpHtmlSource.Append( "<iframe width=\"0%\" height=\"0\" ScrolIIng=\"no\" border=\"0\" Frameborder=\"0\" id=\"FrameName2\" name=\"FrameName2\" style=\"display:none;\">"
                                                + AutoChangeImg( Server.HtmlDecode( System.Text.Encoding.Default.GetString( ( byte[] )OneArticle.Tables[ 0 ].Rows[ 0 ][ "articletext" ] ) ) ) + "</iframe>" );
                    tmpHtmlSource.Append( " </td>" );
                }
            }
            else
            {
                // Without a loaded article, the visible FrameName loader is written whatever
                // file_type was requested, and both iframes start empty.
                tmpHtmlSource.Append( "</td></tr><tr><td colspan=\"2\" align=\"left\" valign=\"top\" style=\"background-color: #f7f3e6\">" );
                tmpHtmlSource.Append( _GetJsScriptCall( "Article_Load" ) );
                tmpHtmlSource.Append( _GetJsScript( "function load_framename(){window.FrameName.location.href=\"CMS_ArticleLoad.aspx\";return true;}" ) );
                tmpHtmlSource.Append( "<iframe marginWidth=0 marginHeight=0  width=\"100%\" height=\"400\" ScrolIIng=\"no\" border=\"0\" Frameborder=\"0\" id=\"FrameName\" name=\"FrameName\" style=\"display:block;clear:both\" onload=\"load_framename();\"></iframe>" );
                tmpHtmlSource.Append( "</tr>" );
                tmpHtmlSource.Append( "<tr><td colspan=\"2\" align=\"right\" valign=\"top\"  style=\"background-color: #f7f3e6\">" );
                tmpHtmlSource.Append( "<iframe width=\"0%\" height=\"0\" ScrolIIng=\"no\" border=\"0\" Frameborder=\"0\" id=\"FrameName2\" name=\"FrameName2\" style=\"display:none\"></iframe>" );
                tmpHtmlSource.Append( "</td>" );
            }

            tmpHtmlSource.Append( "</tr>" );
            // The summary, company/level and author rows are rendered hidden unless the article is
            // issued; an empty display value shows them.
            tmpHtmlSource.Append( "<tr id=\"trSummary\" style=\"display:" + ( isIssue ? string.Empty : "none" ) + "\">" );
            tmpHtmlSource.Append( "<td colspan=\"2\" align=\"left\">" );
            // The stored summary is HTML-decoded before it is encoded again, so stored entities
            // are not doubled: a stored "&amp;" decodes to "&" and is written once more as
            // "&amp;".
            tmpHtmlSource.Append( "<span style=\"font-size:16px\">摘要: </span><textarea id=\"articlesummary\" name=\"articlesummary\" style=\"width: 100%; height: 60px\">" + ( !_Init._IsEmpty( ArticleID ) ? HttpUtility.HtmlEncode( Server.HtmlDecode( OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlesummary" ].ToString() ) ) : string.Empty ) + "</textarea></td>" );
            tmpHtmlSource.Append( "</tr>" );
            tmpHtmlSource.Append( "<tr id=\"trCompany\" style=\"display:" + ( isIssue ? string.Empty : "none" ) + "\">" );
            tmpHtmlSource.Append( "<td colspan=\"2\" align=\"left\">" );
            tmpHtmlSource.Append( "<span style=\"font-size:16px\">单位: </span><input id=\"articlecompany\" name=\"articlecompany\" type=\"text\" style=\"width: 300px\" value=\"" + ( !_Init._IsEmpty( ArticleID ) ? OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlecompany" ].ToString() : string.Empty ) + "\" /> " );
            tmpHtmlSource.Append( "<span style=\"font-size:16px\">级别: </span><select id=\"articlelevel\" name=\"articlelevel\">" );
            // The nested conditional selects an option only for a loaded article whose
            // articlelevel equals that option's value, and an empty level selects "---". A new
            // article selects none, so the browser shows the first option.
            tmpHtmlSource.Append( "<option value=\"\"" + ( !_Init._IsEmpty( ArticleID ) ? OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlelevel" ].ToString() == string.Empty ? " selected" : string.Empty : string.Empty ) + ">---</option>" );
            tmpHtmlSource.Append( "<option value=\"1\"" + ( !_Init._IsEmpty( ArticleID ) ? OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlelevel" ].ToString() == "1" ? " selected" : string.Empty : string.Empty ) + ">1</option>" );
            tmpHtmlSource.Append( "<option value=\"2\"" + ( !_Init._IsEmpty( ArticleID ) ? OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlelevel" ].ToString() == "2" ? " selected" : string.Empty : string.Empty ) + ">2</option>" );
            tmpHtmlSource.Append( "<option value=\"3\"" + ( !_Init._IsEmpty( ArticleID ) ? OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlelevel" ].ToString() == "3" ? " selected" : string.Empty : string.Empty ) + ">3</option>" );
            tmpHtmlSource.Append( "<option value=\"4\"" + ( !_Init._IsEmpty( ArticleID ) ? OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlelevel" ].ToString() == "4" ? " selected" : string.Empty : string.Empty ) + ">4</option>" );
            tmpHtmlSource.Append( "</select></td>" );
            tmpHtmlSource.Append( "</tr>" );
            tmpHtmlSource.Append( "<tr id=\"trAuthor\" style=\"display:" + ( isIssue ? string.Empty : "none" ) + "\">" );
            tmpHtmlSource.Append( "<td colspan=\"2\" align=\"left\">" );
            // The author fields come from the variables filled at load time, so they are empty for
            // new articles and picture-news ids.
            tmpHtmlSource.Append( "<span style=\"font-size:16px\">作者: </span><input id=\"articleauthor\" name=\"articleauthor\" type=\"text\" style=\"width: 200px\" value=\""
                                + ( !_Init._IsEmpty( ArticleAuthor ) ? ArticleAuthor : string.Empty )
                                + "\" /> <a href=\"" + _Init.SysRelativePath + "/User/UserSelect.aspx?title=" + Server.UrlEncode( "作者" )
                                + "\" target=\"_blank\">" + Will.InitLanguage._GetLan( "选择作者" ) + "</a>" );
            tmpHtmlSource.Append( "<br />" );
            tmpHtmlSource.Append( "<span style=\"font-size:16px\">作者网址: </span><input id=\"articleauthorwebsite\" name=\"articleauthorwebsite\" type=\"text\" style=\"width: 300px\" value=\"" + ( !_Init._IsEmpty( ArticleAuthorWebSite ) ? ArticleAuthorWebSite : string.Empty ) + "\" /></td>" );
            tmpHtmlSource.Append( "</tr>" );
            tmpHtmlSource.Append( "<tr><td colspan=\"2\" align=\"right\">" );
            // A loaded article gets view and upload links keyed by its id and file type. Otherwise
            // OpenImageNew receives the file type first and then PictureNews, since ArticleID is
            // always empty in that branch; for a fully new article that value is empty too.
            if( !_Init._IsEmpty( ArticleID ) )
            {
                string ImageManageTitle = _GetMesIcon( false ) + "图片管理: ";
                tmpHtmlSource.Append( "<span style=\"font-size:12px\">" + ImageManageTitle
                                    + "<a href=\"javascript:void(0)\" onclick=\"OpenImageManage('" + _JsArg( ArticleID ) + "','" + _JsArg( the_file_type )
                                    + "')\">查看</a> <a href=\"javascript:void(0)\" onclick=\"OpenImageUpload('" + _JsArg( ArticleID ) + "','" + _JsArg( the_file_type )
                                    + "')\">上传</a></span>" );
            }
            else
            {
                string ImageUploadTitle = _GetMesIcon( false ) + "图片上传: ";
                tmpHtmlSource.Append( "<span style=\"font-size:12px\">" + ImageUploadTitle
                                    + "<a href=\"javascript:void(0)\" onclick=\"OpenImageNew('" + _JsArg( the_file_type ) + "','" + _JsArg( _Init._IsEmpty( ArticleID ) ? PictureNews : ArticleID )
                                    + "')\">上传</a></span>" );
            }
            // Cancel rebuilds the same return URL as the back button at the top, so both must
            // change together when a list filter is added.
            tmpHtmlSource.Append( " <input type=\"button\" value=\"取消\" style=\"width: 60px\" onclick=\"window.location.href='CMS_ArticleManage.aspx?relativepath="
                                + ( _Init._IsEmpty( _GetRequestQuery( "information_relativepath" , string.Empty ) ) ? string.Empty : _UrlArg( ArticleType ) )
                                + "&information_hostid=" + _UrlArg( UrlHostID )
                                + "&pagesize=" + UrlPageSize
                                + "&cms_class=" + _UrlArg( UrlClass )
                                + "&cms_elite=" + UrlIsElite
                                + "&LanguageType=" + _UrlArg( UrlLanguageType )
                                + "&keywords=" + _UrlArg( UrlKeywords )
                                + "&datecondition=" + _UrlArg( UrlDateCondition ) + "'\" /></td>" );
            // The elite checkbox is never prechecked, and it is disabled for an issued article.
            tmpHtmlSource.Append( "</tr><tr><td colspan=\"2\" align=\"left\"><input id=\"articleElite\" name=\"articleElite\" type=\"checkbox\"" + ( isIssue ? " disabled=\"disabled\"" : string.Empty ) + " />推荐</td></tr>" );
            tmpHtmlSource.Append( "<tr><td colspan=\"2\" align=\"left\">" );
            // Exactly one review radio is checked: "1" for an issued article and "0" otherwise.
            tmpHtmlSource.Append( "<input id=\"articleCheck1\" name=\"articleCheck\" type=\"radio\" value=\"1\"" + ( isIssue ? " checked=\"checked\"" : string.Empty ) + " />已审核" );
            tmpHtmlSource.Append( " <input id=\"articleCheck0\" name=\"articleCheck\" type=\"radio\" value=\"0\"" + ( isIssue ? string.Empty : " checked=\"checked\"" ) + " />未审核" );
            tmpHtmlSource.Append( "</td>" );
            tmpHtmlSource.Append( "</tr>" );
            tmpHtmlSource.Append( "</table>" );
            tmpHtmlSource.Append( "<table height=\"37\" width=\"100%\">" );
            tmpHtmlSource.Append( "<tr>" );
            tmpHtmlSource.Append( "<td align=\"center\" valign=\"middle\" height=\"45px\">" );
            tmpHtmlSource.Append( "<iframe marginWidth=0 marginHeight=0 width=\"100%\" height=\"350\" id=\"EDIT\" name=\"EDIT\" style=\"border-top-width: 0px; border-left-width: 0px; border-bottom-width: 0px; border-right-width: 0px\" frameBorder=no hspace=\"0\" vspace=\"0\" align=\"middle\"></iframe>" );
            tmpHtmlSource.Append( "</td>" );
            tmpHtmlSource.Append( "</tr>" );
            tmpHtmlSource.Append( "<tr>" );
            // Preview is hidden only for a loaded "norm" article; new articles and other file
            // types keep it.
            tmpHtmlSource.Append( "<td align=\"center\" height=\"51\"><input type=\"button\" id=\"btnPreview\" value=\"预览\" style=\"width: 103px; height: 26px;"
                                + ( !_Init._IsEmpty( ArticleID ) ? OneArticle.Tables[ 0 ].Rows[ 0 ][ "articlefiletype" ].ToString() == "norm" ? " display:none;" : string.Empty : string.Empty )
                                + "\" onclick=\"ArticlePreview();\" />" );
            // For an issued article the save and reset buttons are disabled, and the styled class
            // moves from them to the issue button.
            tmpHtmlSource.Append( " <input type=\"button\" value=\"发布文章\" id=\"ArticleCommit\" style=\"width: 103px; height: 26px;\"" + ( isIssue ? " class=\"FXinput_button10pt\"" : string.Empty ) + " onclick=\"FormSubmit('issue');\" />" );
            tmpHtmlSource.Append( " <input type=\"button\" value=\"保存文章\" id=\"ArticleSave\" style=\"width: 103px; height: 26px;\"" + ( isIssue ? " disabled=\"disabled\"" : " class=\"FXinput_button10pt\"" ) + " onclick=\"FormSubmit('save');\" />" );
            tmpHtmlSource.Append( " <input type=\"button\" value=\"重置\" id=\"ArticleReset\" style=\"width: 103px; height: 26px;\"" + ( isIssue ? " disabled=\"disabled\"" : " class=\"FXinput_button10pt\"" ) + " onclick=\"FormReset();\" />" );
            tmpHtmlSource.Append( "</td>" );
            tmpHtmlSource.Append( "</tr>" );
            tmpHtmlSource.Append( "</table>" );
            tmpHtmlSource.Append( "<br />" );
            // The shell receives the page title, the Article script and SysRelativePath as head
            // content, the form as body, and the Calendar and Article_Create scripts followed by a
            // call to ArticleCreateInit as the trailing script.
            Response.Write(
                 _GetPageHtml( _GetPageInit( "文章发布" , false ) ,
                 _GetJsScriptCall( "Article" , true ) + _GetJsScript( "var SysRelativePath=\"" + _Init.SysRelativePath + "\";" ) ,
                 tmpHtmlSource.ToString() , string.Empty , string.Empty ,
                 _GetJsScriptCall( "Calendar" ) + _GetJsScriptCall( "Article_Create" , true ) + "\r\n" +
                 _GetJsScript( "ArticleCreateInit();" ) , true ) );


        }
    }

    private static string _JsArg( string value )
    {
        // Backslashes are doubled first so that the backslashes added for quotes and line breaks
        // are not doubled again, e.g. a\b'c becomes a\\b\'c. The result is then attribute-encoded
        // because it sits inside a double-quoted attribute, whose entities the browser decodes
        // before running the script. Null becomes an empty string.
        string text = value == null ? string.Empty : value.Replace( "\\" , "\\\\" ).Replace( "'" , "\\'" ).Replace( "\r" , "\\r" ).Replace( "\n" , "\\n" );
        return HttpUtility.HtmlAttributeEncode( text );
    }

    private static string _UrlArg( string value )
    {
        // URL-encoding comes first so the value forms a valid query component, and _JsArg then
        // escapes the result for the script string and the attribute. A null input ends up as an
        // empty string.
        return _JsArg( HttpUtility.UrlEncode( value ) );
    }

    /// <summary>
    /// 动态加载下拉列表项
    /// </summary>
    /// <param name="selected">选中值</param>
    /// <returns>返回下拉列表项</returns>
    private String _GetSelectOption( string selected )
    {
        StringBuilder SelectOption = new StringBuilder();

        // The InformationType tree is read as a map from id to TreeStruct together with its list
        // of root ids. Without a root list, only a single empty "---" option is returned.
        Hashtable treeList = Will.Tree._GetTree( Will.TreeType.InformationType );

        ArrayList treeRootIDList = Will.Tree._GetTreeRoot( Will.TreeType.InformationType );

        if( treeRootIDList == null )
        {
            SelectOption.Append( "<option value=\"\">---</option>" );
        }
        else
        {
            // The counter starts at 0 and is shared by reference through the recursion, and
            // levelDotList starts empty so that root entries get no indent.
            int i = 0;
            ArrayList levelDotList = new ArrayList();
            SelectOption.Append( _GetSelectOption( treeList , treeRootIDList , 0 , ref i , levelDotList , selected ) );
        }

        return SelectOption.ToString();

    }

    /// <summary>
    /// 加载下拉列表项
    /// </summary>
    /// <param name="treeList"></param>
    /// <param name="nodeRootArray"></param>
    /// <param name="level"></param>
    /// <param name="id"></param>
    /// <param name="levelDotList"></param>
    /// <param name="selected"></param>
    /// <returns></returns>
    private string _GetSelectOption( Hashtable treeList , ArrayList nodeRootArray , int level , ref int id , ArrayList levelDotList , string selected )
    {
        // Walks the nodes depth-first, writing each option before its children, so descendants
        // directly follow their parent in the list.
        StringBuilder SelectOption = new StringBuilder();
        Will.InitCompany.CompanyStruct companyInfo = Will.InitCompany.Company;
        foreach( String key in nodeRootArray )
        {
            // id counts each node across all recursion levels, so id == 1 holds only for the very
            // first node. When nothing is selected, a preselected "---" option is therefore
            // written once, ahead of that node.
            id++;
            Will.Tree.TreeStruct tempModuleTreeStruct = ( Will.Tree.TreeStruct )treeList[ key ];
            if( selected.ToLower() == String.Empty && id == 1 )
            {
                SelectOption.Append( "<option value=\"\" selected>---</option>" );
            }
            String TreeName = String.Empty;
            // LanOrder "1" shows the English name; any other value shows the default name.
            if( companyInfo.LanOrder == "1" )
            {
                TreeName = tempModuleTreeStruct.EName;
            }
            else
            {
                TreeName = tempModuleTreeStruct.Name;
            }
            SelectOption.Append( "<option value=\"" + tempModuleTreeStruct.RID + "\"" );
            // The match against RID ignores letter case. selected must not be null, because
            // ToLower is called on it.
            if( selected.ToLower() == tempModuleTreeStruct.RID.ToLower() )
            {
                //默认选中值
                SelectOption.Append( " selected" );

            }

            SelectOption.Append( ">" );
            for( int h = 0 ; h < level ; h++ )
            {
                SelectOption.Append( levelDotList[ h ] );
            }
            SelectOption.Append( TreeName + "</option>" );

            // The prefix is pushed before recursing and popped afterwards, so siblings that follow
            // a subtree return to their own depth.
            if( tempModuleTreeStruct.Child.Count != 0 )
            {
                levelDotList.Add( "　|　" );
                SelectOption.Append( _GetSelectOption( treeList , tempModuleTreeStruct.Child , level + 1 , ref id , levelDotList , selected ) );
                levelDotList.RemoveAt( levelDotList.Count - 1 );
            }
        }
        return SelectOption.ToString();
    }
}
