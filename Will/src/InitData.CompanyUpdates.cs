/*
 * Writes the settings and content an installer collects into an OLE DB database through the shared
 * `_Con` connection object. Each public `_Update*` method forwards its arguments to a private
 * `Db*` counterpart. That counterpart builds a parameterized statement against a `{pre}`-prefixed
 * table and returns the bool from `_Con._ExecuteNonQuery`. `DbUpdateItem` instead queues several
 * statements: it keys each lowercased SQL text to its parameter array in a Hashtable and records
 * their sequence in an ArrayList. It then hands that list to `_Con._DataOrderArr` and runs the
 * whole batch in one call. The generic column setters check the column name against an identifier
 * pattern before splicing it into the SQL text.
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.OleDb;

using Will;
using static Will.Info;

/// <summary>
/// 安装初始化-字段内容处理
/// </summary>
public partial class InitData : InitMethod
{
    #region Data
    #region DbUpdateItem -- 保存内容记录、正文、扩展字段与标签
    /// <summary>
    /// Saves one content record as a batch of statements: a main row, a body row, an optional
    /// extension-field insert or update, and one statement per tag. Only the extension-row
    /// existence check and the tag list are queried at once; everything else waits for the single
    /// batch execution at the end. Parameter names here are mostly empty, so values reach the SQL
    /// in array order, as OLE DB binds by position. Reordering any array without reordering its SQL
    /// puts values in the wrong columns.
    /// </summary>
    private bool DbUpdateItem(string id, string title, string code, string shortText, string tags, string body, string text255A, string unusedA, string text200A, string text50A, string content, string text50B, string text255B, string text255C, string price, string price2, string sortNum, string text200B, string text10, string text255D, string user, string unusedB, string createTime, string num1, string tableSwitch, string unusedC, Hashtable extendFields, string num2, string num3)
    {
        if (tableSwitch == "")
        {
            if (TableSuffix == "")
            {
                TableSuffix = string.Empty;
            }
            else
            {
                TableSuffix = "";
            }
        }
        // Used only to derive the six-character key of a new extension row.
        InitEncrypt encrypt = new InitEncrypt();
        // Keys are lowercased SQL texts, so two statements with identical text would share one
        // entry, the later parameters replacing the earlier ones, while the order list would hold
        // the key twice.
        Hashtable commands = new Hashtable();
        // A Hashtable has no defined enumeration order, so this list records the sequence in which
        // the batch must run; it is handed to _Con just before execution.
        ArrayList commandOrder = new ArrayList();

        string mainSql = "" + TableSuffix + "";
        // Twenty-three positional values: codes and texts as VarChar with their column sizes, the
        // two prices as Currency, counters as Integer, the caller's createTime, then the current
        // time as a string, the user, and finally id, which is bound last.
        IDataParameter[] mainParams = new IDataParameter[] {
            OleParam("", OleDbType.VarChar, 30, ToDbValue(code)),
            OleParam("", OleDbType.VarChar, 120, ToDbValue(title)),
            OleParam("", OleDbType.VarChar, 10, ToDbValue(shortText)),
            OleParam("", OleDbType.VarChar, 60, ToDbValue(tags)),
            OleParam("", OleDbType.VarChar, 200, ToDbValue(text200A)),
            OleParam("", OleDbType.VarChar, 50, ToDbValue(text50A)),
            OleParam("", OleDbType.VarChar, 50, ToDbValue(text50B)),
            OleParam("", OleDbType.VarChar, 255, ToDbValue(text255B)),
            OleParam("", OleDbType.VarChar, 255, ToDbValue(text255C)),
            OleParam("", OleDbType.Currency, 8, ToDbValue(price)),
            OleParam("", OleDbType.Currency, 8, ToDbValue(price2)),
            OleParam("", OleDbType.VarChar, 255, ToDbValue(text255A)),
            OleParam("", OleDbType.VarChar, 200, ToDbValue(text200B)),
            OleParam("", OleDbType.VarChar, 10, ToDbValue(text10)),
            OleParam("", OleDbType.VarChar, 255, ToDbValue(text255D)),
            OleParam("", OleDbType.Integer, 1, ToDbValue(sortNum)),
            OleParam("@CreateTime", OleDbType.Date, 8, ToDbValue(createTime)),
            OleParam("", OleDbType.Date, 8, ToDbValue(DateTime.Now.ToString())),
            OleParam("", OleDbType.VarChar, 20, ToDbValue(user)),
            OleParam("", OleDbType.Integer, 1, ToDbValue(num1)),
            OleParam("", OleDbType.Integer, 1, ToDbValue(num2)),
            OleParam("", OleDbType.Integer, 1, ToDbValue(num3)),
            OleParam("", OleDbType.VarChar, 6, ToDbValue(id))
        };
        // Lowercasing the key keeps it consistent with the key later added to commandOrder.
        commands[mainSql.ToLower()] = mainParams;
        commandOrder.Add(mainSql.ToLower());

        string bodySql = "" + TableSuffix + "";
        // The body is stored as raw bytes in the encoding Encoding.Default gives: the system ANSI
        // code page on .NET Framework, UTF-8 on .NET Core. The Binary parameter's size is the byte
        // count, which can exceed the character count for non-ASCII text.
        byte[] bodyBytes = Encoding.Default.GetBytes(body);
        IDataParameter[] bodyParams = new IDataParameter[] {
            OleParam("", OleDbType.LongVarWChar, 65355, ToDbValue(content)),
            OleParam("", OleDbType.Binary, bodyBytes.Length, bodyBytes),
            OleParam("", OleDbType.VarChar, 6, ToDbValue(id))
        };
        commands[bodySql.ToLower()] = bodyParams;
        commandOrder.Add(bodySql.ToLower());

        // extendFields must not be null, since Count is read directly; each value must be a
        // string[] holding the type name at index 0 and the value at index 1.
        if (extendFields.Count != 0)
        {
            string existSql = "" + TableSuffix + "";
            IDataParameter[] existParams = new IDataParameter[] {
                OleParam("", OleDbType.VarChar, 6, ToDbValue(id))
            };
            // This query runs immediately rather than in the batch, so it sees the table as it was
            // before any of this call's queued statements run.
            DataSet existSet = _Con._ExecuteDataset(default(DBSource), existSql, existParams);
            // A result with no table counts the same as a table with no rows: the extension row is
            // treated as missing and gets inserted.
            bool exists = existSet.Tables.Count > 0 && existSet.Tables[0].Rows.Count > 0;
            if (!exists)
            {
                string columns = string.Empty;
                string values = string.Empty;
                // The new row key is the six characters at positions 8 through 13 of the MD5 text
                // of a random number. That length matches the six-character VarChar it is bound
                // to, and it assumes the hash text is at least 14 characters long.
                string newId = encrypt._MD5(_Init._GetRandomNumFromDate(RandomLength.Five)).Substring(8, 6);
                // Two leading slots hold the new key and the owning id; slot index+2 holds the
                // field at enumeration position index. For 3 fields the array has 5 slots.
                IDataParameter[] fieldParams = new IDataParameter[2 + extendFields.Count];
                fieldParams[0] = OleParam("", OleDbType.VarChar, 6, ToDbValue(newId));
                fieldParams[1] = OleParam("", OleDbType.VarChar, 6, ToDbValue(id));
                int index = 0;
                // The column list, value list and parameter slots are all filled in the same pass
                // over Keys, so they stay aligned whatever order the Hashtable yields.
                foreach (object key in extendFields.Keys)
                {
                    string column = key.ToString().Replace("", string.Empty);
                    columns = columns + "" + column;
                    values = values + "" + column;
                    // A value that is not a string[] throws InvalidCastException here and stops
                    // the whole save before anything is executed.
                    string[] field = (string[])extendFields[key];
                    string fieldType = field[0].ToUpper();
                    // The type name picks a Date, Integer or 50-character VarChar parameter; a
                    // name matching none of the branches leaves this slot null while index still
                    // advances.
                    if (fieldType == "")
                    {
                        fieldParams[index + 2] = OleParam("" + key.ToString(), OleDbType.Date, 8, ToDbValue(field[1]));
                    }
                    else if (fieldType == "")
                    {
                        fieldParams[index + 2] = OleParam("" + key.ToString(), OleDbType.Integer, 1, ToDbValue(field[1]));
                    }
                    else if (fieldType == "")
                    {
                        fieldParams[index + 2] = OleParam("" + key.ToString(), OleDbType.VarChar, 50, ToDbValue(field[1]));
                    }
                    // Advancing once per key, even when no branch matched, keeps later fields in
                    // the slots that line up with their columns.
                    index++;
                }
                string insertSql = "" + TableSuffix + "" + columns + "" + values + "";
                commands[insertSql.ToLower()] = fieldParams;
                commandOrder.Add(insertSql.ToLower());
            }
            else
            {
                // The row already exists: build one assignment per field, then bind id last to
                // select the row to update.
                string sets = string.Empty;
                // One slot per field plus a final slot for id, e.g. 3 fields give 4 slots with id
                // at index 3.
                IDataParameter[] fieldParams = new IDataParameter[extendFields.Count + 1];
                int index = 0;
                foreach (object key in extendFields.Keys)
                {
                    string column = key.ToString().Replace("", string.Empty);
                    // A separator is placed only between assignments, never before the first one.
                    sets = sets + (_Init._IsEmpty(sets) ? string.Empty : "") + "" + column + "" + column;
                    string[] field = (string[])extendFields[key];
                    string fieldType = field[0].ToUpper();
                    if (fieldType == "")
                    {
                        fieldParams[index] = OleParam("" + key.ToString(), OleDbType.Date, 8, ToDbValue(field[1]));
                    }
                    else if (fieldType == "")
                    {
                        fieldParams[index] = OleParam("" + key.ToString(), OleDbType.Integer, 1, ToDbValue(field[1]));
                    }
                    else if (fieldType == "")
                    {
                        fieldParams[index] = OleParam("" + key.ToString(), OleDbType.VarChar, 50, ToDbValue(field[1]));
                    }
                    index++;
                }
                // id must sit after every field value so its position matches its place after the
                // SET list.
                fieldParams[extendFields.Count] = OleParam("", OleDbType.VarChar, 6, ToDbValue(id));
                if (!_Init._IsEmpty(sets))
                {
                    string updateSql = "" + TableSuffix + "" + sets + "";
                    commands[updateSql.ToLower()] = fieldParams;
                    commandOrder.Add(updateSql.ToLower());
                }
            }
        }

        // The existing tags are read immediately, before the batch, and serve both for finding the
        // highest sort value and for duplicate matching.
        string tagSql = "" + TableSuffix + string.Empty;
        DataSet tagSet = _Con._ExecuteDataset(default(DBSource), tagSql);
        tags = tags.Replace("", "");
        // Empty pieces from the split, such as the middle of "a,,b", are skipped by the emptiness
        // check in the loop below.
        string[] tagList = tags.Split(',');
        // New tags get sort values above the largest existing one. With stored sort values 3, 7
        // and 5 this ends at 8; with no stored tags it ends at 1.
        int nextSort = 0;
        foreach (DataRow row in tagSet.Tables[0].Rows)
        {
            // int.Parse throws if a stored sort value is empty or not a whole number.
            if (nextSort <= int.Parse(row[""].ToString()))
            {
                nextSort = int.Parse(row[""].ToString());
            }
        }
        nextSort++;
        // Counts inserted tags so each new tag takes the next free sort value: nextSort,
        // nextSort+1, and so on.
        int added = 0;
        for (int i = 0; i < tagList.Length; i++)
        {
            if (!_Init._IsEmpty(tagList[i]))
            {
                bool found = false;
                foreach (DataRow row in tagSet.Tables[0].Rows)
                {
                    // Matching ignores case and compares only against rows read before this call.
                    // A tag already present is updated, not inserted; two new tags differing only
                    // in case are both inserted.
                    if (row[""].ToString().ToLower() == tagList[i].ToLower())
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    // Appending the tag index makes each tag's SQL text and parameter names
                    // unique, so the tags do not collide as keys in the commands Hashtable.
                    string updateTagSql = "" + TableSuffix + "" + i.ToString();
                    IDataParameter[] updateTagParams = new IDataParameter[] {
                        OleParam("" + i.ToString(), OleDbType.VarChar, 20, ToDbValue(tagList[i]))
                    };
                    commands[updateTagSql.ToLower()] = updateTagParams;
                    commandOrder.Add(updateTagSql.ToLower());
                }
                else
                {
                    // For example, with nextSort 8 the first new tag gets 8 and the second gets 9.
                    int sort = nextSort + added;
                    added++;
                    string insertTagSql = "" + TableSuffix + "" + i.ToString() + "" + i.ToString() + "" + i.ToString() + "" + i.ToString() + "" + i.ToString() + "";
                    IDataParameter[] insertTagParams = new IDataParameter[] {
                        OleParam("" + i.ToString(), OleDbType.VarChar, 20, ToDbValue(tagList[i])),
                        OleParam("" + i.ToString(), OleDbType.Integer, 1, ToDbValue(sort.ToString())),
                        OleParam("" + i.ToString(), OleDbType.Integer, 1, ToDbValue(BaseConfig.InstallStepBase)),
                        OleParam("@CreateTime" + i.ToString(), OleDbType.Date, 8, ToDbValue(createTime)),
                        OleParam("@CreateUser" + i.ToString(), OleDbType.VarChar, 20, ToDbValue(user))
                    };
                    commands[insertTagSql.ToLower()] = insertTagParams;
                    commandOrder.Add(insertTagSql.ToLower());
                }
            }
        }
        // The order list is shared state on _Con and must be set right before the batch call
        // below, or the batch runs with whatever order was set last.
        _Con._DataOrderArr = commandOrder;
        // Returns the batch result; the queries already run above are not part of it.
        return _Con._ExecuteNonQuery(default(DBSource), commands);
    }
    #endregion
    #endregion

    #region 第1步
    #region _UpdateStep1 -- 修改基本配置
    /// <summary>
    /// 修改基本配置
    /// </summary>
    /// <param name="pagetitle">首页标题</param>
    /// <param name="pagedescription">首页描述</param>
    /// <param name="pagekeywords">首页关键词</param>
    /// <param name="footinformation">页脚信息栏</param>
    /// <param name="companylogo">站点 Logo</param>
    /// <param name="totalspacesize">允许网站总耗用空间</param>
    /// <param name="imagecutsize">允许图片接收大小</param>
    /// <param name="imagecutwidth">允许图片接收宽度</param>
    /// <param name="passtxt">密码操作日志</param>
    /// <returns></returns>
    public bool _UpdateStep1(string pagetitle, string pagedescription, string pagekeywords, string footinformation, string companylogo, string totalspacesize, string imagecutsize, string imagecutwidth, string passtxt)
    {
        // Thin public entry; all work happens in DbUpdateStep1.
        return DbUpdateStep1(pagetitle, pagedescription, pagekeywords, footinformation, companylogo, totalspacesize, imagecutsize, imagecutwidth, passtxt);
    }
    /// <summary>
    /// Has no WHERE clause, so every row of the Company table receives these values. Title,
    /// description and keywords are HTML-encoded with Server.HtmlEncode before storage, while the
    /// footer, logo and password log text are stored as given. SoftVer is not a parameter of this
    /// method; it is taken from SysInfo.FullVer, so each run of this step records the running
    /// version.
    /// </summary>
    private bool DbUpdateStep1(string pagetitle, string pagedescription, string pagekeywords, string footinformation, string companylogo, string totalspacesize, string imagecutsize, string imagecutwidth, string passtxt)
    {
        string strSqlCmd = "Update [{pre}Company] Set [PageTitle]=@PageTitle,[PageDescription]=@PageDescription,[PageKeywords]=@PageKeywords,[FootInformation]=@FootInformation,[CompanyLogo]=@CompanyLogo,[TotalSpaceSize]=@TotalSpaceSize,[ImageCutSize]=@ImageCutSize,[ImageCutWidth]=@ImageCutWidth,[SoftVer]=@SoftVer,[PassTxt]=@PassTxt";
        IDataParameter[] objPara = new IDataParameter[] {
            OleParam("@PageTitle", OleDbType.VarChar, 200, ToDbValue(Server.HtmlEncode(pagetitle))),
            OleParam("@PageDescription", OleDbType.LongVarWChar, 65355, ToDbValue(Server.HtmlEncode(pagedescription))),
            OleParam("@PageKeywords", OleDbType.LongVarWChar, 65355, ToDbValue(Server.HtmlEncode(pagekeywords))),
            OleParam("@FootInformation", OleDbType.VarChar, 255, ToDbValue(footinformation)),
            OleParam("@CompanyLogo", OleDbType.VarChar, 255, ToDbValue(companylogo)),
            OleParam("@TotalSpaceSize", OleDbType.Integer, 1, ToDbValue(totalspacesize)),
            OleParam("@ImageCutSize", OleDbType.Integer, 1, ToDbValue(imagecutsize)),
            OleParam("@ImageCutWidth", OleDbType.Integer, 1, ToDbValue(imagecutwidth)),
            OleParam("@SoftVer", OleDbType.VarChar, 30, ToDbValue(SysInfo.FullVer)),
            OleParam("@PassTxt", OleDbType.VarChar, 200, ToDbValue(passtxt)),
        };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objPara);
    }
    #endregion
    #endregion

    #region 第2步
    #region _UpdateFinish -- 最后一步，配置所属地址与社区网址以及客服信息
    /// <summary>
    /// 最后一步，配置所属地址与社区网址以及客服信息
    /// </summary>
    /// <param name="masterbelong"></param>
    /// <param name="city1"></param>
    /// <param name="city2"></param>
    /// <param name="mastername"></param>
    /// <param name="mastertel"></param>
    /// <param name="softnum"></param>
    /// <returns></returns>
    public bool _UpdateFinish(string masterbelong, string city1, string city2, string mastername, string mastertel, string softnum)
    {
        return DbUpdateFinish(masterbelong, city1, city2, mastername, mastertel, softnum);
    }
    /// <summary>
    /// Updates every row of the Access table. SoftNum is written only when softnum is non-empty, so
    /// an empty argument leaves the stored value in place instead of blanking it.
    /// </summary>
    private bool DbUpdateFinish(string masterbelong, string city1, string city2, string mastername, string mastertel, string softnum)
    {
        string strSqlCmd = "";
        // Decides between the five-column and six-column statements; city1 is stored as Province
        // and city2 as City.
        if (_Init._IsEmpty(softnum))
        {
            strSqlCmd = "Update [{pre}Access] Set [MasterBelong]=@MasterBelong,[Province]=@Province,[City]=@City,[MasterName]=@MasterName,[MasterPhone]=@MasterPhone";
            IDataParameter[] objParaA = new IDataParameter[]{
				OleParam("@MasterBelong", OleDbType.VarChar, 100, ToDbValue(masterbelong)),
				OleParam("@Province", OleDbType.VarChar, 50, ToDbValue(city1)),
				OleParam("@City", OleDbType.VarChar, 50, ToDbValue(city2)),
				OleParam("@MasterName", OleDbType.VarChar, 30, ToDbValue(mastername)),
				OleParam("@MasterPhone", OleDbType.VarChar, 20, ToDbValue(mastertel))
			};
            return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objParaA);
        }
        else
        {
            strSqlCmd = "Update [{pre}Access] Set [MasterBelong]=@MasterBelong,[Province]=@Province,[City]=@City,[MasterName]=@MasterName,[MasterPhone]=@MasterPhone,[SoftNum]=@SoftNum";
            IDataParameter[] objParaA = new IDataParameter[]{
				OleParam("@MasterBelong", OleDbType.VarChar, 100, ToDbValue(masterbelong)),
				OleParam("@Province", OleDbType.VarChar, 50, ToDbValue(city1)),
				OleParam("@City", OleDbType.VarChar, 50, ToDbValue(city2)),
				OleParam("@MasterName", OleDbType.VarChar, 30, ToDbValue(mastername)),
				OleParam("@MasterPhone", OleDbType.VarChar, 20, ToDbValue(mastertel)),
                OleParam("@SoftNum", OleDbType.VarChar, 20, ToDbValue(softnum))
			};
            return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objParaA);
        }
    }
    #endregion
    #endregion

    #region Com
    #region _UpdateCompanyStep -- 修改网站安装步骤
    /// <summary>
    /// 修改网站安装步骤
    /// </summary>
    /// <param name="step"></param>
    /// <returns></returns>
    public bool _UpdateCompanyStep(string step)
    {
        return DbUpdateCompanyStep(step);
    }
    /// <summary>
    /// Writes the installation step to every Company row.
    /// </summary>
    private bool DbUpdateCompanyStep(string step)
    {
        string strSqlCmd = "Update [{pre}Company] Set [Step]=@Step";
        // Only when the step equals BaseConfig.InstallStepBase is RegisterCode cleared as well.
        // The check compares strings, so a value that is numerically equal but written differently
        // does not clear it.
        if (step == BaseConfig.InstallStepBase)
        {
            strSqlCmd = "Update [{pre}Company] Set [Step]=@Step,[RegisterCode]=''";
        }
        IDataParameter[] objPara = new IDataParameter[] { OleParam("@Step", OleDbType.Integer, 1, ToDbValue(step))
        };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objPara);
    }
    #endregion

    #region _UpdateCompanyKey -- 修改网站关键词信息
    /// <summary>
    /// 修改网站关键词信息
    /// </summary>
    /// <param name="pagedescription"></param>
    /// <param name="pagekeywords"></param>
    /// <param name="pagetitle"></param>
    /// <param name="footinformation"></param>
    /// <returns></returns>
    public bool _UpdateCompanyKey(string pagedescription, string pagekeywords, string pagetitle,string footinformation)
    {
        return DbUpdateCompanyKey(pagedescription, pagekeywords, pagetitle, footinformation);
    }
    /// <summary>
    /// Unlike DbUpdateStep1, these texts are stored without HTML encoding.
    /// </summary>
    private bool DbUpdateCompanyKey(string pagedescription, string pagekeywords, string pagetitle, string footinformation)
    {
        string strSqlCmd = "Update [{pre}Company] Set [PageDescription]=@PageDescription,[PageKeywords]=@PageKeywords,[PageTitle]=@PageTitle,[FootInformation]=@FootInformation";
        IDataParameter[] objPara = new IDataParameter[] {
            OleParam("@PageDescription", OleDbType.LongVarWChar, 65355, ToDbValue(pagedescription)),
            OleParam("@PageKeywords", OleDbType.LongVarWChar, 65355, ToDbValue(pagekeywords)),
            OleParam("@PageTitle", OleDbType.VarChar, 200, ToDbValue(pagetitle)),
            OleParam("@FootInformation", OleDbType.VarChar, 255, ToDbValue(footinformation)),
        };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objPara);
    }
    #endregion

    #region _UpdateCompanyTime -- 网站安装使用日期
    /// <summary>
    /// 网站安装使用日期
    /// </summary>
    /// <param name="createtime"></param>
    /// <param name="sevnum"></param>
    /// <returns></returns>
    public bool _UpdateCompanyTime(string createtime, string sevnum)
    {
        return DbUpdateCompanyTime(createtime, sevnum);
    }
    /// <summary>
    /// Binds the normalized date as a Date and sevnum as a VarChar of at most five characters into
    /// every Company row.
    /// </summary>
    private bool DbUpdateCompanyTime(string createtime, string sevnum)
    {
        string strSqlCmd = "Update [{pre}Company] Set [CreateTime]=@CreateTime,[STime]=@STime";
        // The incoming date string is passed through _Init._TurnTimeFull before it is bound as a
        // Date value.
        IDataParameter[] objPara = new IDataParameter[] { OleParam("@CreateTime", OleDbType.Date, 8, ToDbValue(_Init._TurnTimeFull(createtime).Replace(" 00:00:00", " 00:00:00"))), OleParam("@STime", OleDbType.VarChar, 5, ToDbValue(sevnum)) };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objPara);
    }
    #endregion

    #region _UpdateCompanyTime -- 更新社区时间绑定域名
    /// <summary>
    /// 更新社区时间绑定域名
    /// </summary>
    /// <param name="createtime"></param>
    /// <param name="sevnum"></param>
    /// <param name="webdomain"></param>
    /// <returns></returns>
    public bool _UpdateCompanyTime(string createtime, string sevnum, string webdomain)
    {
        // The three-argument DbUpdateCompanySkin overload is the one that writes CreateTime, STime
        // and WebDomain; the one-argument overload writes only Skin.
        return DbUpdateCompanySkin(createtime, sevnum, webdomain);
    }
    private bool DbUpdateCompanySkin(string createtime, string sevnum, string webdomain)
    {
        string strSqlCmd = "Update [{pre}Company] Set [CreateTime]=@CreateTime,[STime]=@STime,[WebDomain]=@WebDomain";
        IDataParameter[] objPara = new IDataParameter[] { OleParam("@CreateTime", OleDbType.Date, 8, ToDbValue(_Init._TurnTimeFull(createtime).Replace(" 00:00:00", " 00:00:00"))),
            OleParam("@STime", OleDbType.VarChar, 5, ToDbValue(sevnum)),
            OleParam("@WebDomain", OleDbType.VarChar, 50, ToDbValue(webdomain))
        };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objPara);
    }
    #endregion

    #region _UpdateCompanyRewrite -- 修改网站是否启用伪静态
    /// <summary>
    /// 修改网站是否启用伪静态
    /// </summary>
    /// <param name="Rewrite"></param>
    /// <returns></returns>
    public bool _UpdateCompanyRewrite(string Rewrite)
    {
        return DbUpdateCompanyRewrite(Rewrite);
    }
    private bool DbUpdateCompanyRewrite(string Rewrite)
    {
        // IsRewrite is stored as an Integer, so Rewrite must be convertible to a whole number.
        string strSqlCmd = "Update [{pre}Company] Set [IsRewrite]=@IsRewrite";
        IDataParameter[] objPara = new IDataParameter[] {
            OleParam("@IsRewrite", OleDbType.Integer, 1, ToDbValue(Rewrite)),
        };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objPara);
    }
    #endregion

    #region _UpdateCompanySkin -- 修改网站界面风格
    /// <summary>
    /// 修改网站界面风格
    /// </summary>
    /// <param name="Skin"></param>
    /// <returns></returns>
    public bool _UpdateCompanySkin(string Skin)
    {
        return DbUpdateCompanySkin(Skin);
    }
    /// <summary>
    /// Writes the Skin value, up to 30 characters, to every Company row.
    /// </summary>
    private bool DbUpdateCompanySkin(string Skin)
    {
        string strSqlCmd = "Update [{pre}Company] Set [Skin]=@Skin";
        IDataParameter[] objPara = new IDataParameter[] {
            OleParam("@Skin", OleDbType.VarChar, 30, ToDbValue(Skin)),
        };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objPara);
    }
    #endregion

    #region _UpdateArticleMain -- 修改文章模块存储路径
    /// <summary>
    /// 修改文章模块存储路径
    /// </summary>
    /// <param name="dir"></param>
    /// <returns></returns>
    public bool _UpdateArticleMain(string dir)
    {
        return DbUpdateArticleMain(dir);
    }
    private bool DbUpdateArticleMain(string dir)
    {
        // Sets UploadName on every Article row at once, not on a single article.
        string strSqlCmd = "Update [{pre}Article] Set [UploadName]=@UploadName";
        IDataParameter[] objPara = new IDataParameter[] {
            OleParam("@UploadName", OleDbType.VarChar, 200, ToDbValue(dir)),
        };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objPara);
    }
    #endregion

    #region _UpdateCompanyCommonStr -- 修改网站通用字符参数
    /// <summary>
    /// 修改网站通用字符参数
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    /// <param name="Length"></param>
    /// <returns></returns>
    public bool _UpdateCompanyCommonStr(string key, string value, int Length)
    {
        return DbUpdateCompanyCommonStr(key, value, Length);
    }
    private bool DbUpdateCompanyCommonStr(string key, string value, int Length)
    {
        if (!IsSafeColumnName(key))
        {
            return false;
        }
        string strSqlCmd = "Update [{pre}Company] Set ["+key+"]=@"+key;
        IDataParameter[] objPara = new IDataParameter[] {
            OleParam("@"+key, OleDbType.VarChar, Length, ToDbValue(value)),
        };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objPara);
    }
    #endregion

    #region _UpdateCompanyCommonNum  -- 修改网站通用数据参数
    /// <summary>
    /// 修改网站通用数据参数
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public bool _UpdateCompanyCommonNum(string key, string value)
    {
        return DbUpdateCompanyCommonNum(key, value);
    }
    /// <summary>
    /// Same name check and statement shape as DbUpdateCompanyCommonStr, but the value is bound as
    /// an Integer.
    /// </summary>
    private bool DbUpdateCompanyCommonNum(string key, string value)
    {
        if (!IsSafeColumnName(key))
        {
            return false;
        }
        string strSqlCmd = "Update [{pre}Company] Set [" + key + "]=@" + key;
        IDataParameter[] objPara = new IDataParameter[] {
            OleParam("@"+key, OleDbType.Integer, 1, ToDbValue(value)),
        };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objPara);
    }
    #endregion

    #region IsSafeColumnName -- 检查字段名是否合法
    /// <summary>
    /// Accepts only names that start with an ASCII letter or underscore followed by letters, digits
    /// or underscores. "Page_Title2" passes; "2Page", "Page-Title", "Page Title" and "" do not.
    /// </summary>
    private static bool IsSafeColumnName(string name)
    {
        return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$");
    }
    #endregion

    #region _UpdateProductMain -- 修改产品模块存储路径
    /// <summary>
    /// 修改产品模块存储路径
    /// </summary>
    /// <param name="dir"></param>
    /// <returns></returns>
    public bool _UpdateProductMain(string dir)
    {
        return DbUpdateProductMain(dir);
    }
    private bool DbUpdateProductMain(string dir)
    {
        // Sets UploadName on every Product row at once.
        string strSqlCmd = "Update [{pre}Product] Set [UploadName]=@UploadName";
        IDataParameter[] objPara = new IDataParameter[] {
            OleParam("@UploadName", OleDbType.VarChar, 200, ToDbValue(dir)),
        };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objPara);
    }
    #endregion

    #region _UpdateOnline -- 修改客服信息
    /// <summary>
    /// 修改客服信息
    /// </summary>
    /// <param name="Skin"></param>
    /// <param name="Pos"></param>
    /// <param name="V1"></param>
    /// <param name="V2"></param>
    /// <param name="V3"></param>
    /// <param name="V4"></param>
    /// <param name="V5"></param>
    /// <param name="V6"></param>
    /// <param name="V7"></param>
    /// <param name="V8"></param>
    /// <param name="User"></param>
    /// <returns></returns>
    public bool _UpdateOnline(string Skin, string Pos, string V1, string V2, string V3, string V4, string V5, string V6, string V7, string V8, string User)
    {
        return DbUpdateOnline(Skin, Pos, V1, V2, V3, V4, V5, V6, V7, V8, User);
    }
    /// <summary>
    /// Keeps the Online table to one set of values: inserts a row when the table is empty,
    /// otherwise updates every existing row. Both paths stamp CreateTime with the current time.
    /// Skin goes to Css, and V1 to V8 go to QQ, Wang, Msn, Jabber, Skype, Tel, Email and Msg in
    /// that order.
    /// </summary>
    private bool DbUpdateOnline(string Skin, string Pos, string V1, string V2, string V3, string V4, string V5, string V6, string V7, string V8, string User)
    {
        // Reads Tables[0] directly, so the query must return a table for the row count check to
        // work.
        DataSet ds = _Con._ExecuteDataset(DBSource.DefaultLink, "Select [ID] From [{pre}Online]");
        if (ds.Tables[0].Rows.Count == 0)
        {
            string strSqlCmdA = "Insert into [{pre}Online]([Css],[Pos],[QQ],[Wang],[Msn],[Jabber],[Skype],[Tel],[Email],[Msg],[CreateTime],[CreateUser]) Values(@Css,@Pos,@QQ,@Wang,@Msn,@Jabber,@Skype,@Tel,@Email,@Msg,@CreateTime,@CreateUser)";
            IDataParameter[] objParaA = new IDataParameter[]{
                OleParam("@Css", OleDbType.VarChar, 50, ToDbValue(Skin)),
                OleParam("@Pos", OleDbType.VarChar, 50, ToDbValue(Pos)),
                OleParam("@QQ", OleDbType.LongVarWChar, 65355, ToDbValue(V1)),
                OleParam("@Wang", OleDbType.LongVarWChar, 65355, ToDbValue(V2)),
                OleParam("@Msn", OleDbType.LongVarWChar, 65355, ToDbValue(V3)),
                OleParam("@Jabber", OleDbType.LongVarWChar, 65355, ToDbValue(V4)),
                OleParam("@Skype", OleDbType.LongVarWChar, 65355, ToDbValue(V5)),
                OleParam("@Tel", OleDbType.LongVarWChar, 65355, ToDbValue(V6)),
                OleParam("@Email", OleDbType.LongVarWChar, 65355, ToDbValue(V7)),
                OleParam("@Msg", OleDbType.LongVarWChar, 65355, ToDbValue(V8)),
				OleParam("@CreateTime", OleDbType.Date, 8, ToDbValue(DateTime.Now.ToString())),
                OleParam("@CreateUser", OleDbType.VarChar, 20, ToDbValue(User))
            };
            return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmdA, objParaA);
        }
        else
        {
            string strSqlCmdB = "Update [{pre}Online] Set [Css]=@Css,[Pos]=@Pos,[QQ]=@QQ,[Wang]=@Wang,[Msn]=@Msn,[Jabber]=@Jabber,[Skype]=@Skype,[Tel]=@Tel,[Email]=@Email,[Msg]=@Msg,[CreateTime]=@CreateTime,[CreateUser]=@CreateUser";
            IDataParameter[] objParaB = new IDataParameter[]{
                OleParam("@Css", OleDbType.VarChar, 50, ToDbValue(Skin)),
                OleParam("@Pos", OleDbType.VarChar, 50, ToDbValue(Pos)),
                OleParam("@QQ", OleDbType.LongVarWChar, 65355, ToDbValue(V1)),
                OleParam("@Wang", OleDbType.LongVarWChar, 65355, ToDbValue(V2)),
                OleParam("@Msn", OleDbType.LongVarWChar, 65355, ToDbValue(V3)),
                OleParam("@Jabber", OleDbType.LongVarWChar, 65355, ToDbValue(V4)),
                OleParam("@Skype", OleDbType.LongVarWChar, 65355, ToDbValue(V5)),
                OleParam("@Tel", OleDbType.LongVarWChar, 65355, ToDbValue(V6)),
                OleParam("@Email", OleDbType.LongVarWChar, 65355, ToDbValue(V7)),
                OleParam("@Msg", OleDbType.LongVarWChar, 65355, ToDbValue(V8)),
				OleParam("@CreateTime", OleDbType.Date, 8, ToDbValue(DateTime.Now.ToString())),
                OleParam("@CreateUser", OleDbType.VarChar, 20, ToDbValue(User))
            };
            return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmdB, objParaB);
        }
    }
    #endregion

    #region _UpdateCompanyRegidit -- 修改网站注册码
    /// <summary>
    /// 修改网站注册码
    /// </summary>
    /// <param name="RegisterCode"></param>
    /// <returns></returns>
    public bool _UpdateCompanyRegidit(string RegisterCode)
    {
        return DbUpdateCompanyRegidit(RegisterCode);
    }
    private bool DbUpdateCompanyRegidit(string RegisterCode)
    {
        // Writes the code, up to 255 characters, to every Company row.
        string strSqlCmd = "Update [{pre}Company] Set [RegisterCode]=@RegisterCode";
        IDataParameter[] objPara = new IDataParameter[] {
            OleParam("@RegisterCode", OleDbType.VarChar, 255, ToDbValue(RegisterCode)),
        };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, strSqlCmd, objPara);
    }
    #endregion

    #region _UpdateCompanyVer -- 修改软件版本价格
    /// <summary>
    /// 修改软件版本价格
    /// </summary>
    /// <param name="Ver"></param>
    /// <returns></returns>
    public bool _UpdateCompanyVer(string Ver)
    {
        // Passes Ver on unchanged to DbUpdateCompanyVer.
        return DbUpdateCompanyVer(Ver);
    }
    #endregion
    #endregion
}
