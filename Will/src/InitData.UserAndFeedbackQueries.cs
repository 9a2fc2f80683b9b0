using System;
using System.Web.Caching;

/// <summary>
///InitData 的摘要说明
/// </summary>
public partial class InitData : Will.InitMethod
{

    private bool _选择角色(string Key)
    {
        if (Key.ToLower() == "_选择角色")
        {
            string[] fdSql = new string[4];
            if (_Con.UserDBType.ToLower() == "access" || _Con.UserDBType.ToLower() == "oledb" || _Con.UserDBType.ToLower() == "odbc")
            {
                fdSql[0] = "UPDATE Will_Cms_WebUserTeam SET uS_Default=True WHERE uT_ID=@大米";
                fdSql[1] = "UPDATE Will_Cms_WebUserTeam SET uS_Default=False WHERE uS_Passport=@小米 AND uT_ID<>@大米";
                fdSql[2] = "SELECT tZ_VarName FROM Will_Cms_WebUserTeam INNER JOIN Will_Cms_UserTeam ON Will_Cms_WebUserTeam.uT_ID=Will_Cms_UserTeam.tZ_ID WHERE uT_ID=@大米";
                fdSql[3] = "SELECT wT_VarName FROM Will_Cms_WebUserTeam INNER JOIN Will_Cms_WebUserType ON Will_Cms_WebUserTeam.uS_Type=Will_Cms_WebUserType.wT_ID WHERE uT_ID=@大米";
            }
            else if (_Con.UserDBType.ToLower() == "mysql")
            {
                fdSql[0] = "UPDATE Will_Cms_WebUserTeam SET uS_Default=True WHERE uT_ID=?大米";
                fdSql[1] = "UPDATE Will_Cms_WebUserTeam SET uS_Default=False WHERE uS_Passport=?小米 AND uT_ID<>?大米";
                fdSql[2] = "SELECT tZ_VarName FROM Will_Cms_WebUserTeam INNER JOIN Will_Cms_UserTeam ON Will_Cms_WebUserTeam.uT_ID=Will_Cms_UserTeam.tZ_ID WHERE uT_ID=?大米";
                fdSql[3] = "SELECT wT_VarName FROM Will_Cms_WebUserTeam INNER JOIN Will_Cms_WebUserType ON Will_Cms_WebUserTeam.uS_Type=Will_Cms_WebUserType.wT_ID WHERE uT_ID=?大米";
            }
            return _Con._ExecuteNonQuery(Will.DBSource.User, fdSql);
        }
        else if (Key.ToLower() == "_加入小组")
        {
            string[] fdSql = new string[2];
            fdSql[0] = "SELECT COUNT(ID) FROM Will_Cms_WebUserTeam WHERE uS_Passport=@小米 AND uT_ID=@大米";
            fdSql[1] = "INSERT INTO Will_Cms_WebUserTeam(ID,uT_ID,uS_Passport,uS_Default,uS_Type,CTime) VALUES(@QQ,@大米,@小米,False,@谷花,@老男孩)";
            return _Con._ExecuteNonQuery(Will.DBSource.User, fdSql);
        }
        else if (Key.ToLower() == "_退出小组")
        {
            string[] fdSql = new string[2];
            fdSql[0] = "SELECT COUNT(ID) FROM Will_Cms_WebUserTeam WHERE uS_Passport=@小米 AND uT_ID=@大米";
            fdSql[1] = "INSERT INTO Will_Cms_WebUserTeam(ID,uT_ID,uS_Passport,uS_Default,uS_Type,CTime) VALUES(@QQ,@大米,@小米,False,@谷花,@老男孩)";
            return _Con._ExecuteNonQuery(Will.DBSource.User, fdSql);
        }
        else if (Key.ToLower() == "_删除小组成员")
        {
            string[] fdSql = new string[1];
            if (_Con.UserDBType.ToLower() == "access" || _Con.UserDBType.ToLower() == "oledb" || _Con.UserDBType.ToLower() == "odbc")
            {
                fdSql[0] = "DELETE FROM Will_Cms_WebUserTeam WHERE uT_ID=@大米 AND uS_Passport=@小米";
            }
            else if (_Con.UserDBType.ToLower() == "mysql")
            {
                fdSql[0] = "DELETE FROM Will_Cms_WebUserTeam WHERE uT_ID=?大米 AND uS_Passport=?小米";
            }
            return _Con._ExecuteNonQuery(Will.DBSource.User, fdSql);
        }
        else if (Key.ToLower() == "_更改用户小组身份")
        {
            string[] fdSql = new string[3];
            if (_Con.UserDBType.ToLower() == "access" || _Con.UserDBType.ToLower() == "oledb" || _Con.UserDBType.ToLower() == "odbc")
            {
                fdSql[0] = "SELECT ID FROM Will_Cms_WebUserType WHERE wT_ID=@谷花 AND ((wT_IsDefine=False AND wT_VarName='组员') OR (wT_IsDefine=True AND wT_Team=True))";
                fdSql[1] = "SELECT ID FROM Will_Cms_UserTeam WHERE tZ_ID=@大米 AND ((tZ_IsDefine=False AND (tZ_VarName='camete' OR tZ_VarName='administrator' OR tZ_VarName='user' OR tZ_VarName='隐藏子')) OR (tZ_IsDefine=True))";
                fdSql[2] = "UPDATE Will_Cms_WebUserTeam SET uS_Type=@谷花 WHERE uT_ID=@大米 AND uS_Passport IN (SELECT uS_Passport FROM Will_Cms_WebUserTeam WHERE ID=@谷子)";
            }
            else if (_Con.UserDBType.ToLower() == "mysql")
            {
                fdSql[0] = "SELECT ID FROM Will_Cms_WebUserType WHERE wT_ID=?谷花 AND ((wT_IsDefine=False AND wT_VarName='组员') OR (wT_IsDefine=True AND wT_Team=True))";
                fdSql[1] = "SELECT ID FROM Will_Cms_UserTeam WHERE tZ_ID=@大米 AND ((tZ_IsDefine=False AND (tZ_VarName='camete' OR tZ_VarName='administrator' OR tZ_VarName='user' OR tZ_VarName='隐藏子')) OR (tZ_IsDefine=True))";
                fdSql[2] = "UPDATE Will_Cms_WebUserTeam SET uS_Type=?谷花 WHERE uT_ID=?大米 AND uS_Passport IN (SELECT uS_Passport FROM Will_Cms_WebUserTeam WHERE ID=?谷子)";
            }
            return _Con._ExecuteNonQuery(Will.DBSource.User, fdSql);
        }
        else if (Key.ToLower() == "_根据ID得到用户角色")
        {
            if (_Con.UserDBType.ToLower() == "access" || _Con.UserDBType.ToLower() == "oledb" || _Con.UserDBType.ToLower() == "odbc")
            {
                System.Data.DataSet Ds = _Con._ExecuteDataset(Will.DBSource.User, "Will_Cms_WebUserTeam_User");
                _Con._ExecuteNonQuery(Will.DBSource.User, "INSERT INTO Will_Cms_WebUserTeam_User(User_Passport,User_Type)SELECT uS_Passport,uS_Type FROM Will_Cms_WebUserTeam WHERE uT_ID IN(SELECT tZ_ID FROM Will_Cms_UserTeam WHERE tZ_IsDefine=False AND tZ_VarName!='隐藏子' AND tZ_VarName!='过期小组')");
                foreach (System.Data.DataRow row in Ds.Tables[0].Rows)
                {
                    byte[] User_Passport = System.Text.Encoding.Default.GetBytes(row["User_Passport"].ToString());
                    string Sql1 = "UPDATE Will_Cms_WebUserTeam_User SET User_Passport=? WHERE User_Type=?";
                    System.Data.IDataParameter[] Parameters = new System.Data.IDataParameter[]
                    {
                        Will.Con.OleParam("AAA", System.Data.OleDb.OleDbType.Binary, User_Passport.Length,User_Passport),
                        Will.Con.OleParam("BBB", System.Data.OleDb.OleDbType.VarChar, 6, row["User_Type"].ToString())
                    };
                    _Con._ExecuteNonQuery(Will.DBSource.User, Sql1,Parameters);
                }
                System.Data.DataSet Ds1 = _Con._ExecuteDataset(Will.DBSource.User, "Will_Cms_WebUserTeam_User1");
                _Con._ExecuteNonQuery(Will.DBSource.User, "INSERT INTO Will_Cms_WebUserTeam_User1(User_Passport,User_Type)SELECT uS_Passport,uS_Type FROM Will_Cms_WebUserTeam WHERE uT_ID IN(SELECT tZ_ID FROM Will_Cms_UserTeam WHERE tZ_IsDefine=False AND tZ_VarName='隐藏子')");
                foreach (System.Data.DataRow row in Ds1.Tables[0].Rows)
                {
                    byte[] User_Passport = System.Text.Encoding.Default.GetBytes(row["User_Passport"].ToString());
                    string Sql1 = "UPDATE Will_Cms_WebUserTeam_User1 SET User_Passport=? WHERE User_Type=?";
                    System.Data.IDataParameter[] Parameters = new System.Data.IDataParameter[]
                    {
                        Will.Con.OleParam("AAA", System.Data.OleDb.OleDbType.Binary, User_Passport.Length,User_Passport),
                        Will.Con.OleParam("BBB", System.Data.OleDb.OleDbType.VarChar, 6, row["User_Type"].ToString())
                    };
                    _Con._ExecuteNonQuery(Will.DBSource.User, Sql1, Parameters);
                }
                System.Data.DataSet Ds2 = _Con._ExecuteDataset(Will.DBSource.User, "Will_Cms_WebUserTeam_User2");
                _Con._ExecuteNonQuery(Will.DBSource.User, "INSERT INTO Will_Cms_WebUserTeam_User2(User_Passport,User_Type)SELECT uS_Passport,uS_Type FROM Will_Cms_WebUserTeam WHERE uT_ID IN(SELECT tZ_ID FROM Will_Cms_UserTeam WHERE tZ_IsDefine=False AND tZ_VarName='过期小组')");
                foreach (System.Data.DataRow row in Ds2.Tables[0].Rows)
                {
                    byte[] User_Passport = System.Text.Encoding.Default.GetBytes(row["User_Passport"].ToString());
                    string Sql1 = "UPDATE Will_Cms_WebUserTeam_User2 SET User_Passport=? WHERE User_Type=?";
                    System.Data.IDataParameter[] Parameters = new System.Data.IDataParameter[]
                    {
                        Will.Con.OleParam("AAA", System.Data.OleDb.OleDbType.Binary, User_Passport.Length,User_Passport),
                        Will.Con.OleParam("BBB", System.Data.OleDb.OleDbType.VarChar, 6, row["User_Type"].ToString())
                    };
                    _Con._ExecuteNonQuery(Will.DBSource.User, Sql1, Parameters);
                }
            }
            return true;
        }
        return true;
    }
#pragma warning restore CS0618 // 类型或成员已过时
    #region 获得用户所有信息
    public System.Data.DataSet _GetUserAllInfo(string passport)
    {
        return ReGetUserAllInfo(passport);
    }
    private System.Data.DataSet ReGetUserAllInfo(string passport)
    {
        string Sql = string.Empty;
        if (_Con.SysDBType.ToLower() == "access" || _Con.SysDBType.ToLower() == "oledb" || _Con.SysDBType.ToLower() == "odbc")
        {
            Sql = "Will_Cms_WebUserInitData_FindUser";
        }
        else if (_Con.SysDBType.ToLower() == "mysql")
        {
                Sql = "Will_Cms_WebUserInitData_FindUser";
        }
        System.Data.IDataParameter[] Parameters_1 = new System.Data.IDataParameter[] {
            Will.Con.OleParam("uS_Passport1",System.Data.OleDb.OleDbType.VarChar,20,Cprpcrypt(passport))
        };
        return _Con._ExecuteDataset(Will.DBSource.IO, Sql, Parameters_1);
    }
    #endregion

