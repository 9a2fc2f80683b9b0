using System;
using System.Configuration;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Will;
using System.Web.UI.WebControls;

public partial class Admin_Tools_SkinEditor_SkinModify : InitPage
{
    /// <summary>
    /// Page_Run is called unconditionally, so the whole page is rebuilt and written on every
    /// request.
    /// </summary>
    public void Page_Load(object sender, EventArgs e)
    {
        this.Page_Run();
    }

    /// <summary>
    /// 加载参数
    /// </summary>
    private void Page_Run()
    {
        Will.Text mTextFun = new Will.Text();

        StringBuilder DataHtmlSB = new StringBuilder();

        string PostNameValue = this._GetRequestQuery(EnumPassBy.PostValue, String.Empty);   //保存模板名
        string DirNameValue = this._GetRequestQuery(EnumPassBy.PostValue2, String.Empty);   //使用目录 
        // The normalised directory is part of every marker searched below, so markers in the
        // configuration file must use forward slashes to match.
        DirNameValue = DirNameValue.Replace(@"\", "/");                                     //格式化为js目录
        string ModifyFileName = this._GetRequestQuery(EnumPassBy.QueryString, String.Empty);//编辑的指定的文件 

        // The SystemPath setting must be present, since .ToString() is called on the lookup result
        // directly; the file name is joined with backslashes onto that path.
        string SkinFilePath = ConfigurationManager.AppSettings[EnumWebConfigAppSettingPublicKey.SystemPath].ToString()
            + @"JS\ConfigFile\ConfigSystemSkinDisplay.htm";     //配置的文件
        string ModifyFileValue = string.Empty;                  //文件内容
        string CreateJsScript = string.Empty;

        //主页xml判断
        if (PostNameValue.ToLower().IndexOf(EnumInfoItemCode.DirCodeSkinMainDefaultValue) != -1)
        {
            InitCompany.CompanyStruct CurrStyle = InitCompany.Company;  //默认样式

            // Clearing the name makes IsNew true further down, so the main-page skin always opens
            // as a new form filled with defaults and never reads the file.
            PostNameValue = string.Empty;   //主页作为默认的覆盖值清空
        }

        //文件获取
        if (!this._Init._IsEmpty(PostNameValue))
            ModifyFileValue = this._Init._GetFileCode(SkinFilePath);

        //初始说明
        DataHtmlSB.Append(@"<div class=""li padding"">文件存放之前请注意，模板文件必须与xml样式文件组成目录对应。</div>");

        string FileNum = this._Init._GetRandomNumFromDate(RandomLength.Number04);

        DataHtmlSB.Append(@"<input name=""_id"" id=""_file"" type=""hidden"" value=""" + this._Init._GetFileRelativeUrl(SkinFilePath) + @"/*" + FileNum + @"*/"" />");    //文件路径
        DataHtmlSB.Append(@"<input name=""_rid"" id=""_relativefile"" type=""hidden"" value=""" + this._Init._GetFileRelativeUrl(@"Default.aspx") + @""" />");    //页面地址

        //是否新建
        bool IsNew = false;
        // PostNameValue is empty either because none was posted or because the main-page check
        // above cleared it; in both cases the file content is empty and unused.
        if (this._Init._IsEmpty(PostNameValue))
            IsNew = true;

        //基本判断
        if (!IsNew && ModifyFileValue.ToLower().IndexOf(@"/*path*/" + DirNameValue.ToLower() + PostNameValue.ToLower() + @"/*/path*/") == -1)
        {
            if (ModifyFileValue.ToLower().IndexOf(@"/*path*/" + DirNameValue.ToLower() + @"global_" + PostNameValue.ToLower() + @"/*/path*/") == -1)
            {
                DataHtmlSB.Append(@"<div class=""li"">");
                DataHtmlSB.Append(this._GetInfoBox(@"“" + HttpUtility.HtmlEncode(DirNameValue + PostNameValue) + @"”配置样式不存在！"));    //加载文件的指定样式
                DataHtmlSB.Append(@"</div>");

                DataHtmlSB.Append(@"<div class=""li""></div>");
                DataHtmlSB.Append(@"<div class=""li padding"">");
                DataHtmlSB.Append(@"<input type=""button"" class=""but"" value="" 返回列表页 "" js=""location.href='"
                    + this._Init._GetFileRelativeUrl(@"SkinIndex.aspx?skin=" + HttpUtility.UrlEncode(DirNameValue) + @"&file=" + HttpUtility.UrlEncode(ModifyFileName) + @"';") + @"""/>");

                DataHtmlSB.Append(@"</div><div class=""li"">");
                DataHtmlSB.Append(@"</div>");

                // The error output is written as a bare fragment without the _GetPageHtml wrapper,
                // and the return skips the form entirely.
                Response.Write(DataHtmlSB.ToString());
                return;
            }
        }
        // Whenever the global_ marker exists, the name gets the EnumMoreType.UniSkin prefix, even
        // if a plain marker exists as well; the later searches replace that prefix with a section
        // label to build each block's marker.
        if (!IsNew && ModifyFileValue.ToLower().IndexOf(@"/*path*/" + DirNameValue.ToLower() + @"global_" + PostNameValue.ToLower() + @"/*/path*/") != -1)
            PostNameValue = EnumMoreType.UniSkin + PostNameValue;


        //取出(_HtmlBase,_HtmlIndex,_HtmlList,_HtmlCon,_CssBase)的值
        string HtmlBaseValue = string.Empty;        //_HtmlBase
        string HtmlIndexValue = string.Empty;       //_HtmlIndex
        string HtmlListValue = string.Empty;        //_HtmlList
        string HtmlConValue = string.Empty;         //_HtmlCon
        string CssBaseValue = string.Empty;         //_CssBase
        string NewSkinTips = string.Empty;          //新建提示

        //截取内容文本
        if (!IsNew)
        {
            // Both positions are reused for each of the five blocks in turn; EndSubPos is a length
            // measured from StartSubPos, not an absolute index.
            int StartSubPos = 0;        //截取开始位置
            int EndSubPos = 0;          //截取结束位置

            // Start of the base block: match position plus the directory and name lengths plus 2.
            // For "skins/" and "blue" that is the match index + 6 + 4 + 2. Text.FindIndex is the
            // position finder here, and the offset assumes the returned index is where the marker
            // text starts.
            StartSubPos = mTextFun.FindIndex(ModifyFileValue, @"/*path*/" + DirNameValue + PostNameValue + @"/*/path*/", true) + DirNameValue.Length + PostNameValue.Length + 2;
            // LenIn equals -1 only when FindIndex returned -1, that is when the marker was not found.
            int LenIn = StartSubPos - (DirNameValue.Length + PostNameValue.Length + 2);
            if (LenIn != -1)
            {
                // The search runs on the tail that starts at StartSubPos, so the index it returns
                // is the block's length up to the first Rn, and that value is passed to Substring
                // as the length.
                EndSubPos = mTextFun.FindIndex(ModifyFileValue.Substring(StartSubPos, ModifyFileValue.Length - StartSubPos), EnumHtmlCode.Rn, false);
                HtmlBaseValue = ModifyFileValue.Substring(StartSubPos, EndSubPos);
            }

            // The general block's marker replaces the UniSkin prefix with "（通用）" and uses an
            // offset of 7 instead of 2. The offsets are computed from PostNameValue.Length, which
            // still includes the prefix, not from the replaced text. LenIn subtracts the same
            // constant it added, so the -1 test still recovers the raw FindIndex result.
            StartSubPos = mTextFun.FindIndex(ModifyFileValue, @"/*path*/" + DirNameValue + PostNameValue.Replace(EnumMoreType.UniSkin, @"（通用）") + @"/*/path*/", true) + DirNameValue.Length + PostNameValue.Length + 7;
            LenIn = StartSubPos - (DirNameValue.Length + PostNameValue.Length + 7);
            if (LenIn != -1)
            {
                EndSubPos = mTextFun.FindIndex(ModifyFileValue.Substring(StartSubPos, ModifyFileValue.Length - StartSubPos), EnumHtmlCode.Rn, false);
                HtmlIndexValue = ModifyFileValue.Substring(StartSubPos, EndSubPos);
            }

            // The list block works the same way, using the "（列）" label and an offset of 3.
            StartSubPos = mTextFun.FindIndex(ModifyFileValue, @"/*path*/" + DirNameValue + PostNameValue.Replace(EnumMoreType.UniSkin, @"（列）") + @"/*/path*/", true) + DirNameValue.Length + PostNameValue.Length + 3;
            LenIn = StartSubPos - (DirNameValue.Length + PostNameValue.Length + 3);
            if (LenIn != -1)
            {
                EndSubPos = mTextFun.FindIndex(ModifyFileValue.Substring(StartSubPos, ModifyFileValue.Length - StartSubPos), EnumHtmlCode.Rn, false);
                HtmlListValue = ModifyFileValue.Substring(StartSubPos, EndSubPos);
            }

            // The content block uses the "（内）" label and an offset of 2.
            StartSubPos = mTextFun.FindIndex(ModifyFileValue, @"/*path*/" + DirNameValue + PostNameValue.Replace(EnumMoreType.UniSkin, @"（内）") + @"/*/path*/", true) + DirNameValue.Length + PostNameValue.Length + 2;
            LenIn = StartSubPos - (DirNameValue.Length + PostNameValue.Length + 2);
            if (LenIn != -1)
            {
                EndSubPos = mTextFun.FindIndex(ModifyFileValue.Substring(StartSubPos, ModifyFileValue.Length - StartSubPos), EnumHtmlCode.Rn, false);
                HtmlConValue = ModifyFileValue.Substring(StartSubPos, EndSubPos);
            }

            // The block marked "（搜）" is stored in CssBaseValue and shown in the 样式 textarea.
            StartSubPos = mTextFun.FindIndex(ModifyFileValue, @"/*path*/" + DirNameValue + PostNameValue.Replace(EnumMoreType.UniSkin, @"（搜）") + @"/*/path*/", true) + DirNameValue.Length + PostNameValue.Length + 2;
            LenIn = StartSubPos - (DirNameValue.Length + PostNameValue.Length + 2);
            if (LenIn != -1)
            {
                EndSubPos = mTextFun.FindIndex(ModifyFileValue.Substring(StartSubPos, ModifyFileValue.Length - StartSubPos), EnumHtmlCode.Rn, false);
                CssBaseValue = ModifyFileValue.Substring(StartSubPos, EndSubPos);
            }
        }
        else
        {
            // HtmlBaseValue is assigned only in the branch above, so it is always empty here and
            // every new skin starts from the five InitProperty defaults plus the notice text.
            if (this._Init._IsEmpty(HtmlBaseValue))
            {
                HtmlBaseValue = InitProperty.DefaultSkinStyle;
                HtmlIndexValue = InitProperty.DefaultSkinStyleIndex;
                HtmlListValue = InitProperty.DefaultSkinStyleList;
                HtmlConValue = InitProperty.DefaultSkinStyleCon;
                CssBaseValue = InitProperty.DefaultSkinStyleCss;
                NewSkinTips = @"将自动建立为默认值，不允许保存他类。";
            }
        }

        //output
        DataHtmlSB.Append(@"<div class=""li"">");
        if (!IsNew)
            DataHtmlSB.Append(this._GetInfoBox(@"编辑样式：“" + HttpUtility.HtmlEncode(ModifyFileName) + @"”。"));
        else
            DataHtmlSB.Append(this._GetInfoBox(@"保存目录：“" + HttpUtility.HtmlEncode(ModifyFileName) + @"”。"));
        DataHtmlSB.Append(@"</div>");

        //configdata & status
        if (IsNew)
        {
            DataHtmlSB.Append(@"<div class=""li""><div class=""padding"">");
            DataHtmlSB.Append(this._GetMesIcon(true) + @"新主页样式" + NewSkinTips + @"</div>");
            DataHtmlSB.Append(@"</div>");
        }

        // In edit mode the heading is prefixed with "修改"; in new mode it has no prefix.
        DataHtmlSB.Append(@"<div class=""li padding"">" + (IsNew ? string.Empty : "修改") + @"样式值");
        DataHtmlSB.Append(@"（使用目录：");

        string NowDirName = PostNameValue;
        // A leading "global_" is removed case-insensitively for the hidden _dir value, so
        // "Global_blue" becomes "blue"; a name that is exactly "global_" is kept as is.
        if (PostNameValue.Length > 7 && PostNameValue.Substring(0, 7).ToLower() == @"global_" && PostNameValue.Length != 7)
            NowDirName = PostNameValue.Substring(7); //替换Global_
        // The new and edit branches append the same span and hidden _dir input, and CreateJsScript
        // is still empty in both.
        if (IsNew)
        {
            DataHtmlSB.Append(@"<span class=""red"">");
            DataHtmlSB.Append(@"“" + HttpUtility.HtmlEncode(DirNameValue) + @"”</span>。）<input name=""_dir"" type=""hidden"" value=""" + HttpUtility.HtmlAttributeEncode(NowDirName) + @""" />" + CreateJsScript + @"</div>");
        }
        else
        {
            DataHtmlSB.Append(@"<span class=""red"">");
            DataHtmlSB.Append(@"“" + HttpUtility.HtmlEncode(DirNameValue) + @"”</span>。）<input name=""_dir"" type=""hidden"" value=""" + HttpUtility.HtmlAttributeEncode(NowDirName) + @""" />" + CreateJsScript + @"</div>");
        }
        DataHtmlSB.Append(@"</div>");
        // Any exception while appending the editor markup is swallowed, and the page is still
        // written with whatever was appended before the failure.
        try//导入编辑器
        {
            //摘要
            DataHtmlSB.Append(@"<div class=""margin-tips"">");
            DataHtmlSB.Append(@"<span>摘要</span>");
            DataHtmlSB.Append(@"<div>");
            // The textarea names map to blocks as follows: default_0 list, default_1 content,
            // default_2 general, default_3 css, default_4 summary. Markup is appended in summary,
            // general, list, content, css order.
            DataHtmlSB.Append(@"<textarea id=""mickysave4"" name=""default_4"" class=""editor"" rows=""1"" cols=""1"">");
            // The block values are written into the textareas HTML-encoded.
            DataHtmlSB.Append(HttpUtility.HtmlEncode(HtmlBaseValue));
            DataHtmlSB.Append(@"</textarea>");
            DataHtmlSB.Append(@"</div>");
            DataHtmlSB.Append(@"</div>");

            //通用
            DataHtmlSB.Append(@"<div class=""margin-tips"">");
            DataHtmlSB.Append(@"<span>通用</span>");
            DataHtmlSB.Append(@"<div>");
            DataHtmlSB.Append(@"<textarea id=""mickysave2"" name=""default_2"" class=""editor"" rows=""1"" cols=""1"">");
            DataHtmlSB.Append(HttpUtility.HtmlEncode(HtmlIndexValue));
            DataHtmlSB.Append(@"</textarea>");
            DataHtmlSB.Append(@"</div>");
            DataHtmlSB.Append(@"</div>");

            //列
            DataHtmlSB.Append(@"<div class=""margin-tips"">");
            DataHtmlSB.Append(@"<span>列表</span>");
            DataHtmlSB.Append(@"<div>");
            DataHtmlSB.Append(@"<textarea id=""mickysave0"" name=""default_0"" class=""editor"" rows=""1"" cols=""1"">");
            DataHtmlSB.Append(HttpUtility.HtmlEncode(HtmlListValue));
            DataHtmlSB.Append(@"</textarea>");
            DataHtmlSB.Append(@"</div>");
            DataHtmlSB.Append(@"</div>");

            //内
            DataHtmlSB.Append(@"<div class=""margin-tips"">");
            DataHtmlSB.Append(@"<span>内容</span>");
            DataHtmlSB.Append(@"<div>");
            DataHtmlSB.Append(@"<textarea id=""mickysave1"" name=""default_1"" class=""editor"" rows=""1"" cols=""1"">");
            DataHtmlSB.Append(HttpUtility.HtmlEncode(HtmlConValue));
            DataHtmlSB.Append(@"</textarea>");
            DataHtmlSB.Append(@"</div>");
            DataHtmlSB.Append(@"</div>");

            //Css
            DataHtmlSB.Append(@"<div class=""margin-tips"">");
            DataHtmlSB.Append(@"<span>样式</span>");
            DataHtmlSB.Append(@"<div>");
            DataHtmlSB.Append(@"<textarea id=""mickysave3"" name=""default_3"" class=""editor"" rows=""1"" cols=""1"">");
            DataHtmlSB.Append(HttpUtility.HtmlEncode(CssBaseValue));
            DataHtmlSB.Append(@"</textarea>");
            DataHtmlSB.Append(@"</div>");
            DataHtmlSB.Append(@"</div>");

            //编辑器
            DataHtmlSB.Append(@"<div class=""margin-tips"">");
            DataHtmlSB.Append(@"<span>编辑器</span>");
            DataHtmlSB.Append(@"<div>");
            DataHtmlSB.Append(@"<div class=""editor-tool""></div>");
            // The editor script is loaded after every textarea, from the JS/Editor folder under
            // SysRelativePath.
            DataHtmlSB.Append(@"<script type=""text/javascript"" src=""" + this._Init.SysRelativePath + @"JS/Editor/editor.js""></script>");
            DataHtmlSB.Append(@"</div>");
            DataHtmlSB.Append(@"</div>");
        }
        catch { }

        DataHtmlSB.Append(@"<div class=""li padding""></div>");

        //按钮
        if (!IsNew)
        {
            // The arguments sit inside a single-quoted JS string within a double-quoted js
            // attribute, so each one goes through _JsAttributeArg rather than plain HtmlEncode.
            DataHtmlSB.Append(@"<input type=""submit"" class=""but"" value="" 修改 "" js=""AjaxAction('modify','" + _JsAttributeArg(DirNameValue) + @"','" + _JsAttributeArg(ModifyFileName) + @"','json')""/>");
            DataHtmlSB.Append(@"<input type=""button"" class=""but"" value="" 返回 "" js=""location.href='"
                + this._Init._GetFileRelativeUrl(@"SkinIndex.aspx?skin=" + HttpUtility.UrlEncode(DirNameValue) + @"&file=" + HttpUtility.UrlEncode(ModifyFileName) + @"';") + @"""/>");
            DataHtmlSB.Append(@"<input type=""reset"" class=""but"" value="" 重设 ""/>");
            // The fifth argument is the directory plus the current name, which may still carry the
            // UniSkin prefix added earlier.
            DataHtmlSB.Append(@"<input type=""button"" class=""but button"" value="" 惯用 "" js=""AjaxAction('saveusual','" + _JsAttributeArg(DirNameValue) + @"','json','','" + _JsAttributeArg(DirNameValue + PostNameValue) + @"')""/>");
        }
        else
        {
            // New mode sends the 'save' action in place of 'modify' and offers no 惯用 button.
            DataHtmlSB.Append(@"<input type=""submit"" class=""but"" value="" 保存 "" js=""AjaxAction('save','" + _JsAttributeArg(DirNameValue) + @"','" + _JsAttributeArg(ModifyFileName) + @"','json')""/>");
            DataHtmlSB.Append(@"<input type=""button"" class=""but"" value="" 返回 "" js=""location.href='"
                + this._Init._GetFileRelativeUrl(@"SkinIndex.aspx?skin=" + HttpUtility.UrlEncode(DirNameValue) + @"&file=" + HttpUtility.UrlEncode(ModifyFileName) + @"';") + @"""/>");
            DataHtmlSB.Append(@"<input type=""reset"" class=""but"" value="" 重设 ""/>");
        }

        DataHtmlSB.Append(@"</div>");
        DataHtmlSB.Append(@"</div>");
        DataHtmlSB.Append(@"<input name=""_cur"" type=""hidden"" value=""LoImg""/>");
        DataHtmlSB.Append(@"<input name=""_js"" type=""hidden"" value=""1""/>");
        DataHtmlSB.Append(@"<div class=""margin-tips""></div>");
        DataHtmlSB.Append(@"<div class=""li padding""></div>");

        DataHtmlSB.Append(@"<div class=""li""></div>");
        DataHtmlSB.Append(@"<div class=""li""></div>");
        DataHtmlSB.Append(@"<div class=""li""></div>");

        // The fragment is wrapped in the full page for the SysSkinList submenu, with the calendar
        // script and an oneditor() function that submits through DataSubMit to
        // ConfigImgModify.aspx.
        Response.Write(this._GetPageHtml(this._GetPageInit(EnumSubMenuPath.SysSkinList), string.Empty, DataHtmlSB.ToString(), string.Empty, string.Empty
            , string.Empty + this._GetJsScriptCall(EnumJsFile.PublicCalendar, true) + this._GetJsScript(@"function oneditor(){DataSubMit('ConfigImgModify.aspx');}") + string.Empty, true));
    }

    /// <summary>
    /// 脚本参数编码（用于属性中的js字符串）
    /// </summary>
    private static string _JsAttributeArg(string value)
    {
        // Escaping is done in two layers: first the value is escaped for a JS string literal, then
        // the result is encoded for an HTML attribute. The browser decodes the attribute before
        // running the script, so it ends up with the JS-escaped text. A null value becomes an
        // empty string.
        return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value ?? string.Empty));
    }

    /// <summary>
    /// 返回指定内容块
    /// (待用)
    /// </summary>
    /// <param name="htmlStr"></param>
    /// <param name="getTextName"></param>
    /// <param name="getTextExpand"></param>
    /// <param name="getTextClass"></param>
    /// <returns></returns>
    private string _GetTextBlock(string htmlStr, string getTextName, string getTextExpand, string getTextClass)
    {
        Will.Text mTextFun = new Will.Text();

        string nowStrTextWhole = string.Empty;

        string[] imgTextValueWho = new string[5] { @"/*path*/", getTextClass, getTextExpand, getTextName, @"/*/path*/" };
        string getTextPlace = string.Concat(imgTextValueWho);

        int startPos = mTextFun.FindIndex(htmlStr, string.Concat(imgTextValueWho), false);
        int endPos = 0;
        // The Rn search starts at the marker itself and adds startPos back to get an absolute
        // index. For example, with a 20-character marker at position 100 and Rn found 50
        // characters later, endPos is 150.
        if (startPos != -1)
            endPos = mTextFun.FindIndex(htmlStr.Substring(startPos, htmlStr.Length - startPos), EnumHtmlCode.Rn, false) + startPos;

        // The content between the marker's end and the Rn is cut out; in the example above that is
        // 30 characters from position 120. An empty string is returned when the marker is not
        // found.
        if (startPos != -1)
            nowStrTextWhole = htmlStr.Substring(startPos + getTextPlace.Length, endPos - startPos - getTextPlace.Length);

        return nowStrTextWhole;
    }
}
