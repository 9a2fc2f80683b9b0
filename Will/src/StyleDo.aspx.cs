/*
 * Handles one posted style-editor action after checking that the signed-in admin may edit web
 * pages. "renew" swaps the live style file with the backup file. "exit" prints link tags read from
 * an ExitStyle file. "add", "edit" and "delete" rewrite keyed records in the backup file; each
 * record has the form "[(WillCode|" + key + "|" + code + "{right})]", where the key is SkinName
 * plus a number, optionally followed by _1, _2 or _3. WillCodeCheck validates each submitted
 * block, the two ExchangeSkinCode overloads replace, insert or remove one record, and
 * GetStyleValue reads one ExitStyle value. Every write calls _AutoBackUp before _FileUpdate.
 */
using System;
using System.Text;
using Will;
using System.Configuration;
using System.IO;

public partial class Admin_Tools_StyleEditor_Action_StyleDo : InitPage
{
    #region Page_Load 框体判断
    //框体页面加载
    public void Page_Load(object sender, EventArgs e)
    {
        //页面运行
        Page_Run();
    }
    #endregion

    /// <summary>
    /// 验证样式代码是否正确
    /// </summary>
    /// <param name="WillCode"></param>
    /// <returns></returns>
    private string WillCodeCheck(string WillCode)
    {
        // This repeats the cleaning that Page_Run applies before saving, on a local copy, so the
        // checks see the text as it will be stored while the caller's string stays unchanged.
        WillCode = WillCode.Replace("|", string.Empty).Replace("]", string.Empty);
        WillCode = WillCode.Replace("''", @"\'");

        // Every rule below uses CountAnyOccurrences counts on the cleaned text; an empty string passes all of
        // them and yields an empty result.
        Text t = new Text();

        //验证全角的左右大括号是否一样多
        if (t.CountAnyOccurrences(WillCode, new string[] { "(" }) != t.CountAnyOccurrences(WillCode, new string[] { "{" }))
        {
            // Only whole-text totals are compared, so the order of "(" and "{" is not checked at
            // this step; "a(b" fails because it has one "(" and no "{".
            return @"样式样式开始和结束标签数量不一样多.";
        }

        //验证全角的left和right是否为偶数个，出现奇数表示出现问题字符
        if (t.CountAnyOccurrences(WillCode, new string[] { "(left)" }) % 2 != 0 && t.CountAnyOccurrences(WillCode, new string[] { "(left)" }) != 0)
        {
            // Counts of 1 or 3 fail while 0, 2 or 4 pass; an odd count can never be zero, so only
            // the parity matters.
            return @"样式Left全角标签缺失.";
        }

        // "{left}" is counted separately from "(left)", so two "(left)" and one "{left}" still
        // fails here.
        if (t.CountAnyOccurrences(WillCode, new string[] { "{left}" }) % 2 != 0 && t.CountAnyOccurrences(WillCode, new string[] { "{left}" }) != 0)
        {
            return @"样式Left半角标签缺失.";
        }

        //验证全角和半角符号是否出现
        if (WillCode.IndexOf("'") != -1)
        {
            return "样式中单引号必须为中文单引号.";
        }

        //验证开头是否出现[]和{}
        if (!_Init._IsEmpty(WillCode))
        {
            // This looks at the untrimmed text, so "a(" followed by a space passes this test, but
            // the next test still rejects it because the trimmed last character is not "{".
            if (WillCode.Substring(0, 1) == "(" || WillCode.Substring(0, 1) == "{" || WillCode.Substring(WillCode.Length - 1, 1) == "(")
            {
                return "样式结构不符合规范.";
            }
        }

        if (!_Init._IsEmpty(WillCode))
        {
            // Trim applies only to this test, so whitespace after the final "{" is allowed; e.g.
            // "x(a){ " passes every rule.
            if (WillCode.Trim()[WillCode.Trim().Length - 1].ToString() != "{")
            {
                return @"样式应该以开始标签{结尾.";
            }
        }

        // Callers treat any non-empty return as the message to send back.
        return string.Empty;
    }

