/*
 * Upgrades the system and user databases and then reloads the shared company settings.
 * _BuildTableAll hands off to _BuildTable, which picks SQL Server or MySQL statements from the
 * connection's configured database types and runs the system batch and then the user batch. It
 * then applies per-version updates for a pipe-separated version list, clears a temporary upload
 * folder and refreshes company settings from SysCompany. The constructor sets a base path from the
 * company settings current at construction time.
 */
using System;
using System.Data;
using System.Web;
using System.IO;

using Newtonsoft.Json.Linq;
using Will;
using static Will.Power;

public partial class InitData : InitMethod {
    private string _BasePath = string.Empty;

    private string[] _SysVer = new string[] { "1.0.0", "1.1.0" };
    private string[] _SysInfo = new string[] { "新增词性设置" };
    private string[] _UseVer = new string[] { "1.0.0" };

    /// <summary>
    /// Reads the shared company record before _BuildTable refreshes it, so the path reflects the
    /// settings as loaded earlier.
    /// </summary>
    public InitData() {
        if (InitCompany.Company.LanOrder == "Python") {
            _BasePath = "/Price/";
        }

    }

    /// <summary>
    /// Public entry point; the result is true only if every database step inside _BuildTable
    /// succeeded.
    /// </summary>
    public bool _BuildTableAll() {
        return _BuildTable();
    }

    private bool _BuildTable() {

        // Split on '|' below, this yields 1.0.0, 1.1.0, 1.1.1 and 1.1.2, applied in that order.
        string str = "1.0.0|1.1.0";

        str += "|1.1.1";
        str += "|1.1.2";

        /* System 表 */
        string[] itemSys = new string[4];
        string[] itemUS = new string[7];

        // The type is lowercased first, so any casing of the three accepted SQL Server spellings
        // matches; if no branch matches, the array elements stay null.
        if (_Con.SysDBType.ToLower() == "sqlserver" || _Con.SysDBType.ToLower() == "ms_sqlserver" || _Con.SysDBType.ToLower() == "ms_sql_server") {
            // The existence check keeps a rerun from inserting a second row of this type and name.
            itemSys[0] = @"IF Not Exists (
SELECT [Name] FROM SysOtherTypes WHERE [Type]='sentence' AND [Name]='0'
) BEGIN INSERT INTO SysOtherTypes ([Name],[EName],[Type],[Order],[Image],[Update]) VALUES('0','ParseBrief','sentence',0,'','2014-01-01 00:00:00')
END";

            // Each update filters on the old SortPath value, so after one run the rows no longer
            // match and a rerun changes nothing.
            itemSys[1] = @"UPDATE SysUserMenu SET [SortPath]='0|2' WHERE [SortPath]='2' AND [MainID]=7 ";
            itemSys[2] = @"UPDATE SysUserMenu SET [SortPath]='0|3' WHERE [SortPath]='3' AND [MainID]=7 ";
            itemSys[3] = @"UPDATE SysUserMenu SET [SortPath]='0|1|4' WHERE [SortPath]='5' AND [MainID]=7 ";
        }
        else if (_Con.SysDBType.ToLower() == "mysql") {
            itemSys[0] = @"";

            itemSys[1] = @"";
            itemSys[2] = @"";
            itemSys[3] = @"";
        }

        /* User 表 */
        if (_Con.UserDBType.ToLower() == "sqlserver" || _Con.UserDBType.ToLower() == "ms_sqlserver" || _Con.UserDBType.ToLower() == "ms_sql_server") {
            itemUS[0] = @"ALTER TABLE [UserListBase] ADD [Contact] varchar(200) DEFAULT ''";
            itemUS[1] = @"ALTER TABLE [UserSampleServiceW] ADD [Spec] varchar(100) DEFAULT ''";
            itemUS[2] = @"ALTER TABLE [UserSampleServiceW] ADD [Size] varchar(100) DEFAULT ''";
            itemUS[3] = @"ALTER TABLE [UserSampleServiceW] ADD [Pack] varchar(100) DEFAULT ''";

            itemUS[4] = @"ALTER TABLE [UserNoticeTranW] ADD [NoticeID] varchar(16) DEFAULT ''";
            itemUS[5] = @"ALTER TABLE [UserNoticeTranW] ADD [BillID] varchar(20) DEFAULT ''";
            itemUS[6] = @"ALTER TABLE [UserNoticeTranW] ADD [BillType] tinyint DEFAULT '0'";
        }
        else if (_Con.UserDBType.ToLower() == "mysql") {
            itemUS[0] = @"";
            itemUS[1] = @"";
            itemUS[2] = @"";
            itemUS[3] = @"";

            itemUS[4] = @"";
            itemUS[5] = @"";
            itemUS[6] = @"";
        }

