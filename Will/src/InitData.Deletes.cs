/*
 * Runs the SQL updates, inserts and deletes behind company settings, page history, teams, members,
 * articles, products and feedback. Each public underscore method passes its arguments unchanged to
 * a private do-method, which builds the SQL text and an OLE DB parameter array and hands both to
 * _Con with a DBSource of either RW_DB or MSSQLServer. Multi-row deletes build an OR list of
 * rid=@ridN placeholders alongside parallel name, type, length, value and MyMK arrays, which
 * NonEmptyParameters turns into parameters. The cascading deletes queue several statements in a
 * Hashtable keyed by lower-cased SQL text and record their sequence in an ArrayList assigned to
 * _Con._DataOrderArr, then run the whole batch in one _ExecuteNonQuery call. Two of them briefly
 * switch the shared TableSuffix field to reach the other language's tables.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Xml.Serialization;
using System.Collections;
using Will;
using static Will.TW;
using static Will.Tree;

public partial class InitData:InitMethod
{
    //更新公司資訊
    private bool _UpdateCompanyInfomation(string WebName)
    {
        // The statement has no WHERE clause, so every Company row receives the new WebName; the
        // other Company updates in this file are written the same way.
        string SQLCmd = "update Company set WebName=? ";
        IDataParameter[] Parameter = new IDataParameter[]{
            Con.OleParam("WebName", OleDbType.VarChar, 5, doFilterValue(WebName))
        };

        // The bool comes straight from _Con._ExecuteNonQuery against RW_DB; this method adds no
        // check of its own.
        return _Con._ExecuteNonQuery(DBSource.RW_DB, SQLCmd, Parameter);
    }

    //將網域更新
    public bool _UpdateCompanyDomain(string webdomain)
    {
        // The result is whatever doUpdateCompanyDomain returns.
        return doUpdateCompanyDomain(webdomain);
    }

    /// <summary>
    /// Does the update company domain.
    /// </summary>
    /// <param name="WebDomain">The web domain.</param>
    /// <returns></returns>
    private bool doUpdateCompanyDomain(string WebDomain)
    {
        // With no WHERE clause, the domain is written into webdressSrc on every Company row.
        string SQLCmd = "update Company set webdressSrc=? ";
        IDataParameter[] Parameter = new IDataParameter[]{
            Con.OleParam("webdressSrc", OleDbType.VarChar, 100, doFilterValue(WebDomain))
        };

        return _Con._ExecuteNonQuery(DBSource.RW_DB, SQLCmd, Parameter);
    }

    //將註冊碼更新
    public bool _UpdateCompanyRegidit(string RegisterCode, string VerNum, string RegTime, string RanNum, string AlertTxt)
    {
        return doUpdateCompanyRegidit(RegisterCode, VerNum, RegTime, RanNum, AlertTxt);
    }

    /// <summary>
    /// Does the update company regidit.
    /// </summary>
    /// <param name="RegisterCode">The register code.</param>
    /// <param name="VerNum">The ver num.</param>
    /// <param name="RegTime">The reg time.</param>
    /// <param name="RanNum">The ran num.</param>
    /// <param name="AlertTxt">The alert text.</param>
    /// <returns></returns>
    private bool doUpdateCompanyRegidit(string RegisterCode, string VerNum, string RegTime, string RanNum, string AlertTxt)
    {
        // OLE DB binds '?' placeholders by position, not by name, so the array below must stay in
        // the order RegisterCode, VerNum, RegTime, RanNum, AlertTxt; reordering either side puts
        // values into the wrong columns.
        string SQLCmd = "Update Company Set RegisterCode=?,VerNum=?,RegTime=?,RanNum=?,AlertTxt=? ";
        // RegisterCode, VerNum and RanNum are upper-cased before doFilterValue, so a null in any
        // of these three throws NullReferenceException before any SQL is sent. RegTime arrives as
        // a string but is bound as OleDbType.Date, so the provider must be able to read it as a
        // date.
        IDataParameter[] Parameter = new IDataParameter[]{
            Con.OleParam("RegisterCode", OleDbType.VarChar, 255, doFilterValue(RegisterCode.ToUpper())),
            Con.OleParam("VerNum", OleDbType.VarChar, 5, doFilterValue(VerNum.ToUpper())),
            Con.OleParam("RegTime", OleDbType.Date, 8, doFilterValue(RegTime)),
            Con.OleParam("RanNum", OleDbType.VarChar, 5, doFilterValue(RanNum.ToUpper())),
            Con.OleParam("AlertTxt", OleDbType.VarChar, 100, doFilterValue(AlertTxt))
        };
        return _Con._ExecuteNonQuery(DBSource.RW_DB, SQLCmd, Parameter);
    }

    //設定檔註冊第二步
    public bool _UpdateCompanyStep2(string Step)
    {
        return doUpdateCompanyStep2(Step);
    }
    
    /// <summary>
    /// Does the update company step2.
    /// </summary>
    /// <param name="Step">The step.</param>
    /// <returns></returns>
    private bool doUpdateCompanyStep2(string Step)
    {
        // Step is a string bound as OleDbType.Integer, so its text has to convert to a whole
        // number, for example "2".
        string SQLCmd = "Update Company Set Step=? ";
        IDataParameter[] Parameter = new IDataParameter[]{
            Con.OleParam("Step", OleDbType.Integer, 1, doFilterValue(Step))
        };
        return _Con._ExecuteNonQuery(DBSource.RW_DB, SQLCmd, Parameter);
    }

    //更新今日未新增會員
    public bool _UpdateNewMemberNone()
    {
        return doUpdateNewMemberNone();
    }

    /// <summary>
    /// Does the update new member none.
    /// </summary>
    /// <returns></returns>
    private bool doUpdateNewMemberNone()
    {
        // getdate() is evaluated by the database server, so createday takes the server's clock
        // rather than the web host's. With no parameters, the overload without a parameter array
        // is used.
        string SQLCmd = "Update Company Set createday=getdate()";
        return _Con._ExecuteNonQuery(DBSource.RW_DB, SQLCmd);
    }

    // 回存客戶留言內容
    public bool _UpdateFeedbackBody(string rid, string feedbackbody, string feedbacktbody)
    {
        return doUpdateFeedbackBody(rid, feedbackbody, feedbacktbody);
    }

    /// <summary>
    /// Does the update feedback body.
    /// </summary>
    /// <param name="rid">The rid.</param>
    /// <param name="feedbackbody">The feedbackbody.</param>
    /// <param name="feedbacktbody">The feedbacktbody.</param>
    /// <returns></returns>
    private bool doUpdateFeedbackBody(string rid, string feedbackbody, string feedbacktbody)
    {
        // Unlike the Company updates, this statement targets one row by rid and goes to
        // MSSQLServer. The two bodies come first and rid last, matching the order of the
        // placeholders.
        string SQLCmd = "update Feedback set FeedbackBody=?,FeedBackback=? where rid=?";

        IDataParameter[] OleParameter = new IDataParameter[]{
            Con.OleParam("FeedbackBody", OleDbType.LongVarWChar, 65355, doFilterValue(feedbackbody)),
            Con.OleParam("FeedBackback", OleDbType.LongVarWChar, 65355, doFilterValue(feedbacktbody)),	
            Con.OleParam("rid", OleDbType.VarChar, 6, doFilterValue(rid))};
        return _Con._ExecuteNonQuery(DBSource.MSSQLServer, SQLCmd, OleParameter);
    }

    #region 改善建議

    public DataSet _SelectPageAllHistory(string pagename, string createuser)
    {
        return doSelectPageAllHistory(pagename, createuser);
    }

    /// <summary>
    /// Does the select page all history.
    /// </summary>
    /// <param name="pagename">The pagename.</param>
    /// <param name="createuser">The createuser.</param>
    /// <returns></returns>
    private DataSet doSelectPageAllHistory(string pagename, string createuser)
    {
        // Rows come back oldest first, because they are sorted by ascending createtime; both the
        // page name and the user must match.
        string SQLCmd = "SELECT * FROM [PageHistory] WHERE FKpagename=? AND createuser=? ORDER BY createtime ";

        IDataParameter[] OleParameter = new IDataParameter[]{
            Con.OleParam("FKpagename",OleDbType.VarChar,100,doFilterValue(pagename)),
            Con.OleParam("createuser",OleDbType.VarChar,20,doFilterValue(createuser))
        };
        return _Con._ExecuteDataset(DBSource.RW_DB, SQLCmd, OleParameter);
    }

    // 頁面儲存歷史紀錄+使用者
    public bool _InsertPageHistory(string pagename, string pagehead, string pagefoot, string pagebody, string createuser)
    {
        return doInsertPageHistory(pagename, pagehead, pagefoot, pagebody, createuser);
    }

    /// <summary>
    /// Inserts the page history.
    /// </summary>
    /// <param name="pagename">The pagename.</param>
    /// <param name="pagehead">The pagehead.</param>
    /// <param name="pagefoot">The pagefoot.</param>
    /// <param name="pagebody">The pagebody.</param>
    /// <param name="createuser">The createuser.</param>
    /// <returns></returns>
    private bool doInsertPageHistory(string pagename, string pagehead, string pagefoot, string pagebody, string createuser)
    {
        // The six values below are bound in the same order as the column list here.
        string SQLCmd = "INSERT INTO [PageHistory](FKpagename,pagehead,pagefoot,pagebody,createtime,createuser) VALUES(?,?,?,?,?,?)";

        IDataParameter[] OleParameter = new IDataParameter[]{
                Con.OleParam("FKpagename",OleDbType.VarChar,100,doFilterValue(pagename)),
                Con.OleParam("pagehead",OleDbType.LongVarWChar,65355,doFilterValue(pagehead)),
                Con.OleParam("pagefoot",OleDbType.LongVarWChar,65355,doFilterValue(pagefoot)),
                Con.OleParam("pagebody",OleDbType.LongVarWChar,65355,doFilterValue(pagebody)),
                Con.OleParam("createtime",OleDbType.Date,8,doFilterValue(DateTime.Now.ToString())),
                Con.OleParam("createuser",OleDbType.VarChar,20,doFilterValue(createuser))
            };

        return _Con._ExecuteNonQuery(DBSource.RW_DB, SQLCmd, OleParameter);
    }

    // 刪除頁面儲存歷史紀錄
    public bool _DeletePageHistory(string pagename, string createuser)
    {
        return doDeletePageHistory(pagename, createuser);
    }

    /// <summary>
    /// Does the delete page history.
    /// </summary>
    /// <param name="pagename">The pagename.</param>
    /// <param name="createuser">The createuser.</param>
    /// <returns></returns>
    private bool doDeletePageHistory(string pagename, string createuser)
    {
        // The inner TOP 1 with ORDER BY createtime picks the oldest entry for this page and user,
        // and the outer DELETE removes only that rid. Example: entries at 09:00, 10:00 and 11:00
        // lose the 09:00 one. When nothing matches, nothing is deleted.
        string SQLCmd = "DELETE FROM [PageHistory] WHERE [rid] IN(select TOP 1 rid from  [PageHistory] WHERE FKpagename=? AND	createuser=? ORDER BY createtime)";

        IDataParameter[] OleParameter = new IDataParameter[]{
            Con.OleParam("FKpagename",OleDbType.VarChar,100,doFilterValue(pagename)),
            Con.OleParam("createuser",OleDbType.VarChar,20,doFilterValue(createuser))
        };
        return _Con._ExecuteNonQuery(DBSource.RW_DB, SQLCmd, OleParameter);
    }

    // 刪除第一筆頁面儲存歷史紀錄
    public bool _DeletePageHistoryFrist(string pagename, string createuser)
    {
        return doDeletePageHistoryFrist(pagename, createuser);
    }

    /// <summary>
    /// Does the delete page history frist.
    /// </summary>
    /// <param name="pagename">The pagename.</param>
    /// <param name="createuser">The createuser.</param>
    /// <returns></returns>
    private bool doDeletePageHistoryFrist(string pagename, string createuser)
    {
        // This picks the same row as doDeletePageHistory, the oldest by ascending createtime, but
        // goes through a derived table aliased rid before taking TOP 1.
        string SQLCmd = "DELETE FROM [PageHistory] WHERE rid IN (Select TOP 1 rid FROM (SELECT TOP 1 rid FROM [PageHistory] WHERE FKpagename=? AND	createuser=? ORDER BY createtime ASC)rid)";

        IDataParameter[] OleParameter = new IDataParameter[]{
            Con.OleParam("FKpagename",OleDbType.VarChar,100,doFilterValue(pagename)),
            Con.OleParam("createuser",OleDbType.VarChar,20,doFilterValue(createuser))
        };

        return _Con._ExecuteNonQuery(DBSource.RW_DB, SQLCmd, OleParameter);
    }

    // 刪除最後一筆頁面儲存歷史紀錄
    public bool _DeletePageHistoryLast(string pagename, string createuser)
    {
        return doDeletePageHistoryLast(pagename, createuser);
    }

    /// <summary>
    /// Does the delete page history last.
    /// </summary>
    /// <param name="pagename">The pagename.</param>
    /// <param name="createuser">The createuser.</param>
    /// <returns></returns>
    private bool doDeletePageHistoryLast(string pagename, string createuser)
    {
        // DESC makes TOP 1 the newest entry, so with the 09:00, 10:00 and 11:00 example the 11:00
        // entry is removed.
        string SQLCmd = "DELETE FROM [PageHistory] WHERE rid IN (Select TOP 1 rid FROM (SELECT TOP 1 rid FROM [PageHistory] WHERE FKpagename=? AND createuser=? ORDER BY createtime DESC)rid)";

        IDataParameter[] OleParameter = new IDataParameter[]{
            Con.OleParam("FKpagename",OleDbType.VarChar,100,doFilterValue(pagename)),
            Con.OleParam("createuser",OleDbType.VarChar,20,doFilterValue(createuser))
        };
        return _Con._ExecuteNonQuery(DBSource.RW_DB, SQLCmd, OleParameter);
    }

    #endregion

    public bool _DeleteOneTeam(string rid, ref int Count)
    {
        return doDeleteOneTeam(rid,ref Count);
    }
    private bool doDeleteOneTeam(string rid, ref int Count)
    {
        // The count covers staffinfo rows whose Fkrid points at this team.
        string SQLCmd = "Select count(Fkrid) as Cot from staffinfo where Fkrid=?";
        IDataParameter[] OleParameter = new IDataParameter[]{
            Con.OleParam("Fkrid", OleDbType.VarChar, 20, doFilterValue(rid)) };
        DataSet ds = _Con._ExecuteDataset(DBSource.RW_DB, SQLCmd, OleParameter);
        // An aggregate without GROUP BY always returns one row, so Rows[0] exists. Count is
        // written back before the decision so the caller sees it on both paths.
        Count = int.Parse(ds.Tables[0].Rows[0]["Cot"].ToString());
        // The team is deleted only when no staff row refers to it. Example: Count 3 returns false
        // and leaves the team in place; Count 0 returns the delete's result.
        if(Count==0){   
            SQLCmd = "Delete From Team Where Rid=?";
            OleParameter = new IDataParameter[]{
            Con.OleParam("rid", OleDbType.VarChar, 20, doFilterValue(rid)) };
            return _Con._ExecuteNonQuery(DBSource.RW_DB, SQLCmd, OleParameter);
        }

        // A false here means staff still refer to the team, which the caller can tell apart from a
        // failed delete because Count is above zero.
        return false;
    
    }

    public bool _DeleteMember(string[] Mebs)
    {

        return doDeleteMember(Mebs);
    }
    private bool doDeleteMember(string[] Mebs)
    {
        // The five arrays run in parallel: index i in each describes the same parameter, @rid{i}.
        string[] ColumnName = new string[Mebs.Length];
        OleDbType[] ColumnType = new OleDbType[Mebs.Length];
        int[] MyLength = new int[Mebs.Length];
        string[] MyValue = new string[Mebs.Length];
        bool[] MyMK = new bool[Mebs.Length];

        string MySQL = "Delete From staffinfo Where ";
        for (int i = 0; i < Mebs.Length; i++)
        {
            // Example: {"A","B","C"} gives "Delete From staffinfo Where rid=@rid0 OR rid=@rid1 OR
            // rid=@rid2"; the names in the SQL must equal the ColumnName entries.
            if (i > 0) MySQL += " OR ";
            MySQL += "rid=@rid" + i.ToString();
            ColumnName[i] = "@rid" + i.ToString();
            ColumnType[i] = OleDbType.VarChar;
            // Member rids are bound with length 20, while the article, product and feedback
            // deletes use 6.
            MyLength[i] = 20;
            MyValue[i] = Mebs[i];
            MyMK[i] = false;
        }
        IDataParameter[] OleParameter = NonEmptyParameters(ColumnName, ColumnType, MyLength, MyValue, MyMK);


        return _Con._ExecuteNonQuery(DBSource.RW_DB, MySQL, OleParameter);
    }
    #region 相關文章

    public bool _DeleteArticle(string[] Mebs)
    {
        return doDeleteArticle(Mebs);
    }

    private bool doDeleteArticle(string[] Mebs)
    {
        string[] ColumnName = new string[Mebs.Length];
        OleDbType[] ColumnType = new OleDbType[Mebs.Length];
        int[] MyLength = new int[Mebs.Length];
        string[] MyValue = new string[Mebs.Length];
        bool[] MyMK = new bool[Mebs.Length];
        // This OR list serves twice: first as a Select that reads each row's Fkrid, then as the
        // delete queued at 358.
        string MySQL = "Delete From also " + TableSuffix + " Where ";

        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQL += " OR ";
            MySQL += "rid=@rid" + i.ToString();
            ColumnName[i] = "@rid" + i.ToString();
            ColumnType[i] = OleDbType.VarChar;
            MyLength[i] = 6;
            MyValue[i] = Mebs[i];
            MyMK[i] = false;
        }
        IDataParameter[] OleParameter = NonEmptyParameters(ColumnName, ColumnType, MyLength, MyValue, MyMK);

        // Replace turns the delete text into a Select with the same WHERE clause and parameters.
        // It runs at once, before any delete is queued, so the Fkrid values are read while the
        // rows still exist.
        DataSet ds = _Con._ExecuteDataset(DBSource.MSSQLServer, MySQL.Replace("Delete From", "Select * From"), OleParameter);
        Hashtable SQLCmd = new Hashtable();
        ArrayList SQLOrder = new ArrayList();

        // tcnt starts at 1, so the per-row names are @rid1, @rid2 and so on, and each row gets its
        // own command text and its own one-parameter array. Example: two rows with Fkrid X and Y
        // queue "delete from allt where rid=@rid1" bound to X and "...@rid2" bound to Y.
        int tcnt = 1;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string Fkrid = "Delete From allt Where rid=@rid" + tcnt;
            string MyRid = dr["Fkrid"].ToString();

            IDataParameter[] OleParameterT = new IDataParameter[]{
                Con.OleParam("@rid"+tcnt,OleDbType.VarChar,6,doFilterValue(MyRid))
            };

            // Keys are lower-cased the same way in the Hashtable and in SQLOrder, so the ordered
            // list matches the keys. If two statements had identical text, the later one would
            // replace the earlier one's parameters while SQLOrder listed the text twice.
            SQLCmd[Fkrid.ToLower()] = OleParameterT;
            SQLOrder.Add(Fkrid.ToLower());
            tcnt++;
        }

        // The main delete is queued after the per-row allt deletes, so those run first.
        SQLCmd[MySQL.ToLower()] = OleParameter;
        SQLOrder.Add(MySQL.ToLower());

        // 刪除相關文章本身
        string[] ColumnName1 = new string[Mebs.Length];
        OleDbType[] ColumnType1 = new OleDbType[Mebs.Length];
        int[] MyLength1 = new int[Mebs.Length];
        string[] MyValue1 = new string[Mebs.Length];
        bool[] MyMK1 = new bool[Mebs.Length];
        // These arrays are filled with the same ids as the first set; OleParameter1 is then shared
        // by every remaining command in this batch.
        string MySQL1 = "Delete From allt" + TableSuffix + " Where ";
        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQL1 += " OR ";
            MySQL1 += "rid=@rid" + i.ToString();
            ColumnName1[i] = "@rid" + i.ToString();
            ColumnType1[i] = OleDbType.VarChar;
            MyLength1[i] = 6;
            MyValue1[i] = Mebs[i];
            MyMK1[i] = false;
        }
        IDataParameter[] OleParameter1 = NonEmptyParameters(ColumnName1, ColumnType1, MyLength1, MyValue1, MyMK1);
        SQLCmd[MySQL1.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL1.ToLower());

        // 重新建立掛設在此頁面的相關文章
        string MySQLT = "Select * From also " + TableSuffix + " Where ";
        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQLT += " OR ";
            MySQLT += "MyGroup_rid=@rid" + i.ToString();
        }
        SQLCmd[MySQLT.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQLT.ToLower());

        // TableSuffix is switched between "cht" and empty so the same ids are also cleared in the
        // other language table. The field is set back to its earlier value before this method returns.
        string TableSuffixBefore = TableSuffix;
        // The toggle maps "cht" to empty and any other value, empty included, to "cht". Example:
        // with an empty suffix, the second pass targets alltcht.
        if (TableSuffix == "cht")
        {
            TableSuffix = string.Empty;
        }
        else
        {
            TableSuffix = "cht";
        }

        // Only the SQL text is rebuilt; OleParameter1 is reused because the placeholder names
        // @rid0..n are unchanged.
        MySQL1 = "Delete From allt" + TableSuffix + " Where ";
        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQL1 += " OR ";
            MySQL1 += "rid=@rid" + i.ToString();
        }
        SQLCmd[MySQL1.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL1.ToLower());

        MySQLT = "Select * From also " + TableSuffix + " Where ";
        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQLT += " OR ";
            MySQLT += "MyGroup_rid=@rid" + i.ToString();
        }
        SQLCmd[MySQLT.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQLT.ToLower());

        TableSuffix = TableSuffixBefore;
        // _DataOrderArr is set on the shared _Con right before the call. A Hashtable keeps no
        // order of its own, so this list supplies the sequence.
        _Con._DataOrderArr = SQLOrder;
        return _Con._ExecuteNonQuery(DBSource.MSSQLServer, SQLCmd);
    }

    /// <summary>
    /// Deletes all article.
    /// </summary>
    /// <param name="dir">The dir.</param>
    /// <returns></returns>
    public bool _DeleteAllArticle(string dir)
    {
        return doDeleteAllArticle(dir);
    }
    /// <summary>
    /// Does the delete all article.
    /// </summary>
    /// <param name="dir">The dir.</param>
    /// <returns></returns>
    private bool doDeleteAllArticle(string dir)
    {
        Hashtable SQLCmd = new Hashtable();
        ArrayList SQLOrder = new ArrayList();

        // The rows found in the also table for the current suffix supply every rid used by the
        // four deletes below.
        string MySQL = "Select * From also " + TableSuffix + " Where dir=?";

        IDataParameter[] OleParameter = new IDataParameter[]{
                Con.OleParam("dir", OleDbType.VarChar, 6, doFilterValue(dir))};
        DataSet ds = _Con._ExecuteDataset(DBSource.MSSQLServer, MySQL, OleParameter);
        // The arrays are sized by row count before the empty check, so they hold one slot per row
        // found.
        string[] ColumnName = new string[ds.Tables[0].Rows.Count];
        OleDbType[] ColumnType = new OleDbType[ds.Tables[0].Rows.Count];
        int[] MyLength = new int[ds.Tables[0].Rows.Count];
        string[] MyValue = new string[ds.Tables[0].Rows.Count];
        bool[] MyMK = new bool[ds.Tables[0].Rows.Count];

        // When no rows match, the method returns true without queueing anything, so "nothing to
        // delete" counts as success.
        if (ds.Tables[0].Rows.Count == 0) return true;
        // This table name is fixed, as are those at 476, 495 and 511, so TableSuffix only affects
        // the opening Select.
        string MySQL1 = "Delete From allt Where ";
        int j = 0;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (j > 0) MySQL1 += " OR ";
            MySQL1 += "rid=@rid" + j.ToString();
            ColumnName[j] = "@rid" + j.ToString();
            ColumnType[j] = OleDbType.VarChar;
            MyLength[j] = 6;
            MyValue[j] = dr["rid"].ToString();
            MyMK[j] = false;
            j++;
        }
        // 刪除相關文章本身
        IDataParameter[] OleParameter1 = NonEmptyParameters(ColumnName, ColumnType, MyLength, MyValue, MyMK);
        SQLCmd[MySQL1.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL1.ToLower());

        string MySQL3 = "Delete From also Where ";
        j = 0;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (j > 0) MySQL3 += " OR ";
            MySQL3 += "rid=@rid" + j.ToString();
            ColumnName[j] = "@rid" + j.ToString();
            ColumnType[j] = OleDbType.VarChar;
            MyLength[j] = 6;
            MyValue[j] = dr["rid"].ToString();
            MyMK[j] = false;
            j++;
        }
        // 刪除相關文章掛入此頁面的
        SQLCmd[MySQL3.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL3.ToLower());


        // The same rids are cleared from the cht language tables as well.
        string MySQL2 = "Delete From alltcht Where ";
        j = 0;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (j > 0) MySQL2 += " OR ";
            MySQL2 += "rid=@rid" + j.ToString();
            ColumnName[j] = "@rid" + j.ToString();
            ColumnType[j] = OleDbType.VarChar;
            MyLength[j] = 6;
            MyValue[j] = dr["rid"].ToString();
            MyMK[j] = false;
            j++;
        }
        SQLCmd[MySQL2.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL2.ToLower());

        string MySQL4 = "Delete From alsocht Where ";
        j = 0;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (j > 0) MySQL4 += " OR ";
            MySQL4 += "rid=@rid" + j.ToString();
            ColumnName[j] = "@rid" + j.ToString();
            ColumnType[j] = OleDbType.VarChar;
            MyLength[j] = 6;
            MyValue[j] = dr["rid"].ToString();
            MyMK[j] = false;
            j++;
        }
        SQLCmd[MySQL4.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL4.ToLower());

        // The commands run in the order in which they were queued, all with the same parameters.
        _Con._DataOrderArr = SQLOrder;
        return _Con._ExecuteNonQuery(DBSource.MSSQLServer, SQLCmd);
    }
    #endregion
    #region 產品

    public bool _DeleteAllProduct(string dir)
    {
        return doDeleteAllProduct(dir);
    }

    /// <summary>
    /// 刪除全部產品
    /// </summary>
    /// <param name="dir">The dir.</param>
    /// <returns></returns>
    private bool doDeleteAllProduct(string dir)
    {
        Hashtable SQLCmd = new Hashtable();
        ArrayList SQLOrder = new ArrayList();

        // The product rows for this dir are read first; their rids drive every command queued
        // below.
        string MySQL = "Select * From product" + TableSuffix + " Where dir=?";

        IDataParameter[] OleParameter = new IDataParameter[]{
                Con.OleParam("dir", OleDbType.VarChar, 6, doFilterValue(dir))};
        DataSet ds = _Con._ExecuteDataset(DBSource.MSSQLServer, MySQL, OleParameter);
        string[] ColumnName = new string[ds.Tables[0].Rows.Count];
        OleDbType[] ColumnType = new OleDbType[ds.Tables[0].Rows.Count];
        int[] MyLength = new int[ds.Tables[0].Rows.Count];
        string[] MyValue = new string[ds.Tables[0].Rows.Count];
        bool[] MyMK = new bool[ds.Tables[0].Rows.Count];

        // When no rows match, the method returns true with nothing queued, the same as the article
        // version.
        if (ds.Tables[0].Rows.Count == 0) return true;
        string MySQL1 = "Delete From product Where ";
        int j = 0;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (j > 0) MySQL1 += " OR ";
            MySQL1 += "rid=@rid" + j.ToString();
            ColumnName[j] = "@rid" + j.ToString();
            ColumnType[j] = OleDbType.VarChar;
            MyLength[j] = 6;
            MyValue[j] = dr["rid"].ToString();
            MyMK[j] = false;
            j++;
        }
        // 刪除產品本身
        IDataParameter[] OleParameter1 = NonEmptyParameters(ColumnName, ColumnType, MyLength, MyValue, MyMK);
        SQLCmd[MySQL1.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL1.ToLower());

        // product_tblmap is matched on Fkid here and on Fkrid at 618, so the two keys differ and
        // the Hashtable keeps both entries.
        string MySQL3 = "Delete From product_tblmap Where ";
        j = 0;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (j > 0) MySQL3 += " OR ";
            MySQL3 += "Fkid=@rid" + j.ToString();
            j++;
        }
        SQLCmd[MySQL3.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL3.ToLower());

        // The Select statements on semimap are queued into the same batch and run through
        // _ExecuteNonQuery with the same parameters.
        string MySQL5 = "Select * From semimap Where ";
        j = 0;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (j > 0) MySQL5 += " OR ";
            MySQL5 += "Fkid=@rid" + j.ToString();
            j++;
        }
        SQLCmd[MySQL5.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL5.ToLower());


        // product_cht is a fixed name, so this delete runs whatever TableSuffix holds.
        string MySQL2 = "Delete From product_cht Where ";
        j = 0;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (j > 0) MySQL2 += " OR ";
            MySQL2 += "rid=@rid" + j.ToString();
            ColumnName[j] = "@rid" + j.ToString();
            ColumnType[j] = OleDbType.VarChar;
            MyLength[j] = 6;
            MyValue[j] = dr["rid"].ToString();
            MyMK[j] = false;
            j++;
        }
        SQLCmd[MySQL2.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL2.ToLower());

        string MySQL4 = "Delete From product_tblmap Where ";
        j = 0;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (j > 0) MySQL4 += " OR ";
            MySQL4 += "Fkrid=@rid" + j.ToString();
            j++;
        }
        SQLCmd[MySQL4.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL4.ToLower());

        string MySQL6 = "Select * From semimap Where ";
        j = 0;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (j > 0) MySQL6 += " OR ";
            MySQL6 += "Fkrid=@rid" + j.ToString();
            j++;
        }
        SQLCmd[MySQL6.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL6.ToLower());

        _Con._DataOrderArr = SQLOrder;
        return _Con._ExecuteNonQuery(DBSource.MSSQLServer, SQLCmd);
    }

    #endregion 產品
    
    public bool _DeleteProduct(string[] Mebs)
    {
        return doDeleteProduct(Mebs);
    }
    private bool doDeleteProduct(string[] Mebs)
    {
        string[] ColumnName = new string[Mebs.Length];
        OleDbType[] ColumnType = new OleDbType[Mebs.Length];
        int[] MyLength = new int[Mebs.Length];
        string[] MyValue = new string[Mebs.Length];
        bool[] MyMK = new bool[Mebs.Length];
        // The OR list of ids is used first as a Select to read Fkrid values and then as the delete
        // queued at 690.
        string MySQL = "Delete From product" + TableSuffix + " Where ";

        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQL += " OR ";
            MySQL += "rid=@rid" + i.ToString();
            ColumnName[i] = "@rid" + i.ToString();
            ColumnType[i] = OleDbType.VarChar;
            MyLength[i] = 6;
            MyValue[i] = Mebs[i];
            MyMK[i] = false;
        }
        IDataParameter[] OleParameter = NonEmptyParameters(ColumnName, ColumnType, MyLength, MyValue, MyMK);

        // The Select runs before any delete is queued, so each row's Fkrid is read while the row
        // still exists.
        DataSet ds = _Con._ExecuteDataset(DBSource.MSSQLServer, MySQL.Replace("Delete From", "Select * From"), OleParameter);
        Hashtable SQLCmd = new Hashtable();
        ArrayList SQLOrder = new ArrayList();

        int tcnt = 1;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            // Each product row's Fkrid gets its own delete from producttbl without a suffix,
            // numbered from @rid1 as in the article delete.
            string Fkrid = "Delete From producttbl Where rid=@rid" + tcnt;
            string MyRid = dr["Fkrid"].ToString();

            IDataParameter[] OleParameterT = new IDataParameter[]{
                Con.OleParam("@rid"+tcnt,OleDbType.VarChar,6,doFilterValue(MyRid))
            };

            SQLCmd[Fkrid.ToLower()] = OleParameterT;
            SQLOrder.Add(Fkrid.ToLower());
            tcnt++;
        }

        SQLCmd[MySQL.ToLower()] = OleParameter;
        SQLOrder.Add(MySQL.ToLower());

        // 刪除產品本身
        string[] ColumnName1 = new string[Mebs.Length];
        OleDbType[] ColumnType1 = new OleDbType[Mebs.Length];
        int[] MyLength1 = new int[Mebs.Length];
        string[] MyValue1 = new string[Mebs.Length];
        bool[] MyMK1 = new bool[Mebs.Length];
        // The ids themselves are also removed from producttbl with the current suffix, sharing
        // OleParameter1 with the statements queued after it.
        string MySQL1 = "Delete From producttbl" + TableSuffix + " Where ";
        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQL1 += " OR ";
            MySQL1 += "rid=@rid" + i.ToString();
            ColumnName1[i] = "@rid" + i.ToString();
            ColumnType1[i] = OleDbType.VarChar;
            MyLength1[i] = 6;
            MyValue1[i] = Mebs[i];
            MyMK1[i] = false;
        }
        IDataParameter[] OleParameter1 = NonEmptyParameters(ColumnName1, ColumnType1, MyLength1, MyValue1, MyMK1);
        SQLCmd[MySQL1.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL1.ToLower());

        // 重新建立掛設在此頁面的相關文章
        string MySQLT = "Select * From semimap" + TableSuffix + " Where ";
        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQLT += " OR ";
            MySQLT += "Fkid=@rid" + i.ToString();
        }
        SQLCmd[MySQLT.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQLT.ToLower());

        // 設定掛在
        string MySQLT2 = "Select * From semimap" + TableSuffix + " Where ";
        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQLT2 += " OR ";
            MySQLT2 += "Fkrid=@rid" + i.ToString();
        }
        SQLCmd[MySQLT2.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQLT2.ToLower());


        // TableSuffix is switched to the other language suffix and set back before the call ends, just as in
        // the article delete.
        string TableSuffixBefore = TableSuffix;
        // "cht" maps to empty and any other value maps to "cht", so the three statements that
        // follow reach the other language's tables.
        if (TableSuffix == "cht")
        {
            TableSuffix = string.Empty;
        }
        else
        {
            TableSuffix = "cht";
        }
        MySQL1 = "Delete From producttbl" + TableSuffix + " Where ";
        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQL1 += " OR ";
            MySQL1 += "rid=@rid" + i.ToString();
        }
        SQLCmd[MySQL1.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQL1.ToLower());

        MySQLT = "Select * From semimap" + TableSuffix + " Where ";
        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQLT += " OR ";
            MySQLT += "Fkid=@rid" + i.ToString();
        }
        SQLCmd[MySQLT.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQLT.ToLower());

        // 設定掛在
        MySQLT2 = "Select * From semimap" + TableSuffix + " Where ";
        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQLT2 += " OR ";
            MySQLT2 += "Fkrid=@rid" + i.ToString();
        }
        SQLCmd[MySQLT2.ToLower()] = OleParameter1;
        SQLOrder.Add(MySQLT2.ToLower());


        // The suffix is restored before the batch runs, so the queued SQL text already carries
        // both suffixes.
        TableSuffix = TableSuffixBefore;
        _Con._DataOrderArr = SQLOrder;
        return _Con._ExecuteNonQuery(DBSource.MSSQLServer, SQLCmd);

    }

     public bool _DeleteFeedbackdefine(string rid, ref int Count)
    {
        return doDeleteFeedbackdefine(rid, ref Count);
    }
    private bool doDeleteFeedbackdefine(string rid, ref int Count)
    {
        // The count covers feedback rows whose fkrid points at this definition.
        string SQLCmd = "Select count(fkrid) as Cot From feedback Where fkrid=?";
        IDataParameter[] OleParameter = new IDataParameter[]{
            Con.OleParam("rid", OleDbType.VarChar, 20, doFilterValue(rid)) };
        // The count is read from RW_DB, while the delete at 796 is sent to MSSQLServer.
        DataSet ds = _Con._ExecuteDataset(DBSource.RW_DB, SQLCmd, OleParameter);
        Count = int.Parse(ds.Tables[0].Rows[0]["Cot"].ToString());
        // The definition is deleted only when no feedback refers to it; otherwise the method
        // returns false with Count above zero, as in doDeleteOneTeam.
        if(Count==0){   
            SQLCmd = "Delete From feedbackdefine Where Rid=?";
            OleParameter = new IDataParameter[]{
            Con.OleParam("rid", OleDbType.VarChar, 20, doFilterValue(rid)) };
            return _Con._ExecuteNonQuery(DBSource.MSSQLServer, SQLCmd, OleParameter);
        }

        return false;
    
    }

    public bool _DeleteFeedback(string[] Mebs)
    {
        return doDeleteFeedback(Mebs);
    }
    private bool doDeleteFeedback(string[] Mebs)
    {
        string[] ColumnName = new string[Mebs.Length];
        OleDbType[] ColumnType = new OleDbType[Mebs.Length];
        int[] MyLength = new int[Mebs.Length];
        string[] MyValue = new string[Mebs.Length];
        bool[] MyMK = new bool[Mebs.Length];

        // Example: {"A","B"} gives "Delete From feedback Where rid=@rid0 OR rid=@rid1", bound with
        // length 6.
        string MySQL = "Delete From feedback Where ";
        for (int i = 0; i < Mebs.Length; i++)
        {
            if (i > 0) MySQL += " OR ";
            MySQL += "rid=@rid" + i.ToString();
            ColumnName[i] = "@rid" + i.ToString();
            ColumnType[i] = OleDbType.VarChar;
            MyLength[i] = 6;
            MyValue[i] = Mebs[i];
            MyMK[i] = false;
        }
        IDataParameter[] OleParameter = NonEmptyParameters(ColumnName, ColumnType, MyLength, MyValue, MyMK);

        // This is a single statement sent directly to RW_DB, without the ordered batch that the
        // article and product deletes use.
        return _Con._ExecuteNonQuery(DBSource.RW_DB, MySQL, OleParameter);
    }

    public bool _DeleteFeedback2(string[] Mebs)
    {
        // The array is passed unchanged to doDeleteFeedback2, and its bool is returned as is.
        return doDeleteFeedback2(Mebs);
    }

}