    #region  获得统计条数
    public System.Data.DataSet _GetAllCount()
    {
        return ReGetAllCount();
    }
    private System.Data.DataSet ReGetAllCount()
    {
        string SqlStr = "Will_CmsPageTotle";
        System.Data.IDataParameter[] Parameters = new System.Data.IDataParameter[]{
            Will.Con.OleParam("Will_CmsHit",System.Data.OleDb.OleDbType.VarChar,20,
                Cprpcrypt("Cms.Logo.Hit")),
            Will.Con.OleParam("Will_CmsTrans",System.Data.OleDb.OleDbType.VarChar,20,
                Cprpcrypt("Cms.Logo.Trans")),
            Will.Con.OleParam("Will_CmsView",System.Data.OleDb.OleDbType.VarChar,20,
                Cprpcrypt("Cms.Logo.View")),
            Will.Con.OleParam("Will_CmsOut",System.Data.OleDb.OleDbType.VarChar,20,
                Cprpcrypt("Cms.Logo.Out"))
                    };
        return _Con._ExecuteDataset(Will.DBSource.IO, SqlStr, Parameters);
    }
    #endregion

    #region 单个小组信息   
    public System.Data.DataSet _GetOneTeam(string key)
    {
        return ReGetOneTeam(key);
    }
    private System.Data.DataSet ReGetOneTeam(string key)
    {
        string SqlStr = "Will_CmsUserADO_SelectUserTeam";
        System.Data.IDataParameter[] Parameters = new System.Data.IDataParameter[] {
            Will.Con.OleParam("tZ_ID1",System.Data.OleDb.OleDbType.VarChar,20,Cprpcrypt(key))
        };
        return _Con._ExecuteDataset(Will.DBSource.IO, SqlStr, Parameters);
    }
    #endregion