        // The && short-circuits, so the user batch runs only when the system batch returns true.
        bool ret = _Con._ExecuteNonQuery(DBSource.System, itemSys) && _Con._ExecuteNonQuery(DBSource.Users, itemUS);

        /* 具体的升级过程 */
        string[] upDatas = str.Split('|');
        // For each version the system update runs before the user update; once any call returns
        // false, every remaining call is skipped and ret stays false.
        foreach (string v in upDatas) {
            ret = ret && _SysDataUpdate(v);
            ret = ret && _UseDataUpdate(v);
        }

        /* 删除临时文件夹 */
        try {
            string p = "/Upload/Temp/";
            // Any failure in creating or deleting the folder is swallowed and never affects ret.
            if (!Directory.Exists(_Init._GetFileLocalPath(p))) {
                Directory.CreateDirectory(_Init._GetFileLocalPath(p));
                System.Threading.Thread.Sleep(50);
            }
            try {
                if (Directory.Exists(_Init._GetFileLocalPath(p))) {
                    // Without the recursive flag, Directory.Delete removes only an empty
                    // directory; a non-empty one throws and the inner catch ignores it.
                    Directory.Delete(_Init._GetFileLocalPath(p));
                }
            }
            catch {

            }
        }
        catch {

        }

        // If SysCompany has no rows, the shared company settings are left unchanged.
        DataSet ds = _Con._ExecuteDataset(DBSource.System, "SELECT * FROM SysCompany");

        // Only the first row is used. BeginTime has its dashes turned into slashes. An int.Parse
        // on a non-numeric column throws out of this method, because nothing here catches it.
        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
            InitCompany.SetCompany(new InitCompany.CompanyStruct {
                Name = ds.Tables[0].Rows[0]["Name"].ToString(),
                EName = ds.Tables[0].Rows[0]["EName"].ToString(),
                Language = ds.Tables[0].Rows[0]["Language"].ToString(),
                LanOrder = ds.Tables[0].Rows[0]["LanOrder"].ToString(),
                BeginTime = ds.Tables[0].Rows[0]["BeginTime"].ToString().Replace(@"-", @"/"),
                AdminUser = ds.Tables[0].Rows[0]["AdminUser"].ToString(),
                Step = ds.Tables[0].Rows[0]["Step"].ToString(),
                PageTitle = ds.Tables[0].Rows[0]["PageTitle"].ToString(),
                PageDescription = ds.Tables[0].Rows[0]["PageDescription"].ToString(),
                PageKeywords = ds.Tables[0].Rows[0]["PageKeywords"].ToString(),
                EPageTitle = ds.Tables[0].Rows[0]["EPageTitle"].ToString(),
                EPageDescription = ds.Tables[0].Rows[0]["EPageDescription"].ToString(),
                EPageKeywords = ds.Tables[0].Rows[0]["EPageKeywords"].ToString(),
                PageWidth = ds.Tables[0].Rows[0]["PageWidth"].ToString(),
                PageBackground = ds.Tables[0].Rows[0]["PageBackground"].ToString(),
                DivBackground = ds.Tables[0].Rows[0]["DivBackground"].ToString(),
                SkinPath = ds.Tables[0].Rows[0]["SkinPath"].ToString(),
                FootInformation = ds.Tables[0].Rows[0]["FootInformation"].ToString(),
                JsVersion = ds.Tables[0].Rows[0]["JsVersion"].ToString(),
                CookieTimeOut = int.Parse(ds.Tables[0].Rows[0]["CookieTimeOut"].ToString()),
                ImageCutSize = int.Parse(ds.Tables[0].Rows[0]["ImageWater"].ToString()),
                ImageCutWidth = int.Parse(ds.Tables[0].Rows[0]["ImageWaterWidth"].ToString()),
                ImageQuality = int.Parse(ds.Tables[0].Rows[0]["ImageQuality"].ToString())
            });
        }

        // Reflects only the database batches and version updates, not the folder cleanup or the
        // company reload.
        return ret;
    }

    /// <summary>
    /// Passes the version string unchanged to _SysDataI and returns its result to the version loop.
    /// </summary>
    public bool _SysDataUpdate(string Ver) {

        return _SysDataI(Ver);
    }

}
