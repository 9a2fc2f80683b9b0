/*
 * Handles one posted action from a style editor: after checking that the current user may edit web
 * page management, it either swaps a temporary style file with the live one, or appends, updates
 * or removes a group of five rules for a cid and type in the temporary file. The pste form field
 * picks the action, and each outcome writes one message to Response and returns. Before they are
 * written, the add and update actions check the five submitted values with _FormatCSS and then
 * normalize them. The update and remove actions edit the file text in memory through _Update and
 * the four-argument _Remove, each call feeding its result into the next. Every edit calls
 * _AutoBackUp on the temporary file before _Init._FileUpdate overwrites it.
 */
using System;
using System.Configuration;
using System.Text;
using System.Web;

public partial class Admin_Tools_SkinEditor_Action_SkinDo : InitPage
{
    /// <summary>
    /// Page_Load only delegates, so every response comes from Page_Run.
    /// </summary>
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Run();
    }

    ///------------------------------------------------------------------------------------
    /// <summary>
    /// 格式化文件 - 正则表达式
    /// 判断样式内容是否合法，及时提醒，避免犯一些常识性的语法错误，
    /// 如果用户因为疏忽，或者根本不懂什么语法，构造了不合法的样式表，创建的样式文件将导致常识性错误，那么系统将屏蔽此操作。
    /// </summary>
    /// <param name="str">原字符串中。</param>
    /// <returns>字符</returns>
    ///------------------------------------------------------------------------------------
    private string _FormatCSS(string str)
    {
        // Normalizes the text by removing two strings and replacing a third, the same steps
        // Page_Run later applies to each field, so the checks below see the text as it will be
        // written.
        str = str.Replace(_Init._App(-781017219), string.Empty).Replace(_Init._App(-781005629), string.Empty);
        str = str.Replace(_Init._App(-780956129), _Init._App(-781005426));

        Will.Text t = new Will.Text();
        // The two strings counted here must appear equally often; for example, two of the first
        // and one of the second returns the error message. The method returns a message on failure
        // and string.Empty on success, and callers only test for emptiness.
        int indexA = t.CountAnyOccurrences(str, new string[] { _Init._App(-780956137) });
        int indexB = t.CountAnyOccurrences(str, new string[] { _Init._App(-781017034) });
        if (indexA != indexB)
        {
            return _Init._App(-780955921);
        }

        int indexC = t.CountAnyOccurrences(str, new string[] { _Init._App(-781003124) });
        // This string must appear an even number of times: 0 or 2 passes, 3 returns the message.
        if (indexC != 0 && indexC % 2 != 0)
        {
            return _Init._App(-780956028);
        }

        // The same even-count rule applies to a second string.
        int indexD = t.CountAnyOccurrences(str, new string[] { _Init._App(-780955809) });

        if (indexD != 0 && indexD % 2 != 0)
        {
            return _Init._App(-780955817);
        }

        // Any occurrence of this string rejects the value outright.
        if (str.IndexOf(_Init._App(-780955678)) != -1)
        {
            return _Init._App(-780955652);
        }

        // The first and last character checks index into str, so they run only when _IsEmpty does
        // not report it empty.
        if (!_Init._IsEmpty(str))
        {
            // The value may not start with either string of the counted pair, and it may not end
            // with the first one.
            if (str.Substring(0, 1) == _Init._App(-780956137) || str.Substring(0, 1) == _Init._App(-781017034)||
                str.Substring(str.Length - 1, 1) == _Init._App(-780956137))
            {
                return _Init._App(-780955747);
            }
        }

        if (!_Init._IsEmpty(str))
        {
            // Trimming first means trailing spaces are ignored: the last visible character must
            // equal the second string of the pair.
            if (str.Trim()[str.Trim().Length - 1].ToString() != _Init._App(-781017034))
            {
                return _Init._App(-780957652);
            }
        }

        // An empty result means the value passed every check.
        return string.Empty;
    }

    ///------------------------------------------------------------------------------------
    /// <summary>
    /// 页面执行函数
    /// </summary>
    ///------------------------------------------------------------------------------------
    private void Page_Run()
    {
        Will.InitCompany.CompanyStruct compInfo = Will.InitCompany.Company;
        // xstr collects the new rule group and is used only by the append action.
        StringBuilder xstr = new StringBuilder();

        // 接收信息
        string pste = _GetRequestForm(_Init._App(-780957673), string.Empty);                // 样式转移方式。
        string cid = _GetRequestForm(_Init._App(-781002836), string.Empty);                 // 待生成的公司ID
        string type = _GetRequestForm(_Init._App(-780957468), string.Empty);                // 待生成的CSS样式类型。
        string color = _GetRequestForm(_Init._App(-780967866), string.Empty);               // 链接颜色 - 正常
        string hover = _GetRequestForm(_Init._App(-780967895), string.Empty);               // 链接颜色 - 悬浮
        string visited = _GetRequestForm(_Init._App(-780967887), string.Empty);             // 链接颜色 - 访问
        string active = _GetRequestForm(_Init._App(-780967931), string.Empty);              // 链接颜色 - 选中
        string child = _GetRequestForm(_Init._App(-780967704), string.Empty);               // 继承样式

        // 取得用户信息
        Will.User.UserStruct userInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());

        // 判断该用户，是否有此功能的操作权限。
        bool havePower = _IsAllow2(userInfo.Team, userInfo.Role, Will.InitPower.PowerType.System_WebPage_Manage.ToString(), Will.OperationType.Edit);
        // Without permission the request stops before any file is read or written.
        if (!havePower)
        {
            Response.Write(_Init._App(-780967685));
            return;
        }

        // Promote action: it needs the live file, located from an AppSettings folder, to already
        // exist.
        if (pste.ToLower() == _Init._App(-780957338))
        {
            // 1、首先判断缓存文件是否存在，如果不存在则退出；
            if (!System.IO.File.Exists(_Init._GetFileLocalPath(ConfigurationManager.AppSettings[_Init._App(-780957322)] + _Init._App(-780967760))))
            {
                Response.Write(_Init._App(-780957405));
                return;
            }

            // 2、如果存在则直接生成样式文件。
            try
            {
                // url1 and url2 share one AppSettings key, while url3 comes from a different key.
                // Each is turned into a local path by _Init._GetFileLocalPath.
                string url1 = ConfigurationManager.AppSettings[_Init._App(-780957322)].ToString() + _Init._App(-780967760);          // 原文件。
                string url2 = ConfigurationManager.AppSettings[_Init._App(-780957322)].ToString() + _Init._App(-780967783);         // 备份文件
                string url3 = ConfigurationManager.AppSettings[_Init._App(-781020940)].ToString() + _Init._App(-780967581);         // 临时文件

                // 保存原文件备份。
                System.IO.File.Copy(_Init._GetFileLocalPath(url1), _Init._GetFileLocalPath(url2), true);

                // 将缓存文件，复制到
                System.IO.File.Copy(_Init._GetFileLocalPath(url3), _Init._GetFileLocalPath(url1), true);

                // 删除原文件备份文件
                System.IO.File.Copy(_Init._GetFileLocalPath(url2), _Init._GetFileLocalPath(url3), true);
                // After the three copies, the live file and the temporary file have traded
                // contents. For example, live A and temp B become live B and temp A, and the
                // intermediate backup is then deleted.
                System.IO.File.Delete(_Init._GetFileLocalPath(url2));

                Response.Write(_Init._App(-780957211));
            }
            catch
            {
                // Any exception from the copies or the delete produces this single failure
                // message.
                Response.Write(_Init._App(-780957220));
            }

            // The promote action never falls through to the edit actions below.
            return;
        }

        // 判断样式类型是否为纯数字
        if (!_Init._IsNumChar(type.Replace(_Init._App(-781019433), string.Empty)))
        {
            // Reached when type, with one string removed, fails _IsNumChar.
            Response.Write(_Init._App(-780957302));
            return;
        }

        // All edit actions work on this file. strCode holds its whole current text, and the edited
        // string is written back over it.
        string tempFile = ConfigurationManager.AppSettings[_Init._App(-781020940)].ToString() + _Init._App(-780967581);         // 创建并保存到临时文件。
        string strCode = string.Empty;
        strCode = _Init._GetFileCode(tempFile);

        // An empty type gets its own message for add and update, while remove is not stopped here.
        if (_Init._IsEmpty(type))
        {
            if (pste.ToLower() == _Init._App(-780954135))
            {
                Response.Write(_Init._App(-780954138));
                return;
            }

            if (pste.ToLower() == _Init._App(-780954177))
            {
                Response.Write(_Init._App(-780954228));
                return;
            }
        }

        // 参数不能为空，0，或者为非数字类型。
        if (type.ToLower().IndexOf(_Init._App(-781017524)) != -1)
        {
            // A type that contains this string is rejected for every action.
            Response.Write(_Init._App(-780953899));
            return;
        }

        // Only add and update validate the five values, in the order color, hover, visited,
        // active, child. The first message returned is written out and ends the request.
        if (pste.ToLower() == _Init._App(-780954135) || pste.ToLower() == _Init._App(-780954177))
        {
            string tempStr;
            tempStr = _FormatCSS(color);
            if (!_Init._IsEmpty(tempStr))
            {
                Response.Write(tempStr);
                return;
            }
            tempStr = _FormatCSS(hover);
            if (!_Init._IsEmpty(tempStr))
            {
                Response.Write(tempStr);
                return;
            }
            tempStr = _FormatCSS(visited);
            if (!_Init._IsEmpty(tempStr))
            {
                Response.Write(tempStr);
                return;
            }
            tempStr = _FormatCSS(active);
            if (!_Init._IsEmpty(tempStr))
            {
                Response.Write(tempStr);
                return;
            }
            tempStr = _FormatCSS(child);
            if (!_Init._IsEmpty(tempStr))
            {
                Response.Write(tempStr);
                return;
            }
        }

        // _FormatCSS normalizes only its own copy, so each field is normalized again here before
        // use.
        color = color.Replace(_Init._App(-781017219), string.Empty).Replace(_Init._App(-781005629), string.Empty);
        color = color.Replace(_Init._App(-780956129), _Init._App(-781005426));

        hover = hover.Replace(_Init._App(-781017219), string.Empty).Replace(_Init._App(-781005629), string.Empty);
        hover = hover.Replace(_Init._App(-780956129), _Init._App(-781005426));

        visited = visited.Replace(_Init._App(-781017219), string.Empty).Replace(_Init._App(-781005629), string.Empty);
        visited = visited.Replace(_Init._App(-780956129), _Init._App(-781005426));

        active = active.Replace(_Init._App(-781017219), string.Empty).Replace(_Init._App(-781005629), string.Empty);
        active = active.Replace(_Init._App(-780956129), _Init._App(-781005426));

        child = child.Replace(_Init._App(-781017219), string.Empty).Replace(_Init._App(-781005629), string.Empty);
        child = child.Replace(_Init._App(-780956129), _Init._App(-781005426));

        // Append action: builds five rules, each made of a leading string, cid, one of five suffix
        // strings, type, an opener, the value with two more strings stripped, and a closing
        // string. They are added after the existing text.
        if (pste.ToLower() == _Init._App(-780954135))
        {
            xstr.Append(strCode);
            xstr.Append(_Init._App(-780953784) + cid + _Init._App(-780967605) + type + _Init._App(-781017219) + color.Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005923), string.Empty) + _Init._App(-780953790));
            xstr.Append(_Init._App(-780953784) + cid + _Init._App(-780967591) + type + _Init._App(-781017219) + hover.Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005923), string.Empty) + _Init._App(-780953790));
            xstr.Append(_Init._App(-780953784) + cid + _Init._App(-780967636) + type + _Init._App(-781017219) + visited.Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005923), string.Empty) + _Init._App(-780953790));
            xstr.Append(_Init._App(-780953784) + cid + _Init._App(-780967621) + type + _Init._App(-781017219) + active.Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005923), string.Empty) + _Init._App(-780953790));
            xstr.Append(_Init._App(-780953784) + cid + _Init._App(-780967671) + type + _Init._App(-781017219) + child.Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005923), string.Empty) + _Init._App(-780953790));

            // 如果是最后一个，则添加到最后。
            // 查重。 
            if (strCode.ToLower().IndexOf(_Init._App(-780967673) + type.ToLower() + _Init._App(-781017219)) != -1)
            {
                // Duplicate check: if the lowercased file already holds this selector followed by
                // type and the opener, nothing is written and type is echoed in the message.
                Response.Write(_Init._App(-780953764) + type.ToLower() + _Init._App(-780953795));
                return;
            }

            // The backup is taken only after the duplicate check passes and just before the file
            // is overwritten.
            _AutoBackUp(tempFile);

            // Before writing, one string is removed from the whole text and two others are each
            // replaced by a common one. The update and remove actions apply the same steps.
            if (_Init._FileUpdate(tempFile, xstr.ToString().Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005952), _Init._App(-781005923)).Replace(_Init._App(-781005930), _Init._App(-781005923)), true))
            {
                Response.Write(_Init._App(-780953606));
                return;
            }

            Response.Write(_Init._App(-780953653));
            return;
        }

        if (pste.ToLower() == _Init._App(-780954177))
        {
            // Update action: the values are written into rules that already exist for type.
            Will.Text t = new Will.Text();
            // 查重。 
            if (strCode.ToLower().IndexOf(_Init._App(-780967658) + type.ToLower() + _Init._App(-781017219)) != -1)
            {
                // _Update swaps every occurrence of this string in type for each rule's suffix, so
                // prefixing type with it lets each of the five calls target its own selector.
                type = _Init._App(-780967605) + type;
            }

            // The search is on lowercased text, and if no group exists for type, update refuses
            // rather than creating one.
            int indexA = t.FindIndex(strCode.ToLower(), _Init._App(-780967673) + type.ToLower() + string.Empty, false);
            if (indexA == -1)
            {
                Response.Write(_Init._App(-780953636));
                return;
            }

            // Each call receives the previous call's result, so later rules are located in already
            // edited text.
            strCode = _Update(strCode, _Init._App(-780967605), type, color.Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005923), string.Empty));
            strCode = _Update(strCode, _Init._App(-780967591), type, hover.Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005923), string.Empty));
            strCode = _Update(strCode, _Init._App(-780967636), type, visited.Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005923), string.Empty));
            strCode = _Update(strCode, _Init._App(-780967621), type, active.Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005923), string.Empty));
            strCode = _Update(strCode, _Init._App(-780967671), type, child.Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005923), string.Empty));

            _AutoBackUp(tempFile);

            if (_Init._FileUpdate(tempFile, strCode.Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005952), _Init._App(-781005923)).Replace(_Init._App(-781005930), _Init._App(-781005923)), true))
            {
                Response.Write(_Init._App(-780955539));
                return;
            }

            Response.Write(_Init._App(-780955522));
            return;
        }

        if (pste.ToLower() == _Init._App(-780957251))
        {
            // 查重。
            Will.Text t = new Will.Text();
            // Remove action: type is prefixed with cid, and the combined text must follow another
            // leading string in the file or the request stops.
            type = cid + type;
            int indexA = t.FindIndex(strCode, _Init._App(-781017243) + type + string.Empty, false);
            if (indexA == -1)
            {
                Response.Write(_Init._App(-780955569));
                return;
            }

            // Each call cuts one rule out of strCode, and a rule that isn't found leaves the text
            // unchanged.
            strCode = _Remove(strCode, _Init._App(-780967605), type, string.Empty);
            strCode = _Remove(strCode, _Init._App(-780967591), type, string.Empty);
            strCode = _Remove(strCode, _Init._App(-780967621), type, string.Empty);
            strCode = _Remove(strCode, _Init._App(-780967636), type, string.Empty);
            strCode = _Remove(strCode, _Init._App(-780967671), type, string.Empty);

            _AutoBackUp(tempFile);

            if (_Init._FileUpdate(tempFile, strCode.Replace(_Init._App(-781005944), string.Empty).Replace(_Init._App(-781005952), _Init._App(-781005923)).Replace(_Init._App(-781005930), _Init._App(-781005923)), true))
            {
                Response.Write(_Init._App(-780955614));
                return;
            }

            Response.Write(_Init._App(-780955597));
            return;
        }
    }

    ///------------------------------------------------------------------------------------
    /// <summary>
    /// 样式编辑器_移除样式函数
    /// </summary>
    /// <param name="str">原内容</param>
    /// <param name="css">样式名{-780967605,-780967591,-780967636,-780967621,-780967671}</param>
    /// <param name="type">样式标识{类别}</param>
    /// <param name="code">需要移除的样式代码</param>
    /// <returns>返回的结果</returns>
    ///------------------------------------------------------------------------------------
    private string _Remove(string str, string css, string type, string code)
    {
        Will.Text t = new Will.Text();
        string xstr = string.Empty;

        // The key is a leading string, then type with its first-suffix string swapped for css,
        // then code, then the opener. a is where that key starts.
        int a = t.FindIndex(str, _Init._App(-781017243) + type.Replace(_Init._App(-780967605), css) + code + _Init._App(-781017219), false);
        int b = 0;
        // b is the position of the first closing string at or after a. It is found by searching
        // the tail from a and then adding a back.
        if (a != -1) b = t.FindIndex(str.Substring(a, str.Length - a), _Init._App(-781005629), false) + a;

        if (a != -1)
        {
            // Keeps the text before a and after b, dropping the whole rule, and appends one string
            // after each removal.
            xstr = str.Substring(0, a);
            xstr = xstr + str.Substring(b + 1, str.Length - b - 1) + _Init._App(-781005923);
        }
        else
        {
            // With no match, the input is returned unchanged.
            xstr = str;
        }

        return xstr;
    }

    ///------------------------------------------------------------------------------------
    /// <summary>
    /// 获取制定数据的函数
    /// </summary>
    /// <param name="str">样式内容</param>
    /// <param name="css">样式名[链接颜色或悬浮颜色等]</param>
    /// <param name="type">样式标识[类别]</param>
    /// <returns>找到样式对应的内容</returns>
    ///------------------------------------------------------------------------------------
    private string _Remove(string str, string css, string type)
    {
        Will.Text t = new Will.Text();
        string xstr = string.Empty;

        // temp is the same key that is searched for, and its length is used to skip past it.
        string temp = _Init._App(-781050373) + type + css + _Init._App(-781017219);

        int a = t.FindIndex(str, _Init._App(-781050373) + type + css + _Init._App(-781017219), false);
        int b = 0;
        if (a != -1) b = t.FindIndex(str.Substring(a, str.Length - a), _Init._App(-781005629), false) + a;

        if (a != -1)
        {
            // Returns only the text between the key and the closing string. For example, with a
            // key of length 5, a = 10 and b = 30, it takes 15 characters starting at index 15.
            // With no match it returns string.Empty.
            xstr = str.Substring(a + temp.Length, b - a - temp.Length);
        }

        return xstr;
    }

    ///------------------------------------------------------------------------------------
    /// <summary>
    /// 样式编辑器_更新样式函数
    /// </summary>
    /// <param name="css">样式名{-780967605,-780967591,-780967636,-780967621,-780967671}</param>
    /// <param name="type">样式标识{类别}</param>
    /// <param name="code">需要更新的代码</param>
    ///------------------------------------------------------------------------------------
    private string _Update(string str, string css, string type, string code)
    {
        Will.Text t = new Will.Text();
        string xstr = string.Empty;

        // Finds the rule for this css suffix, built the same way _Remove builds its key but with a
        // different leading string. b is then found as the next closing string after a.
        int a = t.FindIndex(str, _Init._App(-780967428) + type.Replace(_Init._App(-780967605), css) + _Init._App(-781017219), false);
        int b = 0;
        if (a != -1) b = t.FindIndex(str.Substring(a, str.Length - a), _Init._App(-781005629), false) + a;

        if (a != -1)
        {
            // An empty value deletes the existing rule, just as _Remove does.
            if (_Init._IsEmpty(code))
            {
                xstr = str.Substring(0, a);
                xstr = xstr + str.Substring(b + 1, str.Length - b - 1) + _Init._App(-781005923);
            }
            else
            {
                // A non-empty value rebuilds the rule in place from the selector, the opener, code
                // and the closing string, then keeps the text after the old rule.
                xstr = str.Substring(0, a);
                xstr = xstr + _Init._App(-780967428) + type.Replace(_Init._App(-780967605), css) + _Init._App(-781017219) + code + _Init._App(-780953790);
                xstr = xstr + str.Substring(b + 1, str.Length - b - 1) + _Init._App(-781005923);
            }
        }
        else
        {
            if (_Init._IsEmpty(code))
            {
                // With no existing rule and no value, there is nothing to change.
                xstr = str;
            }
            else
            {
                // A missing rule is inserted directly after the closing string of the block for
                // the unswapped type. This relies on that block being present in str.
                a = t.FindIndex(str, _Init._App(-780967428) + type + _Init._App(-781017219), false);
                b = t.FindIndex(str.Substring(a, str.Length - a), _Init._App(-781005629), false) + a;
                xstr = str.Substring(0, b + 1) + _Init._App(-781005923);
                xstr = xstr + _Init._App(-780967428) + type.Replace(_Init._App(-780967605), css) + _Init._App(-781017219) + code + _Init._App(-780953790);
                xstr = xstr + str.Substring(b + 1, str.Length - b - 1) + _Init._App(-781005923);
            }
        }

        // Each branch that edits the text appends one extra string, so repeated calls add one
        // string per edit.
        return xstr;
    }
}
