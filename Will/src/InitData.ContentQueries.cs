using System;
using System.Data;
using Will;
using System.Data.OleDb;
public partial class InitData : InitMethod
{
    private DataSet __GetAllFeedbackDefine(String Search1, String Search2, String Search3)
    {
        String WhereStr = _Init._IsEmpty(Search1) ? String.Empty : "(Enable = @Search1)";
        WhereStr += _Init._IsEmpty(Search2) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : " AND ") + "(CreateTime = @Search2)");
        WhereStr += _Init._IsEmpty(Search3) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : " AND ") + "(Title = @Search3)");
        WhereStr = _Init._IsEmpty(WhereStr) ? null : WhereStr;
        String SQLCommandText = "SELECT * FROM tblFeedbackDefine" + (_Init._IsEmpty(WhereStr) ? String.Empty : " WHERE " + WhereStr);

        string[] TempColumn = { "@Search1", "@Search2", "@Search3" };
        OleDbType[] TempType = { OleDbType.VarChar, OleDbType.Date, OleDbType.VarChar };
        int[] TempSize = { 50, 8, 20 };
        string[] TempValue = { Search1, Search2, Search3 };
        IDataParameter[] TempParas = NonEmptyParameters(TempColumn, TempType, TempSize, TempValue, new Boolean[] { true, true, true });

        return _Con._ExecuteDataset(DBSource.Sys, SQLCommandText, TempParas);
    }
    public DataSet _GetAllFeedbackDefine(int PageSize, int PageIndex, int DataCount, String PrimaryKey, Boolean Ascending, String Search1, String Search2, String Search3)
    {
        return __GetAllFeedbackDefine(PageSize, PageIndex, DataCount, PrimaryKey, Ascending, Search1, Search2, Search3);
    }
    private DataSet __GetAllFeedbackDefine(int PageSize, int PageIndex, int DataCount, String PrimaryKey, Boolean Ascending, String Search1, String Search2, String Search3)
    {
        String LeftJoin = String.Empty;
        if (_Con.UserDBType.ToLower() == "mssql" || _Con.UserDBType.ToLower() == "mssql sp4" || _Con.UserDBType.ToLower() == "mssql sp5")
        {
            LeftJoin = "AND ((tblFeedbackDefine.Language) = [tblFeedbackDefine_Language].[Language]) ";
        }
        else if (_Con.UserDBType.ToLower() == "mysql")
        {
            LeftJoin = "AND ((tblFeedbackDefine.Language) = `tblFeedbackDefine_Language`.`Language`)";
        }

        String WhereStr = _Init._IsEmpty(Search1) ? String.Empty : "(Enable = @Search1)";
        WhereStr += _Init._IsEmpty(Search2) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : " AND ") + "(CreateTime = @Search2)");
        WhereStr += _Init._IsEmpty(Search3) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : " AND ") + "(Title = @Search3)");
        WhereStr = _Init._IsEmpty(WhereStr) ? null : WhereStr;

        string[] TempColumn = { "@Search1", "@Search2", "@Search3"};
        OleDbType[] TempType = { OleDbType.VarChar, OleDbType.Date, OleDbType.VarChar};
        int[] TempSize = { 50, 8, 20 };
        string[] TempValue = { Search1, Search2, Search3 };
        IDataParameter[] TempParas = NonEmptyParameters(TempColumn, TempType, TempSize, TempValue, new Boolean[] { true, true, true });

        return _Con._ExecuteDatasetPaging(DBSource.Sys, "tblFeedbackDefine", PageSize, PageIndex, DataCount, PrimaryKey, Ascending, WhereStr, LeftJoin, TempParas); 
    }
    #region | 绑定新增留言栏位计数器 |
    public DataSet _GetAllFeedback2Count(String Search1, String Search2, String Search3)
    {
        return __GetAllFeedbackCount(Search1, Search2, Search3);
    }
    private DataSet __GetAllFeedbackCount(String Search1, String Search2, String Search3)
    {
        String WhereStr = _Init._IsEmpty(Search1) ? String.Empty : "(CusName like '%'+@Search1+'%')";
        WhereStr += _Init._IsEmpty(Search2) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : " AND ") + "(CreateDate like '%'+@Search2+'%')");
        WhereStr += _Init._IsEmpty(Search3) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : " AND ") + "(CusPhone like '%'+@Search3+'%')");
        WhereStr = _Init._IsEmpty(WhereStr) ? null : WhereStr;
        string sqlstrCount = "SELECT count(*) as CountNum FROM tblFeedback2";
        sqlstrCount = sqlstrCount + (_Init._IsEmpty(WhereStr) ? string.Empty : " WHERE " + WhereStr);
        string[] TempColumn = { "@Search1", "@Search2", "@Search3"};
        OleDbType[] TempType = { OleDbType.VarChar, OleDbType.Date, OleDbType.VarChar};
        int[] TempSize = {6,25,6 };
        string[] TempValue = { Search1, Search2, Search3};
        IDataParameter[] TempParas = NonEmptyParameters(TempColumn, TempType, TempSize, TempValue, new Boolean[] { true, true, false });
        return _Con._ExecuteDataset(DBSource.User, sqlstrCount, TempParas);
    }
    #endregion  

    #region | 绑定新增留言栏位文章 |
    public DataSet _GetAllFeedback2(Int32 PageSize, int PageIndex, int DataCount, String PrimaryKey, Boolean Ascending, String Search1, String Search2, String Search3)
    {
        return __GetAllFeedback(PageSize, PageIndex, DataCount, PrimaryKey, Ascending, Search1, Search2, Search3);
    }
    private DataSet __GetAllFeedback(Int32 PageSize, int PageIndex, int DataCount, String PrimaryKey, Boolean Ascending, String Search1, String Search2, String Search3)
    {
        String LeftJoin = String.Empty;
        if (_Con.SysDBType.ToLower() == "mssql" || _Con.SysDBType.ToLower() == "mssql sp4" || _Con.SysDBType.ToLower() == "mssql sp5")
        {
            LeftJoin = "";
        }
        else if (_Con.SysDBType.ToLower() == "mysql")
        {
            LeftJoin = "";
        }

        String WhereStr = _Init._IsEmpty(Search1) ? String.Empty : "(CusName like '%'+@Search1+'%')";
        WhereStr += _Init._IsEmpty(Search2) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : " AND ") + "(CreateDate like '%'+@Search2+'%')");
        WhereStr += _Init._IsEmpty(Search3) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : " AND ") + "(CusPhone like '%'+@Search3+'%')");
        WhereStr = _Init._IsEmpty(WhereStr) ? null : WhereStr;

        string[] TempColumn = { "@Search1", "@Search2", "@Search3"};
        OleDbType[] TempType = { OleDbType.VarChar, OleDbType.Date, OleDbType.VarChar, };
        int[] TempSize = { 6, 25, 6};
        string[] TempValue = { Search1, Search2, Search3};
        IDataParameter[] TempParas = NonEmptyParameters(TempColumn, TempType, TempSize, TempValue, new Boolean[] { true, true, false });

        return _Con._ExecuteDatasetPaging(DBSource.User, "tblFeedback2", PageSize, PageIndex, DataCount, PrimaryKey, Ascending, WhereStr, LeftJoin, TempParas);
    }
    #endregion

    public DataSet _GetOneFeedback(String id)
    {
        return __GetOneFeedback(id);
    }
    private DataSet __GetOneFeedback(String rid)
    {
        String SQLCommandText = "SELECT * FROM tblFeedback WHERE id = @id";

        IDataParameter[] TempParas = { Con.OleParam("@id", OleDbType.Integer, 1, ToDbValue(rid)) };

        return _Con._ExecuteDataset(DBSource.User, SQLCommandText, TempParas);
    }
    public DataSet _GetOneFeedback2(String rid)
    {
        return __GetOneFeedback2(rid);
    }
    private DataSet __GetOneFeedback2(String rid)
    {
        String SQLCommandText = "SELECT * FROM tblFeedback2 WHERE ID = @ID";

        IDataParameter[] TempParas = { Con.OleParam("@ID", OleDbType.VarChar, 6, ToDbValue(rid)) };

        return _Con._ExecuteDataset(DBSource.User, SQLCommandText, TempParas);
    }
    public DataSet _GetAllFeedback2(String fid)
    {
        return __GetAllFeedback(fid);
    }
    private DataSet __GetAllFeedback(String rid)
    {
        String SQLCommandText = "SELECT * FROM tblFeedback2 WHERE FID = @FID";

        IDataParameter[] TempParas = { Con.OleParam("@FID", OleDbType.VarChar, 6, ToDbValue(rid)) };

        return _Con._ExecuteDataset(DBSource.User, SQLCommandText, TempParas);
    }

    #region | 绑定文章 |
    public DataSet _GetAllArticleCount(String Search1, String Search2, String Search3, String Kind)
    {
        return __GetAllArticleCount(Search1, Search2, Search3, Kind);
    }
    private DataSet __GetAllArticleCount(String Search1, String Search2, String Search3, String Kind)
    {
        String WhereStr = _Init._IsEmpty(Search1) ? String.Empty : "((Head like '%'+@Search1+'%'" + (_Init._IsEmpty(Search1) ? "" : " OR Head like '%'+@Search1+'%'") + ") ";
        WhereStr += _Init._IsEmpty(Search2) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((CreateDate) = @Search2) ");
        WhereStr += _Init._IsEmpty(Search3) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((tblArticle.Kind) = @Search3) ");
        WhereStr += _Init._IsEmpty(Kind) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((Kind2) = @Kind)");
        WhereStr = _Init._IsEmpty(WhereStr) ? null : WhereStr;
        string dd = "SELECT count(*) as CountNum FROM tbl" + TableSuffix + ((_Init._IsEmpty(WhereStr)) ? string.Empty : " WHERE " + WhereStr);
        string[] TempColumn = { "@Search1", "@Search1", "@Search2", "@Search3", "@Kind"};
        OleDbType[] TempType = { OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar };
        int[] TempSize = { 120, 255, 20, 20, 6 };
        string[] TempValue = { Search1, Search1, Search2, Search3, Kind };
        IDataParameter[] TempParas = NonEmptyParameters(TempColumn, TempType, TempSize, TempValue, new Boolean[] { true, true, true, true, false });

        return _Con._ExecuteDataset(DBSource.Sys, dd, TempParas);
    }
    public DataSet _GetAllArticle(Int32 PageSize, int PageIndex, int DataCount, String PrimaryKey, Boolean Ascending, String Search1, String Search2, String Search3, String Kind)
    {
        return __GetAllArticle(PageSize, PageIndex, DataCount, PrimaryKey, Ascending, Search1, Search2, Search3, Kind);
    }
    private DataSet __GetAllArticle(Int32 PageSize, int PageIndex, int DataCount, String PrimaryKey, Boolean Ascending, String Search1, String Search2, String Search3, String Kind)
    {
        String LeftJoin = String.Empty;
        if (_Con.UserDBType.ToLower() == "mssql" || _Con.UserDBType.ToLower() == "mssql sp4" || _Con.UserDBType.ToLower() == "mssql sp5")
        {
            LeftJoin = "AND ((tblArticle.Language) = [LanguageList].[Lang]) ";
        }
        else if (_Con.UserDBType.ToLower() == "mysql")
        {
            LeftJoin = "AND ((tblArticle.Language) = `LanguageList`.`Lang`)";
        }

        String WhereStr = _Init._IsEmpty(Search1) ? String.Empty : "((Head like '%'+@Search1+'%'"+(_Init._IsEmpty(Search1) ? "" : " OR Head like '%'+@Search1+'%'") + ") ";
        WhereStr += _Init._IsEmpty(Search2) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((CreateDate) = @Search2) ");
        WhereStr += _Init._IsEmpty(Search3) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((tblArticle.Kind) = @Search3) ");
        WhereStr += _Init._IsEmpty(Kind) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((Kind2) = @Kind) ");
        WhereStr = _Init._IsEmpty(WhereStr) ? null : WhereStr;

        string[] TempColumn = { "@Search1", "@Search1", "@Search2", "@Search3", "@Kind" };
        OleDbType[] TempType = { OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar };
        int[] TempSize = { 120, 255, 20, 20, 6 };
        string[] TempValue = { Search1,Search1, Search2, Search3 ,Kind};
        IDataParameter[] TempParas = NonEmptyParameters(TempColumn, TempType, TempSize, TempValue, new Boolean[] { true, true, true, true, false });

        return _Con._ExecuteDatasetPaging(DBSource.Sys,  "tbl" + TableSuffix, PageSize, PageIndex, DataCount, PrimaryKey, Ascending, WhereStr, LeftJoin, TempParas);
    }
    #endregion

    #region | 绑定产品 |
    public DataSet _GetAllProductCount(String Search1, String Search2, String Search3, String Kind)
    {
        return __GetAllProductCount(Search1, Search2, Search3, Kind);
    }
    private DataSet __GetAllProductCount(String Search1, String Search2, String Search3, String Kind)
    {
        String WhereStr = _Init._IsEmpty(Search1) ? String.Empty : "((Head like '%'+@Search1+'%'"+(_Init._IsEmpty(Search1) ? "" : " OR Head like '%'+@Search1+'%'") + ") ";
        WhereStr += _Init._IsEmpty(Search2) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((CreateDate) = @Search2) ");
        WhereStr += _Init._IsEmpty(Search3) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((tblProduct.Kind) = @Search3) ");
        WhereStr += _Init._IsEmpty(Kind) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((Kind2) = @Kind)");
        WhereStr = _Init._IsEmpty(WhereStr) ? null : WhereStr;
        string dd = "SELECT count(*) as CountNum FROM tbl" + TableSuffix + ((_Init._IsEmpty(WhereStr)) ? string.Empty : " WHERE " + WhereStr);

        string[] TempColumn = { "@Search1", "@Search1", "@Search2", "@Search3", "@Kind" };
        OleDbType[] TempType = { OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar };
        int[] TempSize = { 120, 255, 20, 20, 6 };
        string[] TempValue = { Search1, Search1, Search2, Search3, Kind };
        IDataParameter[] TempParas = NonEmptyParameters(TempColumn, TempType, TempSize, TempValue, new Boolean[] { true, true, true, true, false });

        return _Con._ExecuteDataset(DBSource.Sys, dd, TempParas);
    }
    public DataSet _GetAllProduct(Int32 PageSize, int PageIndex, int DataCount, String PrimaryKey, Boolean Ascending, String Search1, String Search2, String Search3, String Kind)
    {
        return __GetAllProduct(PageSize, PageIndex, DataCount, PrimaryKey, Ascending, Search1, Search2, Search3, Kind);
    }
    private DataSet __GetAllProduct(Int32 PageSize, int PageIndex, int DataCount, String PrimaryKey, Boolean Ascending, String Search1, String Search2, String Search3, String Kind)
    {
        String LeftJoin = String.Empty;
        if (_Con.UserDBType.ToLower() == "mssql" || _Con.UserDBType.ToLower() == "mssql sp4" || _Con.UserDBType.ToLower() == "mssql sp5")
        {
            LeftJoin = "AND ((tblProduct.Language) = [LanguageList].[Lang]) ";
        }
        else if (_Con.UserDBType.ToLower() == "mysql")
        {
            LeftJoin = "AND ((tblProduct.Language) = `LanguageList`.`Lang`)";
        }

        String WhereStr = _Init._IsEmpty(Search1) ? String.Empty : "((Head like '%'+@Search1+'%'"+(_Init._IsEmpty(Search1) ? "" : " OR Head like '%'+@Search1+'%'") + ") ";
        WhereStr += _Init._IsEmpty(Search2) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((CreateDate) = @Search2) ");
        WhereStr += _Init._IsEmpty(Search3) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((tblProduct.Kind) = @Search3) ");
        WhereStr += _Init._IsEmpty(Kind) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((Kind2) = @Kind) ");
        WhereStr = _Init._IsEmpty(WhereStr) ? null : WhereStr;

        string[] TempColumn = { "@Search1", "@Search1", "@Search2", "@Search3", "@Kind" };
        OleDbType[] TempType = { OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar };
        int[] TempSize = { 120, 255, 20, 20, 6 };
        string[] TempValue = { Search1, Search1, Search2, Search3, Kind };
        IDataParameter[] TempParas = NonEmptyParameters(TempColumn, TempType, TempSize, TempValue, new Boolean[] { true, true, true, true, false });

        return _Con._ExecuteDatasetPaging(DBSource.Sys, "tbl" + TableSuffix, PageSize, PageIndex, DataCount, PrimaryKey, Ascending, WhereStr, LeftJoin, TempParas);
    }
    #endregion

    #region | 绑定产品参数栏位 |

    public DataSet _GetAllProductParaColCount(String Search1, String Search2, String Search3, String Kind)
    {
        return __GetAllProductParaColCount(Search1, Search2, Search3, Kind);
    }
    private DataSet __GetAllProductParaColCount(String Search1, String Search2, String Search3, String Kind)
    {
        String WhereStr = _Init._IsEmpty(Search1) ? String.Empty : "((Head like '%'+@Search1+'%'"+(_Init._IsEmpty(Search1) ? "" : " OR Head like '%'+@Search1+'%'") + ") ";
        WhereStr += _Init._IsEmpty(Search2) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((CreateDate) = @Search2) ");
        WhereStr += _Init._IsEmpty(Search3) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((tblProductCol.Kind) = @Search3) ");
        WhereStr += _Init._IsEmpty(Kind) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((Kind2) = @Kind)");
        WhereStr = _Init._IsEmpty(WhereStr) ? null : WhereStr;
        string dd = "SELECT count(*) as CountNum  FROM tblProductCol" + ((_Init._IsEmpty(WhereStr)) ? string.Empty : " WHERE " + WhereStr);

        string[] TempColumn = { "@Search1", "@Search1", "@Search2", "@Search3", "@Kind" };
        OleDbType[] TempType = { OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar };
        int[] TempSize = { 120, 255, 20, 20, 6 };
        string[] TempValue = { Search1, Search1, Search2, Search3, Kind };
        IDataParameter[] TempParas = NonEmptyParameters(TempColumn, TempType, TempSize, TempValue, new Boolean[] { true, true, true, true, false });

        return _Con._ExecuteDataset(DBSource.Sys,dd, TempParas);
    }
    public DataSet _GetAllProductParaCol(Int32 PageSize, int PageIndex, int DataCount, String PrimaryKey, Boolean Ascending, String Search1, String Search2, String Search3, String Kind)
    {
        return __GetAllProductParaCol(PageSize, PageIndex, DataCount, PrimaryKey, Ascending, Search1, Search2, Search3, Kind);
    }
    private DataSet __GetAllProductParaCol(Int32 PageSize, int PageIndex, int DataCount, String PrimaryKey, Boolean Ascending, String Search1, String Search2, String Search3, String Kind)
    {
        String LeftJoin = String.Empty;
        if (_Con.UserDBType.ToLower() == "mssql" || _Con.UserDBType.ToLower() == "mssql sp4" || _Con.UserDBType.ToLower() == "mssql sp5")
        {
            LeftJoin = "AND ((tblProductCol.Language) = [LanguageList].[Lang]) ";
        }
        else if (_Con.UserDBType.ToLower() == "mysql")
        {
            LeftJoin = "AND ((tblProductCol.Language) = `LanguageList`.`Lang`)";
        }

        String WhereStr = _Init._IsEmpty(Search1) ? String.Empty : "((Head like '%'+@Search1+'%'"+(_Init._IsEmpty(Search1) ? "" : " OR Head like '%'+@Search1+'%'") + ") ";
        WhereStr += _Init._IsEmpty(Search2) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((CreateDate) = @Search2) ");
        WhereStr += _Init._IsEmpty(Search3) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((tblProductCol.Kind) = @Search3) ");
        WhereStr += _Init._IsEmpty(Kind) ? String.Empty : ((_Init._IsEmpty(WhereStr) ? String.Empty : "AND ") + "((Kind2) = @Kind) ");
        WhereStr = _Init._IsEmpty(WhereStr) ? null : WhereStr;

        string[] TempColumn = { "@Search1", "@Search1", "@Search2", "@Search3", "@Kind" };
        OleDbType[] TempType = { OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar };
        int[] TempSize = { 120, 255, 20, 20, 6 };
        string[] TempValue = { Search1, Search1, Search2, Search3, Kind };
        IDataParameter[] TempParas = NonEmptyParameters(TempColumn, TempType, TempSize, TempValue, new Boolean[] { true, true, true, true, false });

        return _Con._ExecuteDatasetPaging(DBSource.Sys, "tblProductCol", PageSize, PageIndex, DataCount, PrimaryKey, Ascending, WhereStr, LeftJoin, TempParas);
    }
    #endregion
    #region | 绑定使用者密码 |
    public String[] _GetUserPassportAndEmail(String passport, String email)
    {
        return __GetUserPassportAndEmail(passport, email);
    }
    private String[] __GetUserPassportAndEmail(String passport, String email)
    {
        String SQLCommandText = "SELECT [passport],[email] FROM com_StaffInfo WHERE passport = @passport AND email = @email";

        IDataParameter[] TempParas = { Con.OleParam("@passport", OleDbType.VarChar, 20, ToDbValue(passport)), Con.OleParam("@email", OleDbType.VarChar, 50, ToDbValue(email)) };

        DataSet ds = _Con._ExecuteDataset(DBSource.User, SQLCommandText, TempParas);

        if (ds.Tables[0].Rows.Count > 0)
        {
            string[] UserDetail = { ds.Tables[0].Rows[0]["passport"].ToString(), ds.Tables[0].Rows[0]["email"].ToString() };

            return UserDetail;
        }
        return null;
    }
    #endregion
    #region | 绑定单位信息 |
    public DataSet _GetAllTeams()
    {
        return __GetAllTeams();
    }
    private DataSet __GetAllTeams()
    {
        String SQLCommandText = "SELECT [Name] FROM tblTeamInfo";

        return _Con._ExecuteDataset(DBSource.User, SQLCommandText, null);
    }
    #endregion
    #region | 绑定公司名称 |
    public DataSet _GetCompany()
    {
        return __GetCompany();
    }
    private DataSet __GetCompany()
    {
        String SQLCommandText = "SELECT [Name] FROM tblTInternet";

        return _Con._ExecuteDataset(DBSource.User, SQLCommandText, null);
    }
    #endregion
    #region | 绑定文件夹 |
    public DataSet _GetAllWebDir()
    {
        return __GetAllWebDir();
    }
    private DataSet __GetAllWebDir()
    {
        String SQLCommandText = "Select * From TreeWebSetting As Web Where Web.Powerid=10 And Web.hasDel has null and Web.ModuleID=1";
        return _Con._ExecuteDataset(DBSource.Sys, SQLCommandText, null);
    }
    #endregion
    #region | 绑定单笔文章 TmpExp |
    public DataSet _GetOneArticle(String rid, String Lan)
    {
        return __GetOneArticle(rid, Lan);
    }
    private DataSet __GetOneArticle(String rid, String Lan)
    {
        if (Lan == "")
        {
            if (TableSuffix == "")
            {
                TableSuffix = "";
            }
            else
            {
                TableSuffix = "";
            }
        }
        String SQLCommandText = "SELECT * FROM " +
                                "[LanguageList] LEFT OUTER JOIN (SELECT * FROM [tblArticle" + TableSuffix + "] WHERE id = @id) As [tblArticle" + TableSuffix + "] " +
                                "ON [LanguageList].[Lang] = [Language]";

        IDataParameter[] TempParas = { Con.OleParam("@id", OleDbType.VarChar, 6, ToDbValue(rid)) };

        return _Con._ExecuteDataset(DBSource.Sys, SQLCommandText, TempParas);
    }
    #endregion

    #region | 绑定单笔产品 TmpExp |
    public DataSet _GetOneProduct(String rid, String Lan)
    {
        return __GetOneProduct(rid, Lan);
    }
    private DataSet __GetOneProduct(String rid, String Lan)
    {
        if (Lan == "")
        {
            if (TableSuffix == "")
            {
                TableSuffix = "";
            }
            else
            {
                TableSuffix = "";
            }
        }
        String SQLCommandText = string.Empty;
        if (_Con.UserDBType.ToLower() == "mssql" || _Con.UserDBType.ToLower() == "mssql sp4" || _Con.UserDBType.ToLower() == "mssql sp5")
        {
            SQLCommandText = "SELECT * FROM " +
                                    "([LanguageList] WITH (TABLOCK) LEFT OUTER JOIN (SELECT * FROM [tblProduct" + TableSuffix + "] WITH (TABLOCK) WHERE id = @id) " +
                                    "As [tblProduct" + TableSuffix + "] ON [LanguageList].[Lang] = [tblProduct" + TableSuffix + "].[Language]) WITH (TABLOCK)";
        }
        else if (_Con.UserDBType.ToLower() == "mysql")
        {
            SQLCommandText = "SELECT * FROM " +
                                    "(`LanguageList` LEFT OUTER JOIN (SELECT * FROM `tblProduct" + TableSuffix + "` WHERE id = @id) " +
                                    "As `tblProduct" + TableSuffix + "` ON `LanguageList`.`Lang` = `tblProduct" + TableSuffix + "`.`Language`)";
        }

        IDataParameter[] TempParas = { Con.OleParam("@id", OleDbType.VarChar, 6, ToDbValue(rid)) };

        return _Con._ExecuteDataset(DBSource.Sys, SQLCommandText, TempParas);

    }
    #endregion
    #region | 绑定单笔留言栏位 |
    public DataSet _GetOneFeedBackDefine(String rid)
    {
        return __GetOneFeedBackDefine(rid);
    }
    #endregion
}
