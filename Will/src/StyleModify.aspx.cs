/*
 * Renders an admin form for editing one style entry kept inside a configuration source file, along
 * with favicon snippets taken from the current skin's head template. Page_Load passes straight to
 * Page_Run, which reads the Me, File and FileName query values, loads the file text, and cuts out
 * the entry tagged with File and Me up to its ")', " terminator. That entry is split into named
 * properties with ExtractBetweenScoped. Each property that is found is then removed from a working
 * copy with the two-argument Replace, so whatever is left over is shown as unparsed style code
 * next to the original. All markup is built in one StringBuilder and sent in a single
 * Response.Write on whichever exit path runs.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Will;
using System.Text;
using System.Configuration;
using System.Web.SessionState;
#pragma warning disable
public partial class Admin_Tools_StyleEditor_StyleModify : InitPage, System.Web.SessionState.IRequiresSessionState
{




    /// <summary>
    /// Gives the request's profile as a DefaultProfile by casting Context.Profile. The cast throws
    /// InvalidCastException if the configured profile is of another type.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    /// <summary>
    /// Gives the running application object typed as global_asax by casting
    /// Context.ApplicationInstance. This page's shown code never reads it.
    /// </summary>
    protected global_asax ApplicationInstance
    {
        get { return (global_asax)Context.ApplicationInstance; }
    }


    /// <summary>
    /// Page entry point. All work is delegated to Page_Run, so every request, GET or POST, rebuilds
    /// the same form from the query string.
    /// </summary>
    public void Page_Load(object sender, EventArgs e)
    { Page_Run(); }
    /// <summary>
    /// Has two exits. It returns early with a short notice when a style name is given but its tag
    /// is missing from the file. Otherwise it renders the full editor. Only query values and file
    /// contents feed the output; nothing is saved here.
    /// </summary>
    private void Page_Run()
    {
        // This local named Will hides the Will namespace inside the method, so every
        // Will.FindIndex and Will.ExtractBetweenScoped call below goes through this Text instance.
        Text Will = new Text();
        StringBuilder sbHtml = new StringBuilder();
        // Each of the three query reads passes string.Empty as its second argument. Missing
        // parameters therefore flow through the rest of the method as empty strings rather than
        // null, and the ToLower and Length calls below depend on that.
        string pMe = _GetRequestQuery("Me", string.Empty);
        string pFile = _GetRequestQuery("File", string.Empty);
        string pFileName = _GetRequestQuery("FileName", string.Empty);
        // Path of the source file that holds the style entries. AppSettings returns null for a
        // missing key, so the ToString call throws NullReferenceException if EvteTiaRootPath is
        // not configured.
        string FileName = ConfigurationManager.AppSettings["EvteTiaRootPath"].ToString() + "Inc/InitConfig.cs";
        string FileCode = string.Empty;
        string JsFileCode = string.Empty;
        // cInfo.SkinPath picks the skin folder whose Head/Head.cs template is searched for favicon
        // entries.
        InitCompany.CompanyStruct cInfo = InitCompany.Company;
        string tempFileName = string.Empty;
        string tempContent = string.Empty;
        string tempNewStrB = string.Empty;
        string tempNewStrF = string.Empty;
        // Takes the favicon branch when Me contains "-favicon" followed by File, compared in lower
        // case. For example, File "Blue" with Me "top-faviconblue" matches "-faviconblue". Both
        // branches read the same template. The only difference is the ".ico" prefix passed to the
        // four-argument Replace, which changes the key it searches for.
        if (pMe.ToLower().IndexOf("-favicon" + pFile.ToLower()) != -1)
        {
            tempFileName = "ASP/Inc/Files/TemplateCode/MasterTemplate/" + cInfo.SkinPath + "/Head/Head.cs";
            tempContent = _Init._GetFileCode(tempFileName);
            // The arguments reach the four-argument Replace as a="Favicon", pMe=pFile and
            // strMe=".ico", so with File "Blue" the key is "['.icoBlueFavicon]". The B result
            // looks for the capitalised suffix and the F result below looks for the lower-case
            // one. Either is empty when its key is missing.
            tempNewStrB = Replace(tempContent, "Favicon", pFile, ".ico");
            tempNewStrF = Replace(tempContent, "favicon", pFile, ".ico");
        }
        else
        {
            tempFileName = "ASP/Inc/Files/TemplateCode/MasterTemplate/" + cInfo.SkinPath + "/Head/Head.cs";
            tempContent = _Init._GetFileCode(tempFileName);
            // Same lookup as the favicon branch but without the ".ico" prefix, so with File "Blue"
            // the keys are "['BlueFavicon]" and "['Bluefavicon]".
            tempNewStrB = Replace(tempContent, "Favicon", pFile, string.Empty);
            tempNewStrF = Replace(tempContent, "favicon", pFile, string.Empty);
        }
        // The F snippet is only considered when the B snippet is non-empty. Both have
        // "BaseSkinsPath" removed and get a label line. The combined JsFileCode is later appended
        // as is, right after the name fields.
        if (!_Init._IsEmpty(tempNewStrB))
        {
            tempNewStrB = tempNewStrB.Replace("BaseSkinsPath", string.Empty);
            JsFileCode = "[新的样式B]：\r\n" + tempNewStrB + "\r\n\r\n";
            if (!_Init._IsEmpty(tempNewStrF))
            {
                tempNewStrF = tempNewStrF.Replace("BaseSkinsPath", string.Empty);
                JsFileCode = JsFileCode + "[新的样式F]：\r\n" + tempNewStrF + "\r\n\r\n";
            }
        }
        if (pMe.Length > 4 && pMe.ToLower().Substring(0, 4) == "http")
        {
            pMe = string.Empty;
        }
        // HTML-encoded copies are used wherever these values go into markup. The raw values are
        // still used for tag lookups in the file text and for building the style URL below.
        string htmlFile = HttpUtility.HtmlEncode(pFile);
        string htmlMe = HttpUtility.HtmlEncode(pMe);
        string htmlFileName = HttpUtility.HtmlEncode(pFileName);
        // The relative URL is built from "Styles/" + File + "/" + FileName with "';" appended, and
        // the result is HTML-encoded for use in href attributes.
        string htmlStyleUrl = HttpUtility.HtmlEncode(_Init._GetFileRelativeUrl("Styles/" + pFile + "/" + pFileName + "';"));
        // The configuration file is only read when a style name is present. With no name, FileCode
        // stays empty and every search block guarded by !bIsHave is skipped.
        if (!_Init._IsEmpty(pMe))
        {
            FileCode = _Init._GetFileCode(FileName);
        }
        sbHtml.Append("<div class=\"StyleModify\">\r\n");
        // The form posts to the relative URL of the configuration file. The QueryDate value comes
        // from _GetRandomNumFromDate with RandomLength.Short4, so the action URL differs from one
        // render to the next.
        sbHtml.Append("<form method=\"post\" action=\"" + _Init._GetFileRelativeUrl(FileName) + "?QueryDate=" + _Init._GetRandomNumFromDate(RandomLength.Short4) + "\">\r\n");
        sbHtml.Append("<input type=\"hidden\" name=\"File\" value=\"" + _Init._GetFileRelativeUrl("StyleEditor.aspx") + "\" />\r\n");
        // bIsHave is true only when Me is empty, after the "http" clearing above. Every !bIsHave
        // block below is therefore the path for a named style whose tag was found, and the true
        // case renders an empty form.
        bool bIsHave = false;
        if (_Init._IsEmpty(pMe))
        {
            bIsHave = true;
        }
        // Tag presence is tested case-insensitively by lowering both sides. File "Bar" with Me
        // "Top" looks for "[bartop]". If it is missing, a notice and a link to the style file are
        // written raw, without the _GetPageHtml wrapper used at the end, and the method returns.
        if (!bIsHave && FileCode.ToLower().IndexOf("[" + pFile.ToLower() + pMe.ToLower() + "]") == -1)
        {
            sbHtml.Append("<input type=\"hidden\" name=\"Mode\" value=\"Save\" />\r\n");
            sbHtml.Append(_GetInfoBox("风格专辑中\"" + htmlFile + htmlMe + "\"分类风格还没有添加！"));
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("<div class=\"Table_Base_TD_Base\" style=\"width:300px;\">\r\n");
            sbHtml.Append("		&nbsp;\r\n");
            sbHtml.Append("		前往 <a target=\"_blank\" href=\"" + htmlStyleUrl + "\">\r\n");
            sbHtml.Append("		添加该分类风格</a>\r\n");
            sbHtml.Append("</div>\r\n");
            Response.Write(sbHtml.ToString());
            return;
        }
        string strBaseMenuBackground = string.Empty;
        string strBaseMenuColor = string.Empty;
        int startPos;
        int endPos;
        // Offset arithmetic for File "Bar" and Me "Top": the tag "[BarTop]" is 3+3+2 = 8
        // characters, so startPos lands just after "]". endPos is found in the remaining
        // substring, so it is a length, not an absolute index. Substring(startPos, endPos) returns
        // everything up to but excluding ")', ". strBaseMenuColor starts as a lower-cased, trimmed
        // copy that the property removals below shrink.
        if (!bIsHave)
        {
            startPos = Will.FindIndex(FileCode, "[" + pFile + pMe + "]", true) + pFile.Length + pMe.Length + 2;
            endPos = Will.FindIndex(FileCode.Substring(startPos, FileCode.Length - startPos), ")', ", false);
            strBaseMenuBackground = FileCode.Substring(startPos, endPos);
            strBaseMenuColor = strBaseMenuBackground.ToLower().Trim();
        }
        string strGray = string.Empty;
        int startPosGray = 0;
        int endPosGray = 0;
        int lengGray = 0;
        // The value for "[BarTop-Gray]" (13 characters) is taken from startPosGray + 3 + 3 + 9 =
        // start + 15, which is two characters beyond the closing bracket. The terminator search
        // again gives a length relative to that point. When either the tag or the terminator is
        // not found, strGray stays empty.
        if (!bIsHave)
        {
            startPosGray = Will.FindIndex(FileCode, "[" + pFile + pMe + "-Gray]", true);
            endPosGray = startPosGray + pFile.Length + pMe.Length + 9;
            lengGray = 0;
            if (startPosGray != -1)
            {
                lengGray = Will.FindIndex(FileCode.Substring(endPosGray, FileCode.Length - endPosGray), ")', ", false);
            }
            if (startPosGray != -1 && lengGray != -1)
            {
                strGray = FileCode.Substring(endPosGray, lengGray);
            }
        }
        string strSelect = string.Empty;
        int startPosSelect = 0;
        int endPosSelect = 0;
        int lengSelect = 0;
        // For "[BarTop-Select]" (15 characters) the value starts at start + 3 + 3 + 10 = start +
        // 16, one character past the closing bracket. If the tag or the ")', " terminator is
        // missing, strSelect stays empty.
        if (!bIsHave)
        {
            startPosSelect = Will.FindIndex(FileCode, "[" + pFile + pMe + "-Select]", true);
            endPosSelect = startPosSelect + pFile.Length + pMe.Length + 10;
            lengSelect = 0;
            if (startPosSelect != -1)
            {
                lengSelect = Will.FindIndex(FileCode.Substring(endPosSelect, FileCode.Length - endPosSelect), ")', ", false);
            }
            if (startPosSelect != -1 && lengSelect != -1)
            {
                strSelect = FileCode.Substring(endPosSelect, lengSelect);
            }
        }
        string strFaDiv = string.Empty;
        // For "[BarTop-FaDiv]" (14 characters) the value starts at start + 3 + 3 + 12 = start +
        // 18, four characters past the closing bracket. These positions are local to the block,
        // and a missing tag or terminator leaves strFaDiv empty.
        if (!bIsHave)
        {
            int startPosFaDiv = Will.FindIndex(FileCode, "[" + pFile + pMe + "-FaDiv]", true);
            int endPosFaDiv = startPosFaDiv + pFile.Length + pMe.Length + 12;
            int lengFaDiv = 0;
            if (startPosFaDiv != -1)
            {
                lengFaDiv = Will.FindIndex(FileCode.Substring(endPosFaDiv, FileCode.Length - endPosFaDiv), ")', ", false);
            }
            if (startPosFaDiv != -1 && lengFaDiv != -1)
            {
                strFaDiv = FileCode.Substring(endPosFaDiv, lengFaDiv);
            }
        }
        // From here on both cases share one form. The hidden Mode field is always "Save", and the
        // info box text depends only on whether a style name was given.
        sbHtml.Append("<input type=\"hidden\" name=\"Mode\" value=\"Save\" />\r\n");
        if (!bIsHave)
        {
            sbHtml.Append(_GetInfoBox("风格专辑中已添加的\"" + htmlFileName + "\"分类风格"));
        }
        else
        {
            sbHtml.Append(_GetInfoBox("风格专辑中还没有添加的\"" + htmlFileName + "\"分类风格"));
        }
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("<div class=\"Table_Base\" style=\"clear:both;\">\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"width:220px;\">\r\n");
        // With no style name, File and Me travel as hidden fields and cannot be edited. For an
        // existing entry they are editable text inputs. In both cases the favicon snippet text
        // collected in JsFileCode follows the inputs.
        if (bIsHave)
        {
            sbHtml.Append("		名称：");
            sbHtml.Append("<input type=\"hidden\" name=\"StyleFile\" value=\"" + htmlFile + "\" /><input type=\"hidden\" name=\"StyleMe\" value=\"" + htmlMe + "\">\r\n" + JsFileCode);
        }
        else
        {
            sbHtml.Append("		名称：");
            sbHtml.Append("<input name=\"StyleFile\" value=\"" + htmlFile + "\" style=\"border:#cccccc 1px solid;height:20px;line-height:20px;\" /><input name=\"StyleMe\" value=\"" + htmlMe + "\">\r\n" + JsFileCode);
        }
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"width:260px;\">\r\n");
        // The onclick script builds its URL from BaseBar_BaseSite and BaseBar_BaseUrl, which this
        // method never defines; they must exist in the page's script for the editor window to
        // open. The path adds _GetSkinUrl("Styles/") and the Style_Sample.css sample name.
        sbHtml.Append("		<a style=\"cursor:pointer;\" onclick=\"window.open(BaseBar_BaseSite + BaseBar_BaseUrl + '/SkinsEditor.aspx?Path=../Styles/");
        sbHtml.Append(_GetSkinUrl("Styles/") + "&Skins=Style_Sample.css");
        sbHtml.Append("','mywindow','fullscreen=0,width=800px,height=600px,scrollbars=1,resizable=1,copyhistory=0');return false;\">风格样式编辑器草稿样本</a>");
        // File and Me are URL-encoded for the query string first and then HTML-encoded for the
        // href attribute. That order keeps characters such as "&" valid in both layers.
        sbHtml.Append("&nbsp;&nbsp;<a target=\"_blank\" href=\"http://www.demo.example/Demo.aspx?Style=" + HttpUtility.HtmlEncode(HttpUtility.UrlEncode(pFile + pMe)) + "\">");
        sbHtml.Append("		进入该分类风格相应的<br>演示程序查看风格样式</a>\r\n");
        sbHtml.Append("	<a href=\"" + _Init._GetFileRelativeUrl("Admin/Tools/SkinsEditor/SkinsEditor_Doc.htm") + "\" target=\"_blank\">");
        sbHtml.Append("风格样式编辑器帮助说明文档");
        sbHtml.Append("</a>\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("</div>\r\n");
        // Every property below follows the same three steps. First the value is read from the
        // original entry text with ExtractBetweenScoped, using its own opening marker and the
        // shared "', " terminator. Then an empty result becomes string.Empty, and any other result
        // is lower-cased and trimmed. Finally the text "marker + value + "', "" is removed from
        // strBaseMenuColor. Any exception in this block is swallowed, so the page still renders
        // with whatever rows were appended before it.
        try
        {
            string tempZhushi = Will.ExtractBetweenScoped(strBaseMenuBackground, "'(', '", "', ", null, "\\");
            tempZhushi = _Init._IsEmpty(tempZhushi) ? string.Empty : tempZhushi.ToLower().Trim();
            // The removal uses the value before any comment marker is stripped from it, so the
            // removed text matches what is actually in the entry. Stripping first would leave the
            // property in the leftover code.
            strBaseMenuColor = Replace(strBaseMenuColor, "'(', '" + tempZhushi + "', ");
            string strComments = "//";
            if (tempZhushi.IndexOf(@"/*") != -1)
            {
                tempZhushi = tempZhushi.Replace(@"/*", string.Empty);
                strComments = @"/*";
            }
            else if (tempZhushi.IndexOf(@"//") != -1)
            {
                tempZhushi = tempZhushi.Replace(@"//", string.Empty);
                strComments = @"//";
            }
            string tempHeight = Will.ExtractBetweenScoped(strBaseMenuBackground, "'border-top: '", "', ", null, "\\");
            tempHeight = _Init._IsEmpty(tempHeight) ? string.Empty : tempHeight.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'border-top: '" + tempHeight + "', ");
            string strHeightComments = "//";
            if (tempHeight.IndexOf(@"/*") != -1)
            {
                tempHeight = tempHeight.Replace(@"/*", string.Empty);
                strHeightComments = @"/*";
            }
            else if (tempHeight.IndexOf(@"//") != -1)
            {
                tempHeight = tempHeight.Replace(@"//", string.Empty);
                strHeightComments = @"//";
            }
            string tempPx0 = Will.ExtractBetweenScoped(strBaseMenuBackground, "'px, from:'", "', ", null, "\\");
            tempPx0 = _Init._IsEmpty(tempPx0) ? string.Empty : tempPx0.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'px, from:'" + tempPx0 + "', ");
            string strPxComments = @"//";
            if (tempPx0.IndexOf(@"//") != -1)
            {
                tempPx0 = tempPx0.Replace(@"//", string.Empty);
                strPxComments = @"//";
            }
            else if (tempPx0.IndexOf("/*") != -1)
            {
                tempPx0 = tempPx0.Replace("/*", string.Empty);
                strPxComments = @"/*";
            }
            sbHtml.Append("<div class=\"Table_Base\">\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		头部\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		注释：");
            // The comment text is written into the value attribute as extracted, already
            // lower-cased and stripped of its marker.
            sbHtml.Append("<input name=\"Comments\" value=\"" + tempZhushi + "\" style=\"width:200px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("		<select name=\"CommentsType\">\r\n");
            sbHtml.Append("			<option value=\"//\">//</option>\r\n");
            sbHtml.Append("			<option value=\"/*\">/*</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            // The select boxes carry no selected attribute. The detected marker is passed on only
            // through this script variable, one per select, and its name must stay in step with
            // whatever reads it on the client.
            sbHtml.Append(_GetJsScript("var BaseCommentsType = '" + strComments.ToLower() + "';"));
            sbHtml.Append("		高度：");
            sbHtml.Append("<input onKeyUp=\"InputNumberKeyHint(this);\" NumberX=\"\" name=\"Height\" value=\"" + tempHeight + "\" style=\"width:40px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("		<select name=\"HeightType\">\r\n");
            sbHtml.Append("			<option value=\"//\">//</option>\r\n");
            sbHtml.Append("			<option value=\"/*\">/*</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BaseHeightType = '" + strHeightComments.ToLower() + "';"));
            sbHtml.Append("		间距：");
            sbHtml.Append("<input onKeyUp=\"InputNumberKeyHint(this);\" NumberX=\"\" name=\"Px\" value=\"" + tempPx0 + "\" style=\"width:40px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("		<select name=\"PxType\">\r\n");
            sbHtml.Append("			<option value=\"//\">//</option>\r\n");
            sbHtml.Append("			<option value=\"/*\">/* */</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BasePxType = '" + strPxComments.ToLower() + "';"));
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("</div>\r\n");
            // A colour value containing "Left0_", tested on the trimmed value before lower-casing,
            // is treated as empty. The removal then looks for "'Color', '', " rather than the real
            // entry. Comment markers are stripped only after the removal, for the same reason as
            // above.
            string cssColourUp = Will.ExtractBetweenScoped(strBaseMenuBackground, "'Color', '", "', ", null, "\\");
            cssColourUp = _Init._IsEmpty(cssColourUp) || cssColourUp.Trim().IndexOf("Left0_") != -1 ? string.Empty : cssColourUp.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'Color', '" + cssColourUp + "', ");
            cssColourUp = cssColourUp.Replace("//", string.Empty).Replace("/*", string.Empty);
            // Background colour follows the same "Left0_" rule and order as the text colour, and
            // feeds the BarColorOk0 input.
            string cssColourDown = Will.ExtractBetweenScoped(strBaseMenuBackground, "'Background', '", "', ", null, "\\");
            cssColourDown = _Init._IsEmpty(cssColourDown) || cssColourDown.Trim().IndexOf("Left0_") != -1 ? string.Empty : cssColourDown.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'Background', '" + cssColourDown + "', ");
            cssColourDown = cssColourDown.Replace("//", string.Empty).Replace("/*", string.Empty);
            string cssColourHeight = Will.ExtractBetweenScoped(strBaseMenuBackground, "'Size', '", "', ", null, "\\");
            cssColourHeight = _Init._IsEmpty(cssColourHeight) ? string.Empty : cssColourHeight.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'Size', '" + cssColourHeight + "', ");
            string tempFromColor0Red = "/*";
            if (cssColourHeight.IndexOf("/*") != -1)
            {
                cssColourHeight = cssColourHeight.Replace("/*", string.Empty);
                tempFromColor0Red = "/*";
            }
            else if (cssColourHeight.IndexOf("//") != -1)
            {
                cssColourHeight = cssColourHeight.Replace("//", string.Empty);
                tempFromColor0Red = "//";
            }
            sbHtml.Append("<div class=\"Table_Base\">\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		颜色\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		文字颜色：");
            // The text colour input has the id BarColorLeft0, which the BaseSelect variable
            // written at the end of the page points to with "#BarColorLeft0".
            sbHtml.Append("<input onKeyUp=\"InputColorKeyHint(this,'BarColorLeft0');\" BarColorColor=\"\" id=\"BarColorLeft0\" name=\"BarColorLeft0\" value=\"" + cssColourUp + "\" style=\"width:90px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("		背景颜色：");
            sbHtml.Append("<input onKeyUp=\"InputColorKeyHint(this,'BarColorOk0');\" BarColorColor=\"\" id=\"BarColorOk0\" name=\"BarColorOk0\" value=\"" + cssColourDown + "\" style=\"width:90px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("		字号：");
            sbHtml.Append("<input onKeyUp=\"InputNumberKeyHint(this);\" NumberX=\"\" name=\"FontSize\" value=\"" + cssColourHeight + "\" style=\"width:40px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("		<select name=\"SizeType\">\r\n");
            sbHtml.Append("			<option value=\"/*\">/*</option>\r\n");
            sbHtml.Append("			<option value=\"//\">// 单行注释</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BaseSizeType = '" + tempFromColor0Red.ToLower() + "';"));
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("</div>\r\n");
            // Font family, indent, weight, font style and decoration are all read and removed
            // before the text row is rendered, so the leftover code no longer contains any of
            // them.
            string tempFontFamily = Will.ExtractBetweenScoped(strBaseMenuBackground, "'FontFamily', '", "', ", null, "\\");
            tempFontFamily = _Init._IsEmpty(tempFontFamily) ? string.Empty : tempFontFamily.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'FontFamily', '" + tempFontFamily + "', ");
            string tempIndent = Will.ExtractBetweenScoped(strBaseMenuBackground, "'Indent', '", "', ", null, "\\");
            tempIndent = _Init._IsEmpty(tempIndent) ? string.Empty : tempIndent.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'Indent', '" + tempIndent + "', ");
            string tempWeight = Will.ExtractBetweenScoped(strBaseMenuBackground, "'Weight', '", "', ", null, "\\");
            tempWeight = _Init._IsEmpty(tempWeight) ? string.Empty : tempWeight.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'Weight', '" + tempWeight + "', ");
            string tempFontStyle = Will.ExtractBetweenScoped(strBaseMenuBackground, "'FontStyle', '", "', ", null, "\\");
            tempFontStyle = _Init._IsEmpty(tempFontStyle) ? string.Empty : tempFontStyle.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'FontStyle', '" + tempFontStyle + "', ");
            string tempDecoration = Will.ExtractBetweenScoped(strBaseMenuBackground, "'Decoration', '", "', ", null, "\\");
            tempDecoration = _Init._IsEmpty(tempDecoration) ? string.Empty : tempDecoration.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'Decoration', '" + tempDecoration + "', ");
            sbHtml.Append("<div class=\"Table_Base\">\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		文字\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		字体：");
            // The list is lower-cased, and the test looks for the value followed by a comma.
            // "arial" matches "arial,", and an empty value matches the first comma, so empty
            // values also get the select. A value that fails the test gets a free text input
            // instead, and no BaseFontFamily variable is written.
            string strFontFamilyList = "宋体,黑体,楷体,仿宋,微软雅黑,新宋体,隶书,幼圆,华文细黑,华文楷体,arial,verdana,tahoma,georgia,times new roman,courier new,helvetica,sans-serif,serif,";
            if (strFontFamilyList.ToLower().IndexOf(tempFontFamily.ToLower() + ",") != -1)
            {
                sbHtml.Append("		<select name=\"FontFamily\">\r\n");
                sbHtml.Append("			<option value=\"\">默认</option>\r\n");
                sbHtml.Append("			<option value=\"\">--------</option>\r\n");
                sbHtml.Append("			<option value=\"宋体\">宋体</option>\r\n");
                sbHtml.Append("			<option value=\"黑体\">黑体</option>\r\n");
                sbHtml.Append("			<option value=\"楷体\">楷体</option>\r\n");
                sbHtml.Append("			<option value=\"仿宋\">仿宋</option>\r\n");
                sbHtml.Append("			<option value=\"微软雅黑\">微软雅黑</option>\r\n");
                sbHtml.Append("			<option value=\"新宋体\">新宋体</option>\r\n");
                sbHtml.Append("			<option value=\"隶书\">隶书</option>\r\n");
                sbHtml.Append("			<option value=\"幼圆\">幼圆</option>\r\n");
                sbHtml.Append("			<option value=\"华文细黑\">华文细黑</option>\r\n");
                sbHtml.Append("			<option value=\"华文楷体\">华文楷体</option>\r\n");
                sbHtml.Append("			<option value=\"\">--------</option>\r\n");
                sbHtml.Append("			<option value=\"arial\">Arial</option>\r\n");
                sbHtml.Append("			<option value=\"verdana\">Verdana</option>\r\n");
                sbHtml.Append("			<option value=\"tahoma\">Tahoma</option>\r\n");
                sbHtml.Append("			<option value=\"georgia\">Georgia</option>\r\n");
                sbHtml.Append("			<option value=\"times new roman\">Times New Roman</option>\r\n");
                sbHtml.Append("			<option value=\"courier new\">Courier New</option>\r\n");
                sbHtml.Append("			<option value=\"helvetica\">Helvetica</option>\r\n");
                sbHtml.Append("			<option value=\"sans-serif\">sans-serif</option>\r\n");
                sbHtml.Append("			<option value=\"serif\">serif</option>\r\n");
                sbHtml.Append("		</select>\r\n");
                sbHtml.Append(_GetJsScript("var BaseFontFamily = '" + tempFontFamily.ToLower() + "';"));
            }
            else
            {
                sbHtml.Append("<input name=\"FontFamily\" value=\"" + tempFontFamily + "\" style=\"width:120px;height:20px;line-height:18px;\">\r\n");
            }
            sbHtml.Append("		<div>\r\n");
            sbHtml.Append("		缩进：<input onKeyUp=\"InputNumberKeyHint(this);\" NumberX=\"\" name=\"Indent\" value=\"" + tempIndent + "\" style=\"width:40px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("		<span>px</span>\r\n");
            // BaseIndent is written whether or not indent has a value. The value is already
            // lower-cased and trimmed from the extraction step.
            sbHtml.Append(_GetJsScript("var BaseIndent = '" + tempIndent + "';"));
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		粗细：");
            // The weight list is not lower-cased, but tempWeight already is. "bold" gets the
            // select with BaseFontWeight set, while "700" is not in the list and gets a 60px text
            // input with no variable.
            string strWeightList = "normal,bold,bolder,lighter,100,300,600,900,";
            if (strWeightList.IndexOf(tempWeight + ",") != -1)
            {
                sbHtml.Append("		<select name=\"FontWeight\">\r\n");
                sbHtml.Append("			<option value=\"\">默认</option>\r\n");
                sbHtml.Append("			<option value=\"normal\">normal</option>\r\n");
                sbHtml.Append("			<option value=\"bold\">bold</option>\r\n");
                sbHtml.Append("			<option value=\"bolder\">bolder</option>\r\n");
                sbHtml.Append("			<option value=\"lighter\">lighter</option>\r\n");
                sbHtml.Append("			<option value=\"100\">100</option>\r\n");
                sbHtml.Append("			<option value=\"300\">300</option>\r\n");
                sbHtml.Append("			<option value=\"600\">600</option>\r\n");
                sbHtml.Append("			<option value=\"900\">900</option>\r\n");
                sbHtml.Append("		</select>\r\n");
                sbHtml.Append(_GetJsScript("var BaseFontWeight = '" + tempWeight.ToLower() + "';"));
            }
            else
            {
                sbHtml.Append("<input name=\"FontWeight\" value=\"" + tempWeight + "\" style=\"width:60px;height:20px;line-height:18px;\">\r\n");
            }
            // Only "none", "italic" and the empty value pass this test. Anything else, such as
            // "oblique", is shown in a text input, and only the select path writes BaseFontStyle.
            string strFontStyleList = "none,italic,";
            sbHtml.Append("		样式：");
            if (strFontStyleList.IndexOf(tempFontStyle + ",") != -1)
            {
                sbHtml.Append("		<select name=\"FontStyle\">\r\n");
                sbHtml.Append("			<option value=\"\">默认</option>\r\n");
                sbHtml.Append("			<option value=\"none\">none</option>\r\n");
                sbHtml.Append("			<option value=\"italic\">italic</option>\r\n");
                sbHtml.Append(_GetJsScript("var BaseFontStyle = '" + tempFontStyle.ToLower() + "';"));
            }
            else
            {
                sbHtml.Append("<input name=\"FontStyle\" value=\"" + tempFontStyle + "\" style=\"width:60px;height:20px;line-height:18px;\">\r\n");
            }
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append("		<br>\r\n");
            // Decoration is always a select, whatever the stored value. BaseDecoration carries the
            // value even if it is not one of the listed options.
            sbHtml.Append("		装饰：<select name=\"Decoration\">\r\n");
            sbHtml.Append("			<option value=\"\">默认</option>\r\n");
            sbHtml.Append("			<option value=\"none\">none</option>\r\n");
            sbHtml.Append("			<option value=\"underline\">underline</option>\r\n");
            sbHtml.Append("			<option value=\"line-through\">line-through</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BaseDecoration = '" + tempDecoration + "';"));
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("</div>\r\n");
            // The image value keeps its wrapper in the removal text. For display, values over six
            // characters lose their first four and last character: "url(bg.gif)" (11 characters)
            // becomes "bg.gif)" and then "bg.gif". Values of six characters or fewer, such as
            // "url(a)", are shown unchanged.
            string tempImage = Will.ExtractBetweenScoped(strBaseMenuBackground, "'Image', '", "', ", null, "\\");
            tempImage = _Init._IsEmpty(tempImage) ? string.Empty : tempImage.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'Image', '" + tempImage + "', ");
            if (!_Init._IsEmpty(tempImage) && tempImage.Length > 6)
            {
                tempImage = tempImage.Substring(4, tempImage.Length - 4);
                tempImage = tempImage.Substring(0, tempImage.Length - 1);
            }
            string tempImageSize = Will.ExtractBetweenScoped(strBaseMenuBackground, "'ImageSize', '", "', ", null, "\\");
            tempImageSize = _Init._IsEmpty(tempImageSize) ? string.Empty : tempImageSize.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'ImageSize', '" + tempImageSize + "', ");
            string tempImageRepeat = Will.ExtractBetweenScoped(strBaseMenuBackground, "'ImageRepeat', '", "', ", null, "\\");
            tempImageRepeat = _Init._IsEmpty(tempImageRepeat) ? string.Empty : tempImageRepeat.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'ImageRepeat', '" + tempImageRepeat + "', ");
            string tempImagePosition = Will.ExtractBetweenScoped(strBaseMenuBackground, "'ImagePosition', '", "', ", null, "\\");
            tempImagePosition = _Init._IsEmpty(tempImagePosition) ? string.Empty : tempImagePosition.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'ImagePosition', '" + tempImagePosition + "', ");
            sbHtml.Append("<div class=\"Table_Base\">\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		背景图片\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		图片：");
            sbHtml.Append("<input name=\"BackgroundImage\" value=\"" + tempImage + "\" style=\"width:200px;height:20px;line-height:18px;\">\r\n");
            // The browse link opens the Upload folder under _Init.SysRelativePath in a new window.
            // Choosing a file there does not fill the input.
            sbHtml.Append("		<a target=\"_blank\" href=\"" + _Init.SysRelativePath + "Upload/\">浏览图片</a>\r\n");
            sbHtml.Append("		<div>\r\n");
            sbHtml.Append("		大小：<input name=\"BackgroundSize\" value=\"" + tempImageSize + "\" style=\"width:60px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("		<span>图片大小</span>\r\n");
            sbHtml.Append(_GetJsScript("var BaseBackgroundSize = '" + tempImageSize + "';"));
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		重复：");
            sbHtml.Append("		<select name=\"BackgroundRepeat\">\r\n");
            sbHtml.Append("			<option value=\"\">默认</option>\r\n");
            sbHtml.Append("			<option value=\"repeat\">repeat</option>\r\n");
            sbHtml.Append("			<option value=\"repeat-x\">repeat-x</option>\r\n");
            sbHtml.Append("			<option value=\"repeat-y\">repeat-y</option>\r\n");
            sbHtml.Append("			<option value=\"no-repeat\">no-repeat</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BaseBackgroundRepeat = '" + tempImageRepeat.ToLower() + "';"));
            sbHtml.Append("		位置：");
            // Only the single keywords left, center and right, or an empty value, get the select.
            // A combined value such as "left top" fails the "left top," test and is shown in a
            // 100px text input without a BaseBackgroundPosition variable.
            string strPositionList = "left,center,right,";
            if (strPositionList.IndexOf(tempImagePosition + ",") != -1)
            {
                sbHtml.Append("		<select name=\"BackgroundPosition\">\r\n");
                sbHtml.Append("			<option value=\"\">默认</option>\r\n");
                sbHtml.Append("			<option value=\"left\">left</option>\r\n");
                sbHtml.Append("			<option value=\"center\">center</option>\r\n");
                sbHtml.Append("			<option value=\"right\">right</option>\r\n");
                sbHtml.Append("		</select>\r\n");
                sbHtml.Append(_GetJsScript("var BaseBackgroundPosition = '" + tempImagePosition.ToLower() + "';"));
            }
            else
            {
                sbHtml.Append("<input name=\"BackgroundPosition\" value=\"" + tempImagePosition + "\" style=\"width:100px;height:20px;line-height:18px;\">\r\n");
            }
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("</div>\r\n");
            // Fifteen border values are read here: style, width and colour for each of the four
            // sides, then the same three for all sides. Each is removed from the leftover code
            // before any border row is drawn.
            string tempBorderTopStyle = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderTopStyle', '", "', ", null, "\\");
            tempBorderTopStyle = _Init._IsEmpty(tempBorderTopStyle) ? string.Empty : tempBorderTopStyle.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderTopStyle', '" + tempBorderTopStyle + "', ");
            string tempBorderTopWidth = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderTopWidth', '", "', ", null, "\\");
            tempBorderTopWidth = _Init._IsEmpty(tempBorderTopWidth) ? string.Empty : tempBorderTopWidth.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderTopWidth', '" + tempBorderTopWidth + "', ");
            string tempBorderTopColor = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderTopColor', '", "', ", null, "\\");
            tempBorderTopColor = _Init._IsEmpty(tempBorderTopColor) ? string.Empty : tempBorderTopColor.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderTopColor', '" + tempBorderTopColor + "', ");
            string tempBorderRightStyle = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderRightStyle', '", "', ", null, "\\");
            tempBorderRightStyle = _Init._IsEmpty(tempBorderRightStyle) ? string.Empty : tempBorderRightStyle.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderRightStyle', '" + tempBorderRightStyle + "', ");
            string tempBorderRightWidth = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderRightWidth', '", "', ", null, "\\");
            tempBorderRightWidth = _Init._IsEmpty(tempBorderRightWidth) ? string.Empty : tempBorderRightWidth.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderRightWidth', '" + tempBorderRightWidth + "', ");
            string tempBorderRightColor = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderRightColor', '", "', ", null, "\\");
            tempBorderRightColor = _Init._IsEmpty(tempBorderRightColor) ? string.Empty : tempBorderRightColor.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderRightColor', '" + tempBorderRightColor + "', ");
            string tempBorderBottomStyle = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderBottomStyle', '", "', ", null, "\\");
            tempBorderBottomStyle = _Init._IsEmpty(tempBorderBottomStyle) ? string.Empty : tempBorderBottomStyle.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderBottomStyle', '" + tempBorderBottomStyle + "', ");
            string tempBorderBottomWidth = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderBottomWidth', '", "', ", null, "\\");
            tempBorderBottomWidth = _Init._IsEmpty(tempBorderBottomWidth) ? string.Empty : tempBorderBottomWidth.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderBottomWidth', '" + tempBorderBottomWidth + "', ");
            string tempBorderBottomColor = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderBottomColor', '", "', ", null, "\\");
            tempBorderBottomColor = _Init._IsEmpty(tempBorderBottomColor) ? string.Empty : tempBorderBottomColor.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderBottomColor', '" + tempBorderBottomColor + "', ");
            string tempBorderLeftStyle = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderLeftStyle', '", "', ", null, "\\");
            tempBorderLeftStyle = _Init._IsEmpty(tempBorderLeftStyle) ? string.Empty : tempBorderLeftStyle.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderLeftStyle', '" + tempBorderLeftStyle + "', ");
            string tempBorderLeftWidth = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderLeftWidth', '", "', ", null, "\\");
            tempBorderLeftWidth = _Init._IsEmpty(tempBorderLeftWidth) ? string.Empty : tempBorderLeftWidth.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderLeftWidth', '" + tempBorderLeftWidth + "', ");
            string tempBorderLeftColor = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderLeftColor', '", "', ", null, "\\");
            tempBorderLeftColor = _Init._IsEmpty(tempBorderLeftColor) ? string.Empty : tempBorderLeftColor.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderLeftColor', '" + tempBorderLeftColor + "', ");
            string tempBorderStyle = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderStyle', '", "', ", null, "\\");
            tempBorderStyle = _Init._IsEmpty(tempBorderStyle) ? string.Empty : tempBorderStyle.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderStyle', '" + tempBorderStyle + "', ");
            string tempBorderWidth = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderWidth', '", "', ", null, "\\");
            tempBorderWidth = _Init._IsEmpty(tempBorderWidth) ? string.Empty : tempBorderWidth.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderWidth', '" + tempBorderWidth + "', ");
            string tempBorderColor = Will.ExtractBetweenScoped(strBaseMenuBackground, "'BorderColor', '", "', ", null, "\\");
            tempBorderColor = _Init._IsEmpty(tempBorderColor) ? string.Empty : tempBorderColor.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'BorderColor', '" + tempBorderColor + "', ");
            sbHtml.Append("<div class=\"Table_Base\" id=\"BorderTop\">\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		边框\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		上边框：");
            // This one style list is shared by all five border rows. A style in the list gets the
            // select with its Base…Style variable. Any other style gets a text input, and the
            // height of that input differs slightly between rows.
            string strBorderStyleList = "solid,dashed,dotted,double,groove,ridge,inset,outset,";
            if (strBorderStyleList.IndexOf(tempBorderTopStyle + ",") != -1)
            {
                sbHtml.Append("		<select name=\"BorderTopStyle\">\r\n");
                sbHtml.Append("			<option value=\"\">默认</option>\r\n");
                sbHtml.Append("			<option value=\"solid\">solid</option>\r\n");
                sbHtml.Append("			<option value=\"dashed\">dashed</option>\r\n");
                sbHtml.Append("			<option value=\"dotted\">dotted</option>\r\n");
                sbHtml.Append("			<option value=\"double\">double</option>\r\n");
                sbHtml.Append("			<option value=\"groove\">groove</option>\r\n");
                sbHtml.Append("			<option value=\"ridge\">ridge</option>\r\n");
                sbHtml.Append("			<option value=\"inset\">inset</option>\r\n");
                sbHtml.Append("			<option value=\"outset\">outset</option>\r\n");
                sbHtml.Append("		</select>\r\n");
                sbHtml.Append(_GetJsScript("var BaseBorderTopStyle = '" + tempBorderTopStyle.ToLower() + "';"));
            }
            else
            {
                sbHtml.Append("<input name=\"BorderTopStyle\" value=\"" + tempBorderTopStyle + "\" style=\"width:60px;height:20px;line-height:18px;\">\r\n");
            }
            sbHtml.Append("		<div>\r\n");
            sbHtml.Append("		宽度：<input onKeyUp=\"InputNumberKeyHint(this);\" NumberX=\"\" name=\"BorderTopWidth\" value=\"" + tempBorderTopWidth + "\" style=\"width:40px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("		<span>上边框宽度(px)</span>\r\n");
            sbHtml.Append(_GetJsScript("var BaseBorderTopWidth = '" + tempBorderTopWidth + "';"));
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		<br>\r\n");
            // Colour is always a fixed select, so a stored colour such as "#123456" has no
            // matching option. It still reaches the client through BaseBorderTopColor.
            sbHtml.Append("		颜色：<select name=\"BorderTopColor\">\r\n");
            sbHtml.Append("			<option value=\"\">默认</option>\r\n");
            sbHtml.Append("			<option value=\"#000000\">黑色</option>\r\n");
            sbHtml.Append("			<option value=\"#ffffff\">白色</option>\r\n");
            sbHtml.Append("			<option value=\"#ff0000\">红色</option>\r\n");
            sbHtml.Append("			<option value=\"#00ff00\">绿色</option>\r\n");
            sbHtml.Append("			<option value=\"#0000ff\">蓝色</option>\r\n");
            sbHtml.Append("			<option value=\"#808080\">灰色</option>\r\n");
            sbHtml.Append("			<option value=\"#c0c0c0\">银色</option>\r\n");
            sbHtml.Append("			<option value=\"transparent\">透明</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BaseBorderTopColor = '" + tempBorderTopColor.ToLower() + "';"));
            sbHtml.Append("		<span>边框颜色</span>\r\n");
            sbHtml.Append("		<br>\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("</div>\r\n");
            // The right, bottom and left rows repeat the top row's structure, changing only the
            // field names, labels, variable names and element ids.
            sbHtml.Append("<div class=\"Table_Base\" id=\"BorderRight\">\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		&nbsp;\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"width:200px;\">\r\n");
            sbHtml.Append("		右边框：");
            if (strBorderStyleList.IndexOf(tempBorderRightStyle + ",") != -1)
            {
                sbHtml.Append("		<select name=\"BorderRightStyle\">\r\n");
                sbHtml.Append("			<option value=\"\">默认</option>\r\n");
                sbHtml.Append("			<option value=\"solid\">solid</option>\r\n");
                sbHtml.Append("			<option value=\"dashed\">dashed</option>\r\n");
                sbHtml.Append("			<option value=\"dotted\">dotted</option>\r\n");
                sbHtml.Append("			<option value=\"double\">double</option>\r\n");
                sbHtml.Append("			<option value=\"groove\">groove</option>\r\n");
                sbHtml.Append("			<option value=\"ridge\">ridge</option>\r\n");
                sbHtml.Append("			<option value=\"inset\">inset</option>\r\n");
                sbHtml.Append("			<option value=\"outset\">outset</option>\r\n");
                sbHtml.Append("		</select>\r\n");
                sbHtml.Append(_GetJsScript("var BaseBorderRightStyle = '" + tempBorderRightStyle.ToLower() + "';"));
            }
            else
            {
                sbHtml.Append("<input name=\"BorderRightStyle\" value=\"" + tempBorderRightStyle + "\" style=\"width:60px;height:20px;line-height:18px;\">\r\n");
            }
            sbHtml.Append("		<div>\r\n");
            sbHtml.Append("		宽度：<input onKeyUp=\"InputNumberKeyHint(this);\" NumberX=\"\" name=\"BorderRightWidth\" value=\"" + tempBorderRightWidth + "\" style=\"width:40px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("		<span>右边框宽度(px)</span>\r\n");
            sbHtml.Append(_GetJsScript("var BaseBorderRightWidth = '" + tempBorderRightWidth + "';"));
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		<br>\r\n");
            sbHtml.Append("		颜色：<select name=\"BorderRightColor\">\r\n");
            sbHtml.Append("			<option value=\"\">默认</option>\r\n");
            sbHtml.Append("			<option value=\"#000000\">黑色</option>\r\n");
            sbHtml.Append("			<option value=\"#ffffff\">白色</option>\r\n");
            sbHtml.Append("			<option value=\"#ff0000\">红色</option>\r\n");
            sbHtml.Append("			<option value=\"#00ff00\">绿色</option>\r\n");
            sbHtml.Append("			<option value=\"#0000ff\">蓝色</option>\r\n");
            sbHtml.Append("			<option value=\"#808080\">灰色</option>\r\n");
            sbHtml.Append("			<option value=\"#c0c0c0\">银色</option>\r\n");
            sbHtml.Append("			<option value=\"transparent\">透明</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BaseBorderRightColor = '" + tempBorderRightColor.ToLower() + "';"));
            sbHtml.Append("		<span>边框颜色</span>\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("<div class=\"Table_Base\" id=\"BorderBottom\">\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		&nbsp;\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"width:200px;\">\r\n");
            sbHtml.Append("		下边框：");
            if (strBorderStyleList.IndexOf(tempBorderBottomStyle + ",") != -1)
            {
                sbHtml.Append("		<select name=\"BorderBottomStyle\">\r\n");
                sbHtml.Append("			<option value=\"\">默认</option>\r\n");
                sbHtml.Append("			<option value=\"solid\">solid</option>\r\n");
                sbHtml.Append("			<option value=\"dashed\">dashed</option>\r\n");
                sbHtml.Append("			<option value=\"dotted\">dotted</option>\r\n");
                sbHtml.Append("			<option value=\"double\">double</option>\r\n");
                sbHtml.Append("			<option value=\"groove\">groove</option>\r\n");
                sbHtml.Append("			<option value=\"ridge\">ridge</option>\r\n");
                sbHtml.Append("			<option value=\"inset\">inset</option>\r\n");
                sbHtml.Append("			<option value=\"outset\">outset</option>\r\n");
                sbHtml.Append("		</select>\r\n");
                sbHtml.Append(_GetJsScript("var BaseBorderBottomStyle = '" + tempBorderBottomStyle.ToLower() + "';"));
            }
            else
            {
                sbHtml.Append("<input name=\"BorderBottomStyle\" value=\"" + tempBorderBottomStyle + "\" style=\"width:60px;height:20px;line-height:18px;\">\r\n");
            }
            sbHtml.Append("		<div>\r\n");
            sbHtml.Append("		宽度：<input onKeyUp=\"InputNumberKeyHint(this);\" NumberX=\"\" name=\"BorderBottomWidth\" value=\"" + tempBorderBottomWidth + "\" style=\"width:40px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("		<span>下边框宽度(px)</span>\r\n");
            sbHtml.Append(_GetJsScript("var BaseBorderBottomWidth = '" + tempBorderBottomWidth + "';"));
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		<br>\r\n");
            sbHtml.Append("		颜色：<select name=\"BorderBottomColor\">\r\n");
            sbHtml.Append("			<option value=\"\">默认</option>\r\n");
            sbHtml.Append("			<option value=\"#000000\">黑色</option>\r\n");
            sbHtml.Append("			<option value=\"#ffffff\">白色</option>\r\n");
            sbHtml.Append("			<option value=\"#ff0000\">红色</option>\r\n");
            sbHtml.Append("			<option value=\"#00ff00\">绿色</option>\r\n");
            sbHtml.Append("			<option value=\"#0000ff\">蓝色</option>\r\n");
            sbHtml.Append("			<option value=\"#808080\">灰色</option>\r\n");
            sbHtml.Append("			<option value=\"#c0c0c0\">银色</option>\r\n");
            sbHtml.Append("			<option value=\"transparent\">透明</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BaseBorderBottomColor = '" + tempBorderBottomColor.ToLower() + "';"));
            sbHtml.Append("		<span>边框颜色</span>\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("<div class=\"Table_Base\" id=\"BorderLeft\">\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		&nbsp;\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"width:200px;\">\r\n");
            sbHtml.Append("		左边框：");
            if (strBorderStyleList.IndexOf(tempBorderLeftStyle + ",") != -1)
            {
                sbHtml.Append("		<select name=\"BorderLeftStyle\">\r\n");
                sbHtml.Append("			<option value=\"\">默认</option>\r\n");
                sbHtml.Append("			<option value=\"solid\">solid</option>\r\n");
                sbHtml.Append("			<option value=\"dashed\">dashed</option>\r\n");
                sbHtml.Append("			<option value=\"dotted\">dotted</option>\r\n");
                sbHtml.Append("			<option value=\"double\">double</option>\r\n");
                sbHtml.Append("			<option value=\"groove\">groove</option>\r\n");
                sbHtml.Append("			<option value=\"ridge\">ridge</option>\r\n");
                sbHtml.Append("			<option value=\"inset\">inset</option>\r\n");
                sbHtml.Append("			<option value=\"outset\">outset</option>\r\n");
                sbHtml.Append("		</select>\r\n");
                sbHtml.Append(_GetJsScript("var BaseBorderLeftStyle = '" + tempBorderLeftStyle.ToLower() + "';"));
            }
            else
            {
                sbHtml.Append("<input name=\"BorderLeftStyle\" value=\"" + tempBorderLeftStyle + "\" style=\"width:60px;height:22px;line-height:18px;\">\r\n");
            }
            sbHtml.Append("		<div>\r\n");
            sbHtml.Append("		宽度：<input onKeyUp=\"InputNumberKeyHint(this);\" NumberX=\"\" name=\"BorderLeftWidth\" value=\"" + tempBorderLeftWidth + "\" style=\"width:40px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("		<span>左边框宽度(px)</span>\r\n");
            sbHtml.Append(_GetJsScript("var BaseBorderLeftWidth = '" + tempBorderLeftWidth + "';"));
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		<br>\r\n");
            sbHtml.Append("		颜色：<select name=\"BorderLeftColor\">\r\n");
            sbHtml.Append("			<option value=\"\">默认</option>\r\n");
            sbHtml.Append("			<option value=\"#000000\">黑色</option>\r\n");
            sbHtml.Append("			<option value=\"#ffffff\">白色</option>\r\n");
            sbHtml.Append("			<option value=\"#ff0000\">红色</option>\r\n");
            sbHtml.Append("			<option value=\"#00ff00\">绿色</option>\r\n");
            sbHtml.Append("			<option value=\"#0000ff\">蓝色</option>\r\n");
            sbHtml.Append("			<option value=\"#808080\">灰色</option>\r\n");
            sbHtml.Append("			<option value=\"#c0c0c0\">银色</option>\r\n");
            sbHtml.Append("			<option value=\"transparent\">透明</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BaseBorderLeftColor = '" + tempBorderLeftColor.ToLower() + "';"));
            sbHtml.Append("		<span>边框颜色</span>\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("</div>\r\n");
            // The all-sides row uses the unprefixed names BorderStyle, BorderWidth and
            // BorderColor, which are separate form fields from the per-side ones.
            sbHtml.Append("<div class=\"Table_Base\" id=\"BorderAll\">\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		&nbsp;\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"width:200px;\">\r\n");
            sbHtml.Append("		全部边框：");
            if (strBorderStyleList.IndexOf(tempBorderStyle + ",") != -1)
            {
                sbHtml.Append("		<select name=\"BorderStyle\">\r\n");
                sbHtml.Append("			<option value=\"\">默认</option>\r\n");
                sbHtml.Append("			<option value=\"solid\">solid</option>\r\n");
                sbHtml.Append("			<option value=\"dashed\">dashed</option>\r\n");
                sbHtml.Append("			<option value=\"dotted\">dotted</option>\r\n");
                sbHtml.Append("			<option value=\"double\">double</option>\r\n");
                sbHtml.Append("			<option value=\"groove\">groove</option>\r\n");
                sbHtml.Append("			<option value=\"ridge\">ridge</option>\r\n");
                sbHtml.Append("			<option value=\"inset\">inset</option>\r\n");
                sbHtml.Append("			<option value=\"outset\">outset</option>\r\n");
                sbHtml.Append("		</select>\r\n");
                sbHtml.Append(_GetJsScript("var BaseBorderStyle = '" + tempBorderStyle.ToLower() + "';"));
            }
            else
            {
                sbHtml.Append("<input name=\"BorderStyle\" value=\"" + tempBorderStyle + "\" style=\"width:60px;height:24px;line-height:18px;\">\r\n");
            }
            sbHtml.Append("		<div>\r\n");
            sbHtml.Append("		宽度：<input onKeyUp=\"InputNumberKeyHint(this);\" NumberX=\"\" name=\"BorderWidth\" value=\"" + tempBorderWidth + "\" style=\"width:40px;height:20px;line-height:18px;\">\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("		<span>全部边框宽度(px)</span>\r\n");
            sbHtml.Append(_GetJsScript("var BaseBorderWidth = '" + tempBorderWidth + "';"));
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		<br>\r\n");
            sbHtml.Append("		颜色：<select name=\"BorderColor\">\r\n");
            sbHtml.Append("			<option value=\"\">默认</option>\r\n");
            sbHtml.Append("			<option value=\"#000000\">黑色</option>\r\n");
            sbHtml.Append("			<option value=\"#ffffff\">白色</option>\r\n");
            sbHtml.Append("			<option value=\"#ff0000\">红色</option>\r\n");
            sbHtml.Append("			<option value=\"#00ff00\">绿色</option>\r\n");
            sbHtml.Append("			<option value=\"#0000ff\">蓝色</option>\r\n");
            sbHtml.Append("			<option value=\"#808080\">灰色</option>\r\n");
            sbHtml.Append("			<option value=\"#c0c0c0\">银色</option>\r\n");
            sbHtml.Append("			<option value=\"transparent\">透明</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BaseBorderColor = '" + tempBorderColor.ToLower() + "';"));
            sbHtml.Append("		<span>边框颜色</span>\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("</div>\r\n");
            // Padding, margin, line height and display are always rendered as selects with fixed
            // options. The extracted values reach the client only through their Base… variables.
            string tempPadding = Will.ExtractBetweenScoped(strBaseMenuBackground, "'Padding', '", "', ", null, "\\");
            tempPadding = _Init._IsEmpty(tempPadding) ? string.Empty : tempPadding.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'Padding', '" + tempPadding + "', ");
            string tempMargin = Will.ExtractBetweenScoped(strBaseMenuBackground, "'Margin', '", "', ", null, "\\");
            tempMargin = _Init._IsEmpty(tempMargin) ? string.Empty : tempMargin.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'Margin', '" + tempMargin + "', ");
            string tempLineHeight = Will.ExtractBetweenScoped(strBaseMenuBackground, "'LineHeight', '", "', ", null, "\\");
            tempLineHeight = _Init._IsEmpty(tempLineHeight) ? string.Empty : tempLineHeight.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'LineHeight', '" + tempLineHeight + "', ");
            string tempDisplay = Will.ExtractBetweenScoped(strBaseMenuBackground, "'Display', '", "', ", null, "\\");
            tempDisplay = _Init._IsEmpty(tempDisplay) ? string.Empty : tempDisplay.ToLower().Trim();
            strBaseMenuColor = Replace(strBaseMenuColor, "'Display', '" + tempDisplay + "', ");
            sbHtml.Append("<div class=\"Table_Base\">\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		尺寸\r\n");
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("	<div class=\"Table_Base_TD_Base\" style=\"float:left;\">\r\n");
            sbHtml.Append("		内边距：");
            sbHtml.Append("		<select name=\"Padding\">\r\n");
            sbHtml.Append("			<option value=\"\">默认</option>\r\n");
            sbHtml.Append("			<option value=\"0px\">0px</option>\r\n");
            sbHtml.Append("			<option value=\"2px\">2px</option>\r\n");
            sbHtml.Append("			<option value=\"5px\">5px</option>\r\n");
            sbHtml.Append("			<option value=\"10px\">10px</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BasePadding = '" + tempPadding.ToLower() + "';"));
            sbHtml.Append("		外边距：");
            sbHtml.Append("		<select name=\"Margin\">\r\n");
            sbHtml.Append("			<option value=\"\">默认</option>\r\n");
            sbHtml.Append("			<option value=\"0px\">0px</option>\r\n");
            sbHtml.Append("			<option value=\"auto\">auto</option>\r\n");
            sbHtml.Append("			<option value=\"2px\">2px</option>\r\n");
            sbHtml.Append("			<option value=\"5px\">5px</option>\r\n");
            sbHtml.Append("			<option value=\"10px\">10px</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BaseMargin = '" + tempMargin.ToLower() + "';"));
            sbHtml.Append("		行高：");
            sbHtml.Append("		<select name=\"LineHeight\">\r\n");
            sbHtml.Append("			<option value=\"\">默认</option>\r\n");
            sbHtml.Append("			<option value=\"18px\">18px</option>\r\n");
            sbHtml.Append("			<option value=\"20px\">20px</option>\r\n");
            sbHtml.Append("			<option value=\"24px\">24px</option>\r\n");
            sbHtml.Append("			<option value=\"30px\">30px</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BaseLineHeight = '" + tempLineHeight.ToLower() + "';"));
            sbHtml.Append("		显示：");
            sbHtml.Append("		<select name=\"Display\">\r\n");
            sbHtml.Append("			<option value=\"\">默认</option>\r\n");
            sbHtml.Append("			<option value=\"block\">block</option>\r\n");
            sbHtml.Append("			<option value=\"inline\">inline</option>\r\n");
            sbHtml.Append("		</select>\r\n");
            sbHtml.Append(_GetJsScript("var BaseDisplay = '" + tempDisplay.ToLower() + "';"));
            sbHtml.Append("</div>\r\n");
            sbHtml.Append("</div>\r\n");
        }
        catch { }
        // Runs after the property rows finish or after an exception stops them, so the captions
        // and textareas below always appear.
        sbHtml.Append("\r\n");
        // For an existing entry the caption shows File and FileName, plus the category and the
        // combined File+Me style name. With no style name the caption is marked as new. Both
        // branches link twice to the same style file URL.
        if (!bIsHave)
        {
            sbHtml.Append("<div class=\"Table_Base_TD_Caption\">" + htmlFile + " - " + htmlFileName + "</div>\r\n");
            sbHtml.Append("<a target=\"_blank\" href=\"" + htmlStyleUrl + "\">查看风格样式文件</a>\r\n");
            sbHtml.Append("&nbsp;&nbsp;");
            sbHtml.Append("<span>分类：" + htmlFile + "&nbsp;风格：" + htmlFile + htmlMe + "</span>\r\n");
            sbHtml.Append("<a href=\"" + htmlStyleUrl + "\">查看风格样式文件</a>\r\n");
        }
        else
        {
            sbHtml.Append("<div class=\"Table_Base_TD_Caption\">新建：" + htmlFile + " - " + htmlFileName + "</div>\r\n");
            sbHtml.Append("<a target=\"_blank\" href=\"" + htmlStyleUrl + "\">查看风格样式文件</a>\r\n");
            sbHtml.Append("&nbsp;&nbsp;");
            sbHtml.Append("<a href=\"" + htmlStyleUrl + "\">查看风格样式文件</a>\r\n");
        }
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("<div class=\"Table_Base\" style=\"margin-top:10px;\">\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Caption\" style=\"font-weight:bold;\">\r\n");
        sbHtml.Append("		样式代码\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Base\">\r\n");
        // With no style name, strBaseMenuColor starts empty, and the two-argument Replace returns
        // an empty input unchanged. So in that case the StyleCode box always shows the "{}"
        // placeholder. Otherwise it shows the lower-cased leftover text after every recognised
        // property was removed.
        if (bIsHave && _Init._IsEmpty(strBaseMenuColor.Trim()))
        {
            strBaseMenuColor = "{}";
        }
        sbHtml.Append("		<textarea name=\"StyleCode\" style=\"width:98%;height:100px;\">" + strBaseMenuColor.ToLower() + "</textarea>\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Caption\">\r\n");
        sbHtml.Append("		原始代码\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Base\">\r\n");
        // The original entry text is shown lower-cased. With no style name it is empty, so the
        // "{}" placeholder is used here too.
        if (bIsHave && _Init._IsEmpty(strBaseMenuBackground.Trim()))
        {
            strBaseMenuBackground = "{}";
        }
        sbHtml.Append("		<textarea name=\"StyleSource\" style=\"width:98%;height:100px;\">" + strBaseMenuBackground.ToLower() + "</textarea>\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Caption\">\r\n");
        sbHtml.Append("		新的样式\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Base\" id=\"StylePreview\"></div>\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Caption\">\r\n");
        sbHtml.Append("		黑白模式\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Base\">\r\n");
        // The gray, select and hover texts are written exactly as cut from the file, not
        // lower-cased. Each is empty when its tag was missing or no style name was given.
        sbHtml.Append("		<textarea name=\"StyleGray\" style=\"width:98%;height:100px;\">" + strGray + "</textarea>\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Caption\">\r\n");
        sbHtml.Append("		选择时\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Base\">\r\n");
        sbHtml.Append("		<textarea name=\"StyleSelect\" style=\"width:98%;height:100px;\">" + strSelect + "</textarea>\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Caption\">\r\n");
        sbHtml.Append("		指针浮动时\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("	<div class=\"Table_Base_TD_Base\">\r\n");
        sbHtml.Append("		<textarea name=\"StyleFaDiv\" style=\"width:98%;height:100px;\">" + strFaDiv + "</textarea>\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("</div>\r\n");
        sbHtml.Append("<div style=\"text-align:center;\">\r\n");
        sbHtml.Append("	<input type=\"submit\" value=\"提交\">\r\n");
        sbHtml.Append("	<input type=\"reset\" value=\"重置\">\r\n");
        sbHtml.Append("</div>\r\n</form>\r\n");
        sbHtml.Append("<div id=\"StyleHint\"></div>\r\n");
        sbHtml.Append("<div id=\"StyleColorBox\"></div>\r\n");
        sbHtml.Append("</div>\r\n\r\n");
        string pageString = sbHtml.ToString();
        // The page is wrapped by _GetPageHtml with a title from _GetPageInit. The extra script
        // calls Call_ReadString and sets BaseSelect to the text colour input's id. The
        // string.Empty arguments fill the wrapper's other slots.
        Response.Write(_GetPageHtml(_GetPageInit("风格样式编辑器(层次概要模式)"), string.Empty,
            pageString, string.Empty, string.Empty, string.Empty + _GetJsScriptCall("Call_ReadString", true) + _GetJsScript("var BaseSelect = '#BarColorLeft0';") + string.Empty, true));
    }
    /// <summary>
    /// Removes the first match of a from FileCode and returns the text before it joined to the text
    /// after it. Letters are compared case-insensitively. Example: FileCode "x 'size', '12', y"
    /// with a "'size', '12', " matches at index 2 and returns "x y". a must have at least two
    /// characters, because a[0] and then a[1] are read before the length check.
    /// </summary>
    private string Replace(string FileCode, string a)
    {
        int Laeng = FileCode.Length;
        int iNum = -1;
        string strResult = string.Empty;
        for (int i = 0; i < Laeng; i++)
        {
            // Each character is compared as a one-character string lowered with ToLower, so "S"
            // and "s" match.
            char str = FileCode[i];
            if (str.ToString().ToLower() == a[0].ToString().ToLower())
            {

                int point = 1;
                // A candidate at the last character is never tested, since nothing follows it.
                if ((i + 1) < Laeng)
                {
                    // A space in FileCode that does not equal the expected character of a is
                    // passed over. Any other mismatch ends this candidate, and the outer loop
                    // moves on to the next position.
                    for (int n = (i + 1); n < Laeng; n++)
                    {
                        char str2 = FileCode[n];
                        if (str2.ToString().ToLower() == a[point].ToString().ToLower())
                        {
                            point++;
                        }
                        else if (FileCode[n] != ' ')
                        {
                            break;
                        }
                        if (point == a.Length)
                        {//如果完全等于，
                            iNum = i;
                            break;
                        }
                    }
                    // A match directly preceded by a backslash is not cut at that position, and
                    // scanning goes on from the next character.
                    if (iNum != -1)
                    {
                        bool booleanComments = true;
                        if (i > 0)
                        {
                            if (FileCode[i - 1].ToString() == "\\")
                            {
                                booleanComments = false;
                            }
                        }
                        if (booleanComments)
                        {
                            // The result is the prefix before the match plus the suffix after
                            // a.Length characters. If the match reaches the end of FileCode, only
                            // the prefix is returned. For example, "ab'x', " with a "'x', "
                            // returns "ab".
                            if (iNum > 0)
                            {
                                strResult += FileCode.Substring(0, iNum);
                            }
                            if ((iNum + a.Length) >= Laeng)
                            {
                                break;
                            }
                            strResult += FileCode.Substring((iNum + a.Length), Laeng - iNum - a.Length);
                            break;
                        }
                    }
                }
            }
        }
        // When no match was recorded, the input is returned unchanged. This includes an empty
        // FileCode, where the loop never runs.
        if (iNum == -1)
        {
            strResult = FileCode;
        }
        return strResult;
    }

    /// <summary>
    /// Returns the text that follows the key "['" + strMe + pMe + a + "]" up to the next ")', ".
    /// Example: strMe ".ico", pMe "Blue", a "Favicon" gives the key "['.icoBlueFavicon]". The
    /// result is empty when FindIndex reports -1 for the key.
    /// </summary>
    private string Replace(string FileCode, string a, string pMe, string strMe)
    {
        Text Will = new Text();
        string strResult = string.Empty;
        string strKey = "['" + strMe + pMe + a + "]";

        int point = Will.FindIndex(FileCode, strKey, false);
        int iNum = point + strKey.Length;
        int iNum2 = 0;
        if (point != -1)
        {
            // The terminator search starts at the key's own position, and adding point turns the
            // relative index back into an absolute one. The returned length iNum2 - iNum is
            // measured from the end of the key.
            iNum2 = Will.FindIndex(FileCode.Substring(point, FileCode.Length - point), ")', ", false) + point;
        }
        if (point != -1)
        {
            strResult = FileCode.Substring(iNum, iNum2 - iNum);
        }

        return strResult;
    }

}