    //内定义处理函数
    private void Page_Run()
    {
        //组件
        InitCompany.CompanyStruct cs = InitCompany.Company;
        StringBuilder sb = new StringBuilder();

        // Each field falls back to an empty string, so the later ToLower and Replace calls have a
        // string on every path.
        string State = _GetRequestForm(MySoft.style_key.style_state, string.Empty);
        string Des = _GetRequestForm(MySoft.style_key.style_des, string.Empty);
        string SkinName = _GetRequestForm(MySoft.style_key.style_skin, string.Empty);
        string WillCode = _GetRequestForm(MySoft.style_key.style_code, string.Empty);
        string WillCode_1 = _GetRequestForm(MySoft.style_key.style_code_1, string.Empty);
        string WillCode_2 = _GetRequestForm(MySoft.style_key.style_code_2, string.Empty);
        string WillCode_3 = _GetRequestForm(MySoft.style_key.style_code_3, string.Empty);

        //管理人员资料及其权限[单一权限验证]
        User.UserStruct AdminStruct = _User._GetUser(_Init.SysDomain, _GetCookieID());

        //检查OPA权限
        bool result = _IsAllow2(AdminStruct.Team, AdminStruct.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.Edit);
        // The permission check runs before any file is read, so a refused request never touches
        // the style files.
        if (!result) { Response.Write("您无权更新网站样式."); return; }

        //代码类型判断
        //还原操作
        if (State.ToLower() == "renew")
        {
            if (!System.IO.File.Exists(_Init._GetFileLocalPath(ConfigurationManager.AppSettings[KeyGlobal.Skin.WebPath] + KeyGlobal.FileName.Style)))
            {
                Response.Write("执行网站样式恢复时发生错误.");
                return;
            }

            try
            {
                string StyleFilePath1 = ConfigurationManager.AppSettings[KeyGlobal.Skin.WebPath].ToString() + KeyGlobal.FileName.Style;
                string StyleFilePath2 = ConfigurationManager.AppSettings[KeyGlobal.Skin.WebPath].ToString() + KeyGlobal.FileName.StyleTemp;
                string StyleFilePath3 = ConfigurationManager.AppSettings[KeyGlobal.StyleEditor.Path].ToString() + KeyGlobal.FileName.StyleBackup;

                // The three copies swap live and backup through a temp file. The order matters:
                // copying backup onto live first would lose the live content.
                File.Copy(_Init._GetFileLocalPath(StyleFilePath1), _Init._GetFileLocalPath(StyleFilePath2), true);
                File.Copy(_Init._GetFileLocalPath(StyleFilePath3), _Init._GetFileLocalPath(StyleFilePath1), true);
                File.Copy(_Init._GetFileLocalPath(StyleFilePath2), _Init._GetFileLocalPath(StyleFilePath3), true);
                File.Delete(_Init._GetFileLocalPath(StyleFilePath2));

                Response.Write("样式恢复成功！");

            }
            catch
            {
                // A missing backup file or any copy failure ends up here; copies already made are
                // not undone.
                Response.Write("执行网站样式恢复时发生错误.");
            }

            return;
        }

        //删除操作不验证编号格式
        if (!_Init._IsNumChar(Des.Replace(",", string.Empty)) && State.ToLower() != "delete")
        {
            // Des may hold numbers separated by commas. Delete skips this test, and renew has
            // already returned.
            Response.Write("请输入正确的样式编号.");
            return;
        }

        //写入代码类型
        string StylePath = string.Empty;
        string StyleCode = string.Empty;

        // Exit reads a separate file under the company skin path and only prints link tags; it
        // writes nothing.
        if (State.ToLower() == "exit")
        {
            StylePath = "~/" + cs.SkinPath + KeyGlobal.FileName.ExitStyle;
            StyleCode = _Init._GetFileCode(StylePath);


            //读取全部[不区分模式]
            string StyleNameArr = GetStyleValue(StyleCode, KeyCode.V.StyleName, SkinName);
            // The key constant is passed as flag and SkinName as Des, so the tag looked up is
            // "[(ExitStyle|" + SkinName + constant + "|".
            string StyleFontColorArr = GetStyleValue(StyleCode, KeyCode.V.StyleFontColor, SkinName);

            if (_Init._IsEmpty(StyleNameArr))
            {
                Response.Write("请确认当前模板有退出样式.");
                return;
            }

            string exitstyle = "<link href=\"" + StyleNameArr + "\" rel=\"stylesheet\" type=\"text/css\" />";
            // The font-colour link is optional, while the name link is required by the check
            // above.
            if (!_Init._IsEmpty(StyleFontColorArr))
            {
                exitstyle = exitstyle + "\r\n" + "<link href=\"" + StyleFontColorArr + "\" rel=\"stylesheet\" type=\"text/css\" />";
            }
            exitstyle += "\r\n";

            Response.Write(exitstyle);
            return;
        }
        else
        {
            // This is the same path that renew uses as its third path, so renew brings the records
            // edited here into the live file.
            StylePath = ConfigurationManager.AppSettings[KeyGlobal.StyleEditor.Path].ToString() + KeyGlobal.FileName.StyleBackup;
            StyleCode = _Init._GetFileCode(StylePath);
        }

        // For any state other than add or edit, an empty Des or code block falls through; delete
        // depends on this.
        if (_Init._IsEmpty(Des))
        {
            if (State.ToLower() == "add")
            {
                Response.Write("请下载样式并填写必要信息,生成后粘贴到此.");
                return;
            }
            else if (State.ToLower() == "edit")
            {
                Response.Write("样式不能为空,可以修改编号和名称.");
                return;
            }
        }

        if (_Init._IsEmpty(WillCode))
        {
            if (State.ToLower() == "add")
            {
                Response.Write("请下载样式并填写必要信息,生成后粘贴到此.");
                return;
            }
            else if (State.ToLower() == "edit")
            {
                Response.Write("皮肤名称不能为空,可以修改编号和名称.");
                return;
            }
        }

        // The test runs before SkinName is prepended. Only delete can reach it with letters in
        // Des, because every other state passed the numeric check.
        if (Des.ToLower().IndexOf(@"skin_") != -1)
        {
            Response.Write("样式中不能包含样式");
            return;
        }

            //追加皮肤名称
            Des = SkinName + Des; //整形数据索引

        // From here Des is the full key: SkinName "red" and Des "12" give "red12", which names the
        // base record and, with _1, _2 and _3 appended, its extension records.
        if (State.ToLower() == "add" || State.ToLower() == "edit")
        {
            // The four blocks are checked in order and the first failure message is returned.
            // Empty extension blocks pass, because WillCodeCheck accepts empty text.
            string d1 = WillCodeCheck(WillCode);
            if (!_Init._IsEmpty(d1))
            {
                Response.Write(d1);
                return;
            }

            string d2 = WillCodeCheck(WillCode_1);
            if (!_Init._IsEmpty(d2))
            {
                Response.Write(d2);
                return;
            }

            string d3 = WillCodeCheck(WillCode_2);
            if (!_Init._IsEmpty(d3))
            {
                Response.Write(d3);
                return;
            }


            string d4 = WillCodeCheck(WillCode_3);
            if (!_Init._IsEmpty(d4))
            {
                Response.Write(d4);
                return;
            }
        }


        //半角符号转换到全角(必须变换)
        WillCode = WillCode.Replace("|", string.Empty).Replace("]", string.Empty);
        // The stored values need the same cleaning that WillCodeCheck applied to its own copies.
        // Removing "]" means the first "]" after a record tag, for records written here, closes
        // that record.
        WillCode = WillCode.Replace("''", @"\'");
        WillCode_1 = WillCode_1.Replace("|", string.Empty).Replace("]", string.Empty);
        WillCode_1 = WillCode_1.Replace("''", @"\'");
        WillCode_2 = WillCode_2.Replace("|", string.Empty).Replace("]", string.Empty);
        WillCode_2 = WillCode_2.Replace("''", @"\'");
        WillCode_3 = WillCode_3.Replace("|", string.Empty).Replace("]", string.Empty);
        WillCode_3 = WillCode_3.Replace("''", @"\'");

        //增加代码
        if (State.ToLower() == "add")
        {
            // New records are appended after the whole current text, so existing records keep
            // their order.
            sb.Append(StyleCode);

            // Key "red12" with code "a(b){" becomes "[(WillCode|red12|a(b){{right})]".
            sb.Append("[(WillCode|" + Des + "|" + WillCode.Replace("\n", string.Empty).Replace("\r\n", string.Empty) + "{right})" + "]");

            //添加扩展内容
            if (!_Init._IsEmpty(WillCode_1))
            {
                sb.Append("[(WillCode|" + Des + "_1|" + WillCode_1.Replace("\n", string.Empty).Replace("\r\n", string.Empty) + "{right})" + "]");
            }

            if (!_Init._IsEmpty(WillCode_2))
            {
                sb.Append("[(WillCode|" + Des + "_2|" + WillCode_2.Replace("\n", string.Empty).Replace("\r\n", string.Empty) + "{right})" + "]");
            }

            if (!_Init._IsEmpty(WillCode_3))
            {
                sb.Append("[(WillCode|" + Des + "_3|" + WillCode_3.Replace("\n", string.Empty).Replace("\r\n", string.Empty) + "{right})" + "]");
            }

            // These lookups use the unchanged StyleCode, not sb, and run before any write, so
            // returning here leaves the file as it was.
            if (StyleCode.ToLower().IndexOf(@"[(WillCode|" + Des.ToLower() + "|") != -1)
            {
                Response.Write("编号[" + Des.ToLower() + "]已经存在,请更换编号.");
                return;
            }

            if (StyleCode.ToLower().IndexOf(@"[(WillCode|" + Des.ToLower() + "_1|") != -1)
            {
                Response.Write("编号[" + Des.ToLower() + "]已经存在,请更换编号.");
                return;
            }

            if (StyleCode.ToLower().IndexOf(@"[(WillCode|" + Des.ToLower() + "_2|") != -1)
            {
                Response.Write("编号[" + Des.ToLower() + "]已经存在,请更换编号.");
                return;
            }

            if (StyleCode.ToLower().IndexOf(@"[(WillCode|" + Des.ToLower() + "_3|") != -1)
            {
                Response.Write("编号[" + Des.ToLower() + "]已经存在,请更换编号.");
                return;
            }


            _AutoBackUp(StylePath); //样式备份

            // Every "\n" is removed, and each "\" and "/" becomes a CRLF in the stored file.
            bool Element = _Init._FileUpdate(StylePath, sb.ToString().Replace("\n", string.Empty).Replace(@"\", "\r\n").Replace(@"/", "\r\n"), true);
            if (Element)
            {
                Response.Write("样式指定编号增加成功!");
            }
            else
            {
                Response.Write("样式指定编号增加失败!");
            }
        }
        else if (State.ToLower() == "edit")//修改代码
        {
            Text T = new Text();

            // The prefix ends with "|", so "red1" does not match an existing "red12".
            int num = T.FindIndex(StyleCode, "[(WillCode|" + Des + "|", false);
            // Edit requires the base record to exist; missing extension records are created by
            // ExchangeSkinCode below.
            if (num == -1)
            {
                Response.Write("样式修改错误,没有找到指定的模板编号.");
                return;
            }

            //替换指定编号模板
            StyleCode = ExchangeSkinCode(StyleCode, string.Empty, Des, WillCode.Replace("\n", string.Empty).Replace("\r\n", string.Empty));
            // Each call works on the previous result. An empty block removes that suffix's record,
            // and a non-empty block replaces or inserts it.
            StyleCode = ExchangeSkinCode(StyleCode, "_1", Des, WillCode_1.Replace("\n", string.Empty).Replace("\r\n", string.Empty));
            StyleCode = ExchangeSkinCode(StyleCode, "_2", Des, WillCode_2.Replace("\n", string.Empty).Replace("\r\n", string.Empty));
            StyleCode = ExchangeSkinCode(StyleCode, "_3", Des, WillCode_3.Replace("\n", string.Empty).Replace("\r\n", string.Empty));

            _AutoBackUp(StylePath); //样式备份

            bool Element = _Init._FileUpdate(StylePath, StyleCode.Replace("\n", string.Empty).Replace(@"\", "\r\n").Replace(@"/", "\r\n"), true);
            if (Element)
            {
                Response.Write("样式指定编号修改成功！");
            }
            else
            {
                Response.Write("样式指定编号修改失败！");
            }
        }
        else if (State.ToLower() == "delete")//删除代码
        {
            Text T = new Text();

            // This search has no trailing "|", so a Des that is only the start of another key,
            // such as "red1" when "red12" exists, passes this check.
            int num = T.FindIndex(StyleCode, "[(WillCode|" + Des + string.Empty, false);
            if (num == -1)
            {
                Response.Write("样式删除错误,没有找到指定的皮肤编号.");
                return;
            }
            //替换指定编号模板
            StyleCode = ExchangeSkinCode(StyleCode, string.Empty, Des);
            // The three-argument overload removes each of the four records that exists and leaves
            // the text unchanged for any that does not.
            StyleCode = ExchangeSkinCode(StyleCode, "_1", Des);
            StyleCode = ExchangeSkinCode(StyleCode, "_2", Des);
            StyleCode = ExchangeSkinCode(StyleCode, "_3", Des);

            _AutoBackUp(StylePath); //样式备份

            bool Element = _Init._FileUpdate(StylePath, StyleCode.Replace("\n", string.Empty).Replace(@"\", "\r\n").Replace(@"/", "\r\n"), true);
            if (Element)
            {
                Response.Write("样式指定编号删除成功！");
            }
            else
            {
                Response.Write("样式指定编号删除失败！");
            }


        }
    }

    /// <summary>
    /// 更换皮肤代码
    /// </summary>
    /// <param name="StyleCode"></param>
    /// <param name="flag"></param>
    /// <param name="Des"></param>
    /// <returns></returns>
    private string ExchangeSkinCode(string StyleCode, string flag, string Des)
    {
        // Cuts the text from the tag "[(WillCode|" + Des + flag + "|" through the first "]" after
        // it and returns the text before, the text after and a CRLF. When the tag is absent, the
        // input comes back without an added CRLF.
        Text T = new Text();
        string ResultValue = string.Empty;

        //以皮肤名称进行操作[每皮肤一标签]
        int index1 = T.FindIndex(StyleCode, "[(WillCode|" + Des + flag + "|", false);

        int index2 = 0;
        if (index1 != -1)
        {
            // The "]" search runs on the tail that starts at index1, so index1 is added back. For
            // example, a tag at 5 with "]" 20 characters into the tail gives 25, and the result
            // keeps characters 0–4 and 26 onward.
            index2 = T.FindIndex(StyleCode.Substring(index1, StyleCode.Length - index1), "]", false) + index1;
        }

        //如果存在位置不等于负1
        if (index1 != -1)
        {
            ResultValue = StyleCode.Substring(0, index1);
            ResultValue = ResultValue + StyleCode.Substring(index2 + 1, StyleCode.Length - index2 - 1) + "\r\n";
        }
        else
        {
            ResultValue = StyleCode;
        }

        return ResultValue;
    }

    /// <summary>
    /// 读取指定名称的样式值
    /// </summary>
    /// <param name="StyleCode"></param>
    /// <param name="flag"></param>
    /// <param name="Des"></param>
    /// <returns></returns>
    private string GetStyleValue(string StyleCode, string flag, string Des)
    {
        // Returns the text between "[(ExitStyle|" + Des + flag + "|" and the next "]", or an empty
        // string when that tag is absent. For example, "[(ExitStyle|redN|/s.css]" with Des "red"
        // and flag "N" yields "/s.css".
        Text T = new Text();
        string ResultValue = string.Empty;
        string StyleTag = "[(ExitStyle|" + Des + flag + "|";

        int index1 = T.FindIndex(StyleCode, StyleTag, false);

        int index2 = 0;
        if (index1 != -1)
        {
            index2 = T.FindIndex(StyleCode.Substring(index1, StyleCode.Length - index1), "]", false) + index1;
        }

        //如果存在位置不等于负1
        if (index1 != -1)
        {
            // The start skips the tag, and the length is the span from the tag to "]" minus the
            // tag length, so a tag followed directly by "]" gives an empty value.
            ResultValue = StyleCode.Substring(index1 + StyleTag.Length, index2 - index1 - StyleTag.Length);
        }

        return ResultValue;
    }

    /// <summary>
    /// 更换皮肤代码
    /// </summary>
    /// <param name="StyleCode"></param>
    /// <param name="flag"></param>
    /// <param name="Des"></param>
    /// <param name="NewStyleCode"></param>
    /// <returns></returns>
    private string ExchangeSkinCode(string StyleCode, string flag, string Des, string NewStyleCode)
    {
        // If the record is found, the old record is cut through its first "]" and a rebuilt record
        // goes in its place, unless NewStyleCode is empty. If it is not found and there is new
        // code, the record is inserted after the base record.
        Text T = new Text();
        string ResultValue = string.Empty;

        //以皮肤名称进行操作[每皮肤一标签]
        int index1 = T.FindIndex(StyleCode, "[(WillCode|" + Des + flag + "|", false);

        int index2 = 0;
        if (index1 != -1)
        {
            index2 = T.FindIndex(StyleCode.Substring(index1, StyleCode.Length - index1), "]", false) + index1;
        }

        //如果存在位置不等于负1
        if (index1 != -1)
        {
            ResultValue = StyleCode.Substring(0, index1);

            if (_Init._IsEmpty(NewStyleCode))
            {
                // An empty block deletes the record, as the three-argument overload does.
                ResultValue = ResultValue + StyleCode.Substring(index2 + 1, StyleCode.Length - index2 - 1) + "\r\n";
            }
            else
            {
                // The rebuilt record uses the same layout as add, so later tag lookups still find
                // it.
                ResultValue = ResultValue + "[(WillCode|" + Des + flag + "|" + NewStyleCode + "{right})" + "]";
                ResultValue = ResultValue + StyleCode.Substring(index2 + 1, StyleCode.Length - index2 - 1) + "\r\n";
            }
        }
        else
        {
            //没有找到，增加一个代码
            if (_Init._IsEmpty(NewStyleCode))
            {
                ResultValue = StyleCode;
            }
            else
            {
                // The edit checked that the base record exists.
                index1 = T.FindIndex(StyleCode, "[(WillCode|" + Des + "|", false);
                index2 = T.FindIndex(StyleCode.Substring(index1, StyleCode.Length - index1), "]", false) + index1;

                // A CRLF follows the base record's "]", then the new record, then the rest of the
                // text.
                ResultValue = StyleCode.Substring(0, index2 + 1) + "\r\n";
                ResultValue = ResultValue + "[(WillCode|" + Des + flag + "|" + NewStyleCode + "{right})" + "]";
                ResultValue = ResultValue + StyleCode.Substring(index2 + 1, StyleCode.Length - index2 - 1) + "\r\n";
            }
        }

        return ResultValue;
    }
}
