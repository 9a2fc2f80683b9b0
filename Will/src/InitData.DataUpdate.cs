/*
 * Runs the database changes tied to a given release string: the private DataUpdate lowercases the
 * string, walks a chain of equality tests, and the first branch that matches builds an array of
 * SQL statements and returns the boolean from a single _Con._ExecuteNonQuery call against
 * DBSource.Main. The public _UseDataUpdate only forwards its argument to DataUpdate. Where schema
 * syntax differs, the statement text is picked by a case-insensitive test of _Con.SysDBType, with
 * one form for Access and the two SQL Server values and another for MySQL. Each branch for a named
 * release ends by writing the passed string into WD_15_Credits on every WD_8_Member row. A string
 * that matches no branch returns true without touching the database.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using Will;


public partial class InitData:InitMethod
{

    /// <summary>
    /// 升级数据用方法
    /// </summary>
    /// <param name="e">升级从哪个版本升级，传过来的是版本号</param>
    /// <returns>true 成功；false 失败</returns>
    private bool DataUpdate(string e)
    {
        //判断是否为 0.2.0.939 版本
        if (e.ToLower() == "v0.2.0.939")
        {
            // Seven slots hold six column retypes followed by the version stamp. Slot order is the
            // order handed to _ExecuteNonQuery, so the stamp is the last statement in the batch.
            // If SysDBType matches neither group below, every slot is still null when the array is
            // passed on.
            string[] enArr = new string[7];
            //判断库如果是 Access,SQLServer2000,SQLServer2003 三种数据库类型
            if (this._Con.SysDBType.ToLower() == "access" || this._Con.SysDBType.ToLower() == "sqlserver2000" || this._Con.SysDBType.ToLower() == "sqlserver2003")
            {

                // This is the Access and SQL Server form. ALTER COLUMN makes WD_17_IntegralExe a
                // NOT NULL VARCHAR(2000) with an empty-string default. SysDBType is lowercased
                // before the test, so values such as "Access" or "SQLServer2000" in any casing
                // choose this form.
                enArr[0] = "ALTER TABLE [WD_8_Member] ALTER COLUMN [WD_17_IntegralExe] VARCHAR(2000) NOT NULL DEFAULT('')";

                enArr[1] = "ALTER TABLE [WD_8_Member] ALTER COLUMN [WD_18_Allpay] VARCHAR(2000) NOT NULL DEFAULT('')";

                // The default is the text of DateTime.Now at the moment the string is built,
                // formatted by the current thread culture. It therefore becomes a fixed literal in
                // the schema, not a per-insert timestamp. The same holds for WD_12_Login and
                // WD_11_Class below.
                enArr[2] = "ALTER TABLE [WD_8_Member] ALTER COLUMN [WD_9_Object] VARCHAR(2000) NOT NULL DEFAULT('" + DateTime.Now.ToString() + "')";

                enArr[3] = "ALTER TABLE [WD_8_Member] ALTER COLUMN [WD_12_Login] VARCHAR(2000) NOT NULL DEFAULT('" + DateTime.Now.ToString() + "')";

                enArr[4] = "ALTER TABLE [WD_8_Member] ALTER COLUMN [WD_11_Class] VARCHAR(2000) NOT NULL DEFAULT('" + DateTime.Now.ToString() + "')";

                // WD_7_Mibile gets the empty-string default, like WD_17_IntegralExe and
                // WD_18_Allpay. Only the three columns between them get a time literal.
                enArr[5] = "ALTER TABLE [WD_8_Member] ALTER COLUMN [WD_7_Mibile] VARCHAR(2000) NOT NULL DEFAULT('')";

                enArr[6] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";

            }
            else if (this._Con.SysDBType.ToLower() == "mysql")
            {

                // This is the MySQL form. CHANGE names the same column twice, so the column keeps
                // its name and only its type, nullability and default are redefined. The default
                // is written without the parentheses used in the other form.
                enArr[0] = "ALTER TABLE WD_8_Member CHANGE `WD_17_IntegralExe` `WD_17_IntegralExe` VARCHAR(2000) NOT NULL DEFAULT ''";

                enArr[1] = "ALTER TABLE WD_8_Member CHANGE `WD_18_Allpay` `WD_18_Allpay` VARCHAR(2000) NOT NULL DEFAULT ''";

                // Each DateTime.Now call is made separately as the slots are filled, so the three
                // time defaults are read one after another rather than from one shared value.
                enArr[2] = "ALTER TABLE WD_8_Member CHANGE `WD_9_Object` `WD_9_Object` VARCHAR(2000) NOT NULL DEFAULT '" + DateTime.Now.ToString() + "'";

                enArr[3] = "ALTER TABLE WD_8_Member CHANGE `WD_12_Login` `WD_12_Login` VARCHAR(2000) NOT NULL DEFAULT '" + DateTime.Now.ToString() + "'";

                enArr[4] = "ALTER TABLE WD_8_Member CHANGE `WD_11_Class` `WD_11_Class` VARCHAR(2000) NOT NULL DEFAULT '" + DateTime.Now.ToString() + "'";

                enArr[5] = "ALTER TABLE WD_8_Member CHANGE `WD_7_Mibile` `WD_7_Mibile` VARCHAR(2000) NOT NULL DEFAULT ''";

                // The version stamp is the same text in both dialect branches, so it does not
                // depend on SysDBType.
                enArr[6] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";

            }
            // All seven statements go to the main source in one call. Its boolean becomes this
            // method's result, so the whole batch yields a single success flag.
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        //判断是否为 6.0.0.1201 
        if (e.ToLower() == "v6.0.0.1201")
        {
            // For this release nothing in the schema changes. The batch holds only the version
            // stamp.
            string[] enArr = new string[1];
            // The column receives e exactly as the caller wrote it, not the lowercased form used
            // in the test above.
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);

        }
        //判断是否为 6.0.0.1202
        if (e.ToLower() == "v6.0.0.1202")
        {
            // This branch matches the one above apart from the release string it tests: a
            // one-statement batch that only stamps WD_15_Credits.
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);

        }

        // For this release the administrator's member row may also receive a WD_45_TemplateMax
        // value. All three paths below finish by stamping the version.
        if (e.ToLower() == "v6.0.0.2022")
        {
            //判断基本信息库存在，判断管理员账户存在
            InitCompany.CompanyStruct enCompany = InitCompany.Company;
            // When the company record's administrator account is empty according to
            // _Init._IsEmpty, the lookup is skipped and the else branch writes only the version
            // stamp.
            if (!_Init._IsEmpty(enCompany.AdminUser))
            {
                // Single quotes in the account name are doubled before it is placed in the
                // literal. For example, an account ab'c becomes WHERE [WD_5_Number] = 'ab''c'.
                DataSet enDs = _Con._ExecuteDataset(DBSource.Main, "SELECT [WD_45_TemplateMax] FROM [WD_8_Member] WHERE [WD_5_Number] = '" + enCompany.AdminUser.Replace("'", "''") + "'");
                // This reads the first row of the first table without checking counts. A result
                // with no table, or no row for the account, makes the indexer throw instead of the
                // method returning false.
                if (_Init._IsEmpty(enDs.Tables[0].Rows[0]["WD_45_TemplateMax"].ToString()))
                {
                    // The two statements seed the administrator's template limit and then stamp
                    // the version.
                    string[] enArr = new string[2];
                    // Only the administrator row is touched, and only after its WD_45_TemplateMax
                    // was found empty, so an existing value is never overwritten. The value
                    // written is the text '101'.
                    enArr[0] = "UPDATE WD_8_Member SET [WD_45_TemplateMax] = '101' WHERE [WD_5_Number] = '" + enCompany.AdminUser.Replace("'", "''") + "'";
                    // This stamp runs after the template update in the same batch.
                    enArr[1] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";

                    // Both updates go in one call, so the returned flag covers the pair.
                    return _Con._ExecuteNonQuery(DBSource.Main, enArr);
                }
                else
                {
                    // The administrator already has a WD_45_TemplateMax value, so only the version
                    // stamp runs.
                    string[] enArr = new string[1];
                    enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
                    return _Con._ExecuteNonQuery(DBSource.Main, enArr);
                }
            }
            else {
                // No administrator account is set on the company record, so only the version stamp
                // runs.
                string[] enArr = new string[1];
                enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
                return _Con._ExecuteNonQuery(DBSource.Main, enArr);
            }

        }
        // Like the 1201 and 1202 branches, this release needs only the version stamp.
        if (e.ToLower() == "v6.0.0.2023")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[2];
            //判断库如果是 Access,SQLServer2000,SQLServer2003 三种数据库类型
            if (this._Con.SysDBType.ToLower() == "access" || this._Con.SysDBType.ToLower() == "sqlserver2000" || this._Con.SysDBType.ToLower() == "sqlserver2003")
            {
                enArr[0] = "";
                enArr[1] = "" + e + "'";
            }
            else if (this._Con.SysDBType.ToLower() == "mysql")
            {
                enArr[0] = "";
                enArr[1] = "" + e + "'";
            }
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[2];
            enArr[0] = "";
            enArr[1] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[3];
            //判断库如果是 Access,SQLServer2000,SQLServer2003 三种数据库类型
            if (this._Con.SysDBType.ToLower() == "access" || this._Con.SysDBType.ToLower() == "sqlserver2000" || this._Con.SysDBType.ToLower() == "sqlserver2003")
            {
                enArr[0] = "";
                enArr[1] = "";
                enArr[2] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            }
            else if (this._Con.SysDBType.ToLower() == "mysql")
            {
                enArr[0] = "";
                enArr[1] = "";
                enArr[2] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            }
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[6];
            //判断库如果是 Access,SQLServer2000,SQLServer2003 三种数据库类型
            if (this._Con.SysDBType.ToLower() == "access" || this._Con.SysDBType.ToLower() == "sqlserver2000" || this._Con.SysDBType.ToLower() == "sqlserver2003")
            {
                enArr[0] = "";
                enArr[1] = "";
                enArr[2] = "" + DateTime.Now.ToString() + "')";
                enArr[3] = "" + DateTime.Now.ToString() + "')";
                enArr[4] = "" + DateTime.Now.ToString() + "')";
                enArr[5] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            }
            else if (this._Con.SysDBType.ToLower() == "mysql")
            {
                enArr[0] = "";
                enArr[1] = "";
                enArr[2] = "" + DateTime.Now.ToString() + "')";
                enArr[3] = "" + DateTime.Now.ToString() + "')";
                enArr[4] = "" + DateTime.Now.ToString() + "')";
                enArr[5] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            }
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[3];
            enArr[0] = "";
            enArr[1] = "";
            enArr[2] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[5];
            //判断库如果是 Access,SQLServer2000,SQLServer2003 三种数据库类型
            if (this._Con.SysDBType.ToLower() == "access" || this._Con.SysDBType.ToLower() == "sqlserver2000" || this._Con.SysDBType.ToLower() == "sqlserver2003")
            {
                enArr[0] = "";
                enArr[1] = "";
                enArr[2] = "";
                enArr[3] = "";
                enArr[4] = "" + e + "'";
            }
            else if (this._Con.SysDBType.ToLower() == "mysql")
            {
                enArr[0] = "";
                enArr[1] = "";
                enArr[2] = "";
                enArr[3] = "";
                enArr[4] = "" + e + "'";
            }
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[6];
            //判断库如果是 Access,SQLServer2000,SQLServer2003 三种数据库类型
            if (this._Con.SysDBType.ToLower() == "access" || this._Con.SysDBType.ToLower() == "sqlserver2000" || this._Con.SysDBType.ToLower() == "sqlserver2003")
            {
                enArr[0] = "";
                enArr[1] = "";
                enArr[2] = "";
                enArr[3] = "";
                enArr[4] = "";
                enArr[5] = "" + e + "'";
            }
            else if (this._Con.SysDBType.ToLower() == "mysql")
            {
                enArr[0] = "";
                enArr[1] = "";
                enArr[2] = "";
                enArr[3] = "";
                enArr[4] = "";
                enArr[5] = "" + e + "'";
            }
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[5];
            //判断库如果是 Access,SQLServer2000,SQLServer2003 三种数据库类型
            if (this._Con.SysDBType.ToLower() == "access" || this._Con.SysDBType.ToLower() == "sqlserver2000" || this._Con.SysDBType.ToLower() == "sqlserver2003")
            {
                enArr[0] = "";
                enArr[1] = "";
                enArr[2] = "";
                enArr[3] = "";
                enArr[4] = "" + e + "'";
            }
            else if (this._Con.SysDBType.ToLower() == "mysql")
            {
                enArr[0] = "";
                enArr[1] = "";
                enArr[2] = "";
                enArr[3] = "";
                enArr[4] = "" + e + "'";
            }
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[2];
            InitEncrypt enEncrypt = new InitEncrypt();
            string enCode = string.Empty;
            DataSet enDs = _Con._ExecuteDataset(DBSource.Main, "");
            // The table-count, row-count and value checks leave enCode as string.Empty when the
            // query returns nothing. This avoids the exception the unguarded administrator lookup
            // above can raise.
            if (enDs.Tables.Count > 0 && enDs.Tables[0].Rows.Count > 0 && !_Init._IsEmpty(enDs.Tables[0].Rows[0][""].ToString()))
            {
                // Substring(18, 5) takes the five characters at indexes 18 to 22 of the _MD5
                // result, so that result must be at least 23 characters long or Substring throws.
                enCode = enEncrypt._MD5(enDs.Tables[0].Rows[0][""].ToString().ToLower() + enDs.Tables[0].Rows[0][""].ToString().ToLower() + ex[0]).Substring(18, 5);
            }
            //判断库如果是 Access,SQLServer2000,SQLServer2003 三种数据库类型
            if (this._Con.SysDBType.ToLower() == "access" || this._Con.SysDBType.ToLower() == "sqlserver2000" || this._Con.SysDBType.ToLower() == "sqlserver2003")
            {
                enArr[0] = "";
            }
            else if (this._Con.SysDBType.ToLower() == "mysql")
            {
                enArr[0] = "";
            }
            // enCode is empty here whenever the guard above did not pass, and the statement is
            // still built and run.
            enArr[1] = "" + enCode + "" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[5];
            //判断库如果是 Access,SQLServer2000,SQLServer2003 三种数据库类型
            if (this._Con.SysDBType.ToLower() == "access" || this._Con.SysDBType.ToLower() == "sqlserver2000" || this._Con.SysDBType.ToLower() == "sqlserver2003")
            {
                enArr[0] = "";
                enArr[1] = "";
                enArr[2] = "";
                enArr[3] = "";
            }
            else if (this._Con.SysDBType.ToLower() == "mysql")
            {
                enArr[0] = "";
                enArr[1] = "";
                enArr[2] = "";
                enArr[3] = "";
            }
            enArr[4] = "" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[2];
            InitEncrypt enEncrypt = new InitEncrypt();
            string enCode = string.Empty;
            DataSet enDs = _Con._ExecuteDataset(DBSource.Main, "");
            // This uses the same guard as the earlier enCode block, so an empty result leaves
            // enCode as string.Empty rather than throwing.
            if (enDs.Tables.Count > 0 && enDs.Tables[0].Rows.Count > 0 && !_Init._IsEmpty(enDs.Tables[0].Rows[0][""].ToString()))
            {
                // This takes the same five-character slice from index 18 as the earlier enCode,
                // then upper-cases it.
                enCode = enEncrypt._MD5(ey[0] + "" + _Init._TurnTimeFull(enDs.Tables[0].Rows[0][""].ToString().ToLower()).Replace("", "")).Substring(18, 5).ToUpper();
            }
            //判断库如果是 Access,SQLServer2000,SQLServer2003 三种数据库类型
            if (this._Con.SysDBType.ToLower() == "access" || this._Con.SysDBType.ToLower() == "sqlserver2000" || this._Con.SysDBType.ToLower() == "sqlserver2003")
            {
                enArr[0] = "";
            }
            else if (this._Con.SysDBType.ToLower() == "mysql")
            {
                enArr[0] = "";
            }
            enArr[1] = "" + enCode + "" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[2];
            //判断库如果是 Access,SQLServer2000,SQLServer2003 三种数据库类型
            if (this._Con.SysDBType.ToLower() == "access" || this._Con.SysDBType.ToLower() == "sqlserver2000" || this._Con.SysDBType.ToLower() == "sqlserver2003")
            {
                enArr[0] = "";
            }
            else if (this._Con.SysDBType.ToLower() == "mysql")
            {
                enArr[0] = "";
            }
            enArr[1] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[1];
            enArr[0] = "UPDATE [WD_8_Member] SET [WD_15_Credits]='" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        if (e.ToLower() == "")
        {
            string[] enArr = new string[3];
            //判断库如果是 Access,SQLServer2000,SQLServer2003 三种数据库类型
            if (this._Con.SysDBType.ToLower() == "access" || this._Con.SysDBType.ToLower() == "sqlserver2000" || this._Con.SysDBType.ToLower() == "sqlserver2003")
            {
                enArr[0] = "";
                enArr[1] = "";
            }
            else if (this._Con.SysDBType.ToLower() == "mysql")
            {
                enArr[0] = "";
                enArr[1] = "";
            }
            enArr[2] = "" + e + "'";
            return _Con._ExecuteNonQuery(DBSource.Main, enArr);
        }
        // This line is reached when no branch matched. Nothing is executed, and the call is still
        // reported as a success.
        return true;
    }

    /// <summary>
    /// 公开：升级数据用方法
    /// </summary>
    /// <param name="Ver">版本号</param>
    /// <returns>true 成功；false 失败</returns>
    public bool _UseDataUpdate(string Ver)
    {
        // Ver is passed through unchanged, and the result is exactly DataUpdate's. A null Ver
        // makes the first ToLower call throw NullReferenceException before any statement is built.
        return DataUpdate(Ver);
    }
}
