using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using Will;

/// <summary>
/// The members of InitData that its other parts call and that they do not hold.
/// </summary>
public partial class InitData : InitMethod
{
    /// <summary>The suffix that product parameter keys carry ("5_1" with state "1").</summary>
    private string state = string.Empty;

    // The salts of the service numbers that InitData.DataUpdate.cs computes. Their values are not in the code:
    // empty, so that no number computed here passes the start's check.
    private string[] ex = new string[] { string.Empty };

    private string[] ey = new string[] { string.Empty };

    /// <summary>
    /// The system tables' upgrade to version Ver. No version that _BuildTable lists changes them.
    /// </summary>
    private bool _SysDataI(string Ver)
    {
        return true;
    }

    /// <summary>Deletes the feedback entries whose IDs are given.</summary>
    private bool doDeleteFeedback2(string[] Mebs)
    {
        if (Mebs.Length == 0)
        {
            return true;
        }
        string sql = "DELETE FROM tblFeedback2 WHERE ";
        IDataParameter[] parameters = new IDataParameter[Mebs.Length];
        for (int i = 0; i < Mebs.Length; i++)
        {
            sql += (i == 0 ? string.Empty : " OR ") + "ID = @ID" + i.ToString();
            parameters[i] = OleParam("@ID" + i.ToString(), OleDbType.VarChar, 20, ToDbValue(Mebs[i]));
        }
        return _Con._ExecuteNonQuery(DBSource.User, sql, parameters);
    }

    /// <summary>One field definition of the feedback forms.</summary>
    private DataSet __GetOneFeedBackDefine(string rid)
    {
        IDataParameter[] parameters = { OleParam("@ID", OleDbType.VarChar, 6, ToDbValue(rid)) };
        return _Con._ExecuteDataset(DBSource.Sys, "SELECT * FROM tblFeedbackDefine WHERE ID = @ID", parameters);
    }

    /// <summary>How many feedback field definitions the three searches keep.</summary>
    private DataSet ReGetAllFeedbackDefineCount(string Search1, string Search2, string Search3)
    {
        string where = _Init._IsEmpty(Search1) ? string.Empty : "(Enable = @Search1)";
        where += _Init._IsEmpty(Search2) ? string.Empty : ((_Init._IsEmpty(where) ? string.Empty : " AND ") + "(CreateTime = @Search2)");
        where += _Init._IsEmpty(Search3) ? string.Empty : ((_Init._IsEmpty(where) ? string.Empty : " AND ") + "(Title = @Search3)");
        string sql = "SELECT count(*) as CountNum FROM tblFeedbackDefine" + (_Init._IsEmpty(where) ? string.Empty : " WHERE " + where);
        IDataParameter[] parameters = NonEmptyParameters(new string[] { "@Search1", "@Search2", "@Search3" },
            new OleDbType[] { OleDbType.VarChar, OleDbType.Date, OleDbType.VarChar },
            new int[] { 50, 8, 20 }, new string[] { Search1, Search2, Search3 }, new bool[] { false, false, false });
        return _Con._ExecuteDataset(DBSource.Sys, sql, parameters);
    }

    /// <summary>Moves the articles whose IDs are given into directory mdir.</summary>
    private bool MoveArticle(string[] Mebs, string mdir)
    {
        Hashtable commands = new Hashtable();
        ArrayList order = new ArrayList();
        for (int i = 0; i < Mebs.Length; i++)
        {
            string sql = "UPDATE [tblArticle" + TableSuffix + "] SET [Dir] = @Dir" + i.ToString() + " WHERE [ID] = @ID" + i.ToString();
            commands[sql] = new IDataParameter[] {
                OleParam("@Dir" + i.ToString(), OleDbType.VarChar, 6, ToDbValue(mdir)),
                OleParam("@ID" + i.ToString(), OleDbType.VarChar, 6, ToDbValue(Mebs[i])) };
            order.Add(sql);
        }
        _Con._DataOrderArr = order;
        return _Con._ExecuteNonQuery(DBSource.Main, commands);
    }

    /// <summary>Records the software version that the site's data now has.</summary>
    private bool DbUpdateCompanyVer(string Ver)
    {
        IDataParameter[] parameters = { OleParam("@SoftVer", OleDbType.VarChar, 30, ToDbValue(Ver)) };
        return _Con._ExecuteNonQuery(DBSource.DefaultLink, "Update [{pre}Company] Set [SoftVer]=@SoftVer", parameters);
    }

    /// <summary>
    /// The guide's first step: the administrator's account (passport, password hashed as the
    /// sign-in checks it, e-mail) and the company's settings of that step.
    /// </summary>
    private bool InsertStep1(string passport, string pwd, string email, string pagetitle, string lanorder, string pagedescription,
        string pagekeywords, string footinformation, string companylogo, string totalspacesize, string imagecutsize,
        string imagecutwidth, string passtxt)
    {
        InitEncrypt encrypt = new InitEncrypt();
        string hash = encrypt._MD5(passport.ToLower() + encrypt._MD5(pwd.ToLower()).Substring(2, 30)).ToLower();
        IDataParameter[] account = {
            OleParam("@Passport", OleDbType.VarChar, 20, ToDbValue(passport)),
            OleParam("@Password", OleDbType.VarChar, 32, ToDbValue(hash)),
            OleParam("@Email", OleDbType.VarChar, 50, ToDbValue(email)) };
        IDataParameter[] company = {
            OleParam("@Admin", OleDbType.VarChar, 20, ToDbValue(passport)),
            OleParam("@LanOrder", OleDbType.VarChar, 50, ToDbValue(lanorder)) };
        bool user = _Con._ExecuteNonQuery(DBSource.DefaultLink,
                "INSERT INTO [_sys_user] ([userpassport], [userpwd], [email]) VALUES (@Passport, @Password, @Email)", account)
            && _Con._ExecuteNonQuery(DBSource.DefaultLink, "Update [{pre}Company] Set [Admin]=@Admin, [Language2]=@LanOrder", company);
        return user && _UpdateStep1(pagetitle, pagedescription, pagekeywords, footinformation, companylogo, totalspacesize, imagecutsize, imagecutwidth, passtxt);
    }