    #region 根据Email查询是否存在用户
    public bool _SelectHasEmail(string email)
    {
        return ReSelectHasEmail(email);
    }
    private bool ReSelectHasEmail(string email)
    {
        string key = Will.InitCompany.Company.AdminUser + "_SelectHasEmail";
        System.Data.IDataParameter[] Parameters = new System.Data.IDataParameter[] {
            Will.Con.OleParam("uS_Email1",System.Data.OleDb.OleDbType.VarChar,50,Cprpcrypt(email))
        };
        System.Data.DataSet Ds = _Con._ExecuteDataset(Will.DBSource.IO, key, Parameters);
        int RowCount = int.Parse(Ds.Tables[0].Rows[0]["ResultCount"].ToString());
        if (RowCount <= 0) return false;
        return true;
    }
    #endregion
    #region   获得所有用户统计
    public System.Data.DataSet _GetAllUserCount(string Search1, string Search2, string Search3)
    {
        return ReGetAllUserCount(Search1, Search2, Search3);
    }
    private System.Data.DataSet ReGetAllUserCount(string Search1, string Search2, string Search3)
    {
        //查询模式
        string parts = _Init._IsEmpty(Search1) ? string.Empty : "(" + "[" + "uS_Passport" + "]" + "=@uS_Passport OR [uS_NiName]" + "=@uS_NiName)";
        parts += _Init._IsEmpty(Search2) ? string.Empty : (_Init._IsEmpty(parts) ? string.Empty : " AND ") + "([" + "uS_Type" + "]" + "=@uS_Type)";
        parts += _Init._IsEmpty(Search3) ? string.Empty : (_Init._IsEmpty(parts) ? string.Empty : " AND ") + "([" + "uS_Lock" + "]" + "=@uS_Lock)";
        parts = _Init._IsEmpty(parts) ? null : parts;
        string Sql = "SELECT COUNT([ID])AS [ResultCount] FROM [Will_Cms_WebUser]" + (_Init._IsEmpty(parts) ? string.Empty : "WHERE" + parts);
        string[] WebChar = new string[] { "uS_Passport", "uS_NiName", "uS_Type", "uS_Lock" };
        System.Data.OleDb.OleDbType[] WebOleDbType = new System.Data.OleDb.OleDbType[] { System.Data.OleDb.OleDbType.VarChar, System.Data.OleDb.OleDbType.VarChar, System.Data.OleDb.OleDbType.VarChar, System.Data.OleDb.OleDbType.VarChar };
        int[] WebCorr = new int[] { 20, 20, 20, 20 };
        string[] WebVa = new string[]{Search1,Search1,Search2,Search3};

        System.Data.IDataParameter[] Parameters = NonEmptyParameters(WebChar, WebOleDbType, WebCorr, WebVa, new bool[] { true, true, true, true });
        return _Con._ExecuteDataset(Will.DBSource.IO, Sql, Parameters);
    }
    #endregion
    #region 查询所有用户
    /// <summary>
    ///  查询所有用户
    /// </summary>
    /// <param name="PageSize">页面大小</param>
    /// <param name="PageIndex">页面索引</param>
    /// <param name="DataCount">数据条数</param>
    /// <param name="PrimaryKey">查询主键</param>
    /// <param name="Ascending">查询方式</param>
    /// <param name="Search1">查询关键词1</param>
    /// <param name="Search2">查询关键词2</param>
    /// <param name="Search3">查询关键词3</param>
    /// <returns>查询结果</returns>
    public System.Data.DataSet _GetAllUser(int PageSize, int PageIndex, int DataCount, string PrimaryKey, bool Ascending, string Search1, string Search2, string Search3)
    {
        return ReGetAllUser(PageSize, PageIndex, DataCount, PrimaryKey, Ascending, Search1, Search2, Search3);
    }
    private System.Data.DataSet ReGetAllUser(int PageSize, int PageIndex, int DataCount, string PrimaryKey, bool Ascending, string Search1, string Search2, string Search3)
    {
        //建立sql查询
        string SortName = string.Empty;
        if (_Con.SysDBType.ToLower() == "access" || _Con.SysDBType.ToLower() == "oledb" || _Con.SysDBType.ToLower() == "odbc")
        {
            SortName = "Will_Cms_WebUser";
        }
        else if (_Con.SysDBType.ToLower() == "mysql")
        {
            SortName = "`Will_Cms_WebUser`";
        }
        //查询模式
        string parts = _Init._IsEmpty(Search1) ? string.Empty : "(" + "[" + "uS_Passport" + "]" + "=@uS_Passport OR [uS_NiName]" + "=@uS_NiName)";
        parts += _Init._IsEmpty(Search2) ? string.Empty : (_Init._IsEmpty(parts) ? string.Empty : " AND ") + "([" + "uS_Type" + "]" + "=@uS_Type)";
        parts += _Init._IsEmpty(Search3) ? string.Empty : (_Init._IsEmpty(parts) ? string.Empty : " AND ") + "([" + "uS_Lock" + "]" + "=@uS_Lock)";
        parts = _Init._IsEmpty(parts) ? null : parts;

        string[] WebChar = new string[] { "uS_Passport", "uS_NiName", "uS_Type", "uS_Lock" };
        System.Data.OleDb.OleDbType[] WebOleDbType = new System.Data.OleDb.OleDbType[] { System.Data.OleDb.OleDbType.VarChar, System.Data.OleDb.OleDbType.VarChar, System.Data.OleDb.OleDbType.VarChar, System.Data.OleDb.OleDbType.VarChar };
        int[] WebCorr = new int[] { 20, 20, 20, 20 };
        string[] WebVa = new string[]{Search1,Search1,Search2,Search3};

        System.Data.IDataParameter[] Parameters = NonEmptyParameters(WebChar, WebOleDbType, WebCorr, WebVa, new bool[] { true, true, true, true });

        return _Con._ExecuteDatasetPaging(Will.DBSource.IO,
            "Will_Cms_WebUserADO_DataPage",
            PageSize,
            PageIndex,
            DataCount,
            PrimaryKey,
            Ascending,
            parts,
            SortName,
            Parameters);
    }
    #endregion
    #region   获得所有会员反馈统计
    public System.Data.DataSet _GetAllFeedbackCount(string Search1, string Search2, string Search3)
    {
        return ObtainAllFeedbackCount(Search1, Search2, Search3);
    }
    private System.Data.DataSet ObtainAllFeedbackCount(string Search1, string Search2, string Search3)
    {
        //查询模式
        string parts = _Init._IsEmpty(Search1) ? string.Empty : "(" + "[" + "uS_Passport" + "]" + "=@uS_Passport OR [uS_NiName]" + "=@uS_NiName OR [iF_Contact]" + "=@iF_Contact OR [iF_Title]" + "=@iF_Title)";
        parts += _Init._IsEmpty(Search2) ? string.Empty : (_Init._IsEmpty(parts) ? string.Empty : " AND ") + "([" + "iF_Type" + "]" + "=@iF_Type)";
        parts += _Init._IsEmpty(Search3) ? string.Empty : (_Init._IsEmpty(parts) ? string.Empty : " AND ") + "([" + "iF_Read" + "]" + "=@iF_Read)";
        parts = _Init._IsEmpty(parts) ? null : parts;
        string Sql = "SELECT COUNT([ID])AS [ResultCount] FROM [Will_Cms_WebUserFeedback]" + (_Init._IsEmpty(parts) ? string.Empty : "WHERE" + parts);
        string[] WebChar = new string[] { "uS_Passport", "uS_NiName", "iF_Contact", "iF_Title" };
        System.Data.OleDb.OleDbType[] WebOleDbType = new System.Data.OleDb.OleDbType[] { System.Data.OleDb.OleDbType.VarChar, System.Data.OleDb.OleDbType.VarChar, System.Data.OleDb.OleDbType.VarChar, System.Data.OleDb.OleDbType.VarChar };
        int[] WebCorr = new int[] { 20, 50, 50, 50 };
        string[] WebVa = new string[]{Search1,Search1,Search2,Search3};

        System.Data.IDataParameter[] Parameters = NonEmptyParameters(WebChar, WebOleDbType, WebCorr, WebVa, new bool[] { true, true, true, true });
        return _Con._ExecuteDataset(Will.DBSource.IO, Sql, Parameters);
    }
    #endregion
    #region 查询全部会员反馈
    /// <summary>
    ///  查询全部会员反馈
    /// </summary>
    /// <param name="PageSize">页面大小</param>
    /// <param name="PageIndex">页面索引</param>
    /// <param name="DataCount">数据条数</param>
    /// <param name="PrimaryKey">查询主键</param>
    /// <param name="Ascending">查询方式</param>
    /// <param name="Search1">查询关键词1</param>
    /// <param name="Search2">查询关键词2</param>
    /// <param name="Search3">查询关键词3</param>
    /// <returns>查询结果</returns>
    public System.Data.DataSet _GetAllFeedback(int PageSize, int PageIndex, int DataCount, string PrimaryKey, bool Ascending, string Search1, string Search2, string Search3)
    {
        return ObtainAllFeedback(PageSize, PageIndex, DataCount, PrimaryKey, Ascending, Search1, Search2, Search3);
    }
    private System.Data.DataSet ObtainAllFeedback(int PageSize, int PageIndex, int DataCount, string PrimaryKey, bool Ascending, string Search1, string Search2, string Search3)
    {
        //建立sql查询
        string SortName = string.Empty;
        if (_Con.SysDBType.ToLower() == "access" || _Con.SysDBType.ToLower() == "oledb" || _Con.SysDBType.ToLower() == "odbc")
        {
            SortName = "Will_Cms_WebUserFeedback";
        }
        else if (_Con.SysDBType.ToLower() == "mysql")
        {
            SortName = "`Will_Cms_WebUserFeedback`";
        }
        //查询模式
        string parts = _Init._IsEmpty(Search1) ? string.Empty : "(" + "[" + "uS_Passport" + "]" + "=@uS_Passport OR [uS_NiName]" + "=@uS_NiName OR [iF_Contact]" + "=@iF_Contact OR [iF_Title]" + "=@iF_Title)";
        parts += _Init._IsEmpty(Search2) ? string.Empty : (_Init._IsEmpty(parts) ? string.Empty : " AND ") + "([" + "iF_Type" + "]" + "=@iF_Type)";
        parts += _Init._IsEmpty(Search3) ? string.Empty : (_Init._IsEmpty(parts) ? string.Empty : " AND ") + "([" + "iF_Read" + "]" + "=@iF_Read)";
        parts = _Init._IsEmpty(parts) ? null : parts;
        //格式化SQL到DataSet
        string[] WebChar = new string[] { "uS_Passport", "uS_NiName", "iF_Contact", "iF_Title" };
        System.Data.OleDb.OleDbType[] WebOleDbType = new System.Data.OleDb.OleDbType[] { System.Data.OleDb.OleDbType.VarChar, System.Data.OleDb.OleDbType.VarChar, System.Data.OleDb.OleDbType.VarChar, System.Data.OleDb.OleDbType.VarChar };
        int[] WebCorr = new int[] { 20, 50, 50, 50 };
        string[] WebVa = new string[] { Search1, Search1, Search2, Search3 };

        System.Data.IDataParameter[] Parameters = NonEmptyParameters(WebChar, WebOleDbType, WebCorr, WebVa, new bool[] { true, true, true, true });

        return _Con._ExecuteDatasetPaging(Will.DBSource.IO,
            "Will_Cms_WebFeedbackADO_DataPage",
            PageSize,
            PageIndex,
            DataCount,
            PrimaryKey,
            Ascending,
            parts,
            SortName,
            Parameters);
    }
    #endregion
    #region   获得所有自定义角色统计
    public System.Data.DataSet _GetAllFeedbackDefineCount(string Search1, string Search2, string Search3)
    {
        return ReGetAllFeedbackDefineCount(Search1, Search2, Search3);
    }
    #endregion
}