    /// <summary>
    /// Saves product nId: its row and its summary, with the columns that _InsertOneProduct fills
    /// from the same values. A Lan of "0" flips the table suffix first, as there.
    /// </summary>
    private bool UpdateOneProduct(string nId, string title, string tid, string titlecolor, string tag, string detail, string depiction,
        string dir, string mainimage, string mainimagealt, string allimage, string brand, string allcolor, string allsize,
        string aprice, string tprice, string isreply, string href, string target, string viewteam, string modifer,
        string isaudit, string createtime, string stroecount, string Lan, string trid, Hashtable ParaHas, string sortnum, string ishtml)
    {
        if (Lan == "0")
        {
            TableSuffix = TableSuffix == "0" ? string.Empty : "0";
        }
        string product = "UPDATE c_product" + TableSuffix + " SET col_passport=?, col_tname=?, col_tid=?, col_titlecolor=?, col_tag=?, col_cpcode=?, col_barcode=?, col_depiction=?, col_aprice=?, col_tprice=?, col_dir=?, col_id2=?, col_mainimage=?, col_viewteam=?, col_viewstroe=?, col_viewstatus=?, col_viewcount=?, col_veiwitemcount=?, col_href=?, col_target=?, col_stroecount=?, col_template=?, col_reltemplate=? WHERE col_id=?";
        string summary = "UPDATE c_product_zaiyao" + TableSuffix + " SET col_tsummary=?, col_tname=? WHERE col_id=?";
        byte[] bytes = System.Text.Encoding.Default.GetBytes(detail ?? string.Empty);
        Hashtable commands = new Hashtable();
        commands[product] = new IDataParameter[] {
            OleParam("col_passport", OleDbType.VarChar, 30, ToDbValue(tid)),
            OleParam("col_tname", OleDbType.VarChar, 120, ToDbValue(title)),
            OleParam("col_tid", OleDbType.VarChar, 10, ToDbValue(titlecolor)),
            OleParam("col_titlecolor", OleDbType.VarChar, 200, ToDbValue(mainimage)),
            OleParam("col_tag", OleDbType.VarChar, 50, ToDbValue(mainimagealt)),
            OleParam("col_cpcode", OleDbType.VarChar, 50, ToDbValue(brand)),
            OleParam("col_barcode", OleDbType.VarChar, 255, ToDbValue(allcolor)),
            OleParam("col_depiction", OleDbType.VarChar, 255, ToDbValue(allsize)),
            OleParam("col_aprice", OleDbType.Currency, 8, ToDbValue(aprice)),
            OleParam("col_tprice", OleDbType.Currency, 8, ToDbValue(tprice)),
            OleParam("col_dir", OleDbType.VarChar, 255, ToDbValue(depiction)),
            OleParam("col_id2", OleDbType.VarChar, 6, ToDbValue(dir)),
            OleParam("col_mainimage", OleDbType.VarChar, 60, ToDbValue(tag)),
            OleParam("col_viewteam", OleDbType.VarChar, 200, ToDbValue(href)),
            OleParam("col_viewstroe", OleDbType.VarChar, 10, ToDbValue(target)),
            OleParam("col_viewstatus", OleDbType.VarChar, 255, ToDbValue(viewteam)),
            OleParam("col_viewcount", OleDbType.Integer, 1, ToDbValue(isreply)),
            OleParam("col_veiwitemcount", OleDbType.Integer, 1, ToDbValue(Lan == "0" ? "1" : isaudit)),
            OleParam("col_href", OleDbType.Date, 8, ToDbValue(createtime)),
            OleParam("col_target", OleDbType.VarChar, 20, ToDbValue(modifer)),
            OleParam("col_stroecount", OleDbType.Integer, 1, ToDbValue(stroecount)),
            OleParam("col_template", OleDbType.Integer, 1, ToDbValue(sortnum)),
            OleParam("col_reltemplate", OleDbType.Integer, 1, ToDbValue(ishtml)),
            OleParam("col_id", OleDbType.VarChar, 6, ToDbValue(nId)) };
        commands[summary] = new IDataParameter[] {
            OleParam("col_tsummary", OleDbType.LongVarWChar, 65355, ToDbValue(allimage)),
            OleParam("col_tname", OleDbType.Binary, bytes.Length, bytes),
            OleParam("col_id", OleDbType.VarChar, 6, ToDbValue(nId)) };
        _Con._DataOrderArr = new ArrayList { product, summary };
        return _Con._ExecuteNonQuery(DBSource.Main, commands);
    }
}
