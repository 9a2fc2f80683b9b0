/*
 * Creates the site administrator and site record, saves visitor feedback and online answers,
 * defines feedback lists (new or copied), and adds product parameter columns. Most methods build a
 * Hashtable that maps each lowercased SQL text, read from appSettings, to its OleDb parameter
 * array, and run it in one _Con._ExecuteNonQuery call against the Web or Product source. Where
 * statements must run in sequence, an ArrayList of the same keys is put into the shared
 * _Con._DataOrderArr just before that call. Each public underscore-prefixed method only forwards
 * to its private counterpart.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Text.RegularExpressions;

using Will;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public partial class InitData : InitMethod
{
    private string[] exorder;

    #region InsertOneWeb
    /// <summary>
    /// 添加管理员及网站信息
    /// </summary>
    private bool InsertOneWeb(string username, string password, string email, string webqq, string webfax, string webemail, string webadd, string dateend, string bakdomain, string isupweb, string isupdb, string iscopyresource, string webuserorder)
    {
        // Deletes users whose state equals SystemAdminState, so only the administrator inserted
        // below remains. This call runs on its own, outside the batch built later, so its effect
        // stands whatever the batch returns.
        string delsql = ConfigurationManager.AppSettings["SQL_DeleteUser"];
        System.Data.IDataParameter[] delparas = new System.Data.IDataParameter[1];
        delparas[0] = Con.OleParam("@State", OleDbType.Integer, 1, ParamValue(ConfigurationManager.AppSettings["SystemAdminState"]));
        System.Data.IDataParameter[] delpr = delparas;
        _Con._ExecuteNonQuery(DBSource.Web, delsql, delpr);

        // ht maps each lowercased statement to its parameters, and order lists the same keys in
        // run order. Here the user insert comes first and the site insert second.
        Hashtable ht = new Hashtable();
        ArrayList order = new ArrayList();
        InitEncrypt Encryp = new InitEncrypt();

        #region 添加管理员
        string usersql = ConfigurationManager.AppSettings["SQL_InsertUser"];
        System.Data.IDataParameter[] paras = new System.Data.IDataParameter[15];
        paras[0] = Con.OleParam("@User", OleDbType.VarChar, 20, ParamValue(username));
        paras[1] = Con.OleParam("@Name", OleDbType.VarChar, 20, ParamValue(ConfigurationManager.AppSettings["SystemAdminName"]));
        // The stored password is MD5(lowercased username + 30 characters of MD5(lowercased
        // password) starting at index 2). For user "Admin" with password "Pass", the inner hash of
        // "pass" is trimmed to characters 2–31 and appended to "admin" before the outer hash. The
        // inner hash must be at least 32 characters, or Substring throws.
        paras[2] = Con.OleParam("@Pwd", OleDbType.VarChar, 32, ParamValue(Encryp._MD5(username.ToLower() + Encryp._MD5(password.ToLower()).Substring(2, 30))));
        paras[3] = Con.OleParam("@Power", OleDbType.VarChar, 20, ParamValue(ConfigurationManager.AppSettings["SystemAdminPower"]));
        paras[4] = Con.OleParam("@Tel", OleDbType.VarChar, 20, ParamValue(string.Empty));
        paras[5] = Con.OleParam("@Question", OleDbType.VarChar, 80, ParamValue(ConfigurationManager.AppSettings["SystemAdminQuestion"]));
        paras[6] = Con.OleParam("@Email", OleDbType.VarChar, 50, ParamValue(email));
        paras[7] = Con.OleParam("@Group", OleDbType.VarChar, 6, ParamValue(string.Empty));
        paras[8] = Con.OleParam("@LastIp", OleDbType.VarChar, 25, ParamValue(string.Empty));
        paras[9] = Con.OleParam("@LastDate", OleDbType.Date, 8, ParamValue(DateTime.Now.ToString()));
        paras[10] = Con.OleParam("@Ip", OleDbType.VarChar, 25, ParamValue(_GetIp()));
        paras[11] = Con.OleParam("@CreateDate", OleDbType.Date, 8, ParamValue(DateTime.Now.ToString()));
        paras[12] = Con.OleParam("@UserState", OleDbType.Integer, 1, ParamValue(ConfigurationManager.AppSettings["SystemAdminState"]));
        paras[13] = Con.OleParam("@IsLock", OleDbType.Integer, 1, ParamValue(ConfigurationManager.AppSettings["SystemNormalState"]));
        paras[14] = Con.OleParam("@DataState", OleDbType.Integer, 1, ParamValue(ConfigurationManager.AppSettings["SystemNormalState"]));
        // The key is the lowercased SQL text, so two statements that differ only in case would
        // share one entry, and the later one would replace the earlier.
        ht[usersql.ToLower()] = paras;
        order.Add(usersql.ToLower());
        #endregion

        #region 添加网站信息
        InitEncrypt o = new InitEncrypt();
        // The site id is the first six characters of the MD5 of the current domain and port joined
        // with the SQL_SearchKey setting. This makes it the same on every run for the same host
        // and setting, and it fits the six-character @Id column.
        string id = Encryp._MD5(_GetDomainAndPort() + ConfigurationManager.AppSettings["SQL_SearchKey"]).Substring(0, 6);
        // Five characters from index 18 of MD5(lowercased username + lowercased id + exorder[0])
        // become @Order. This ties the value to the administrator name, the site id and the salt,
        // and the length matches the VarChar 5 parameter.
        string md5 = o._MD5(username.ToLower() + id.ToLower() + exorder[0]).Substring(18, 5);
        // One timestamp string is reused for @CreateDate and @LastEditDate, so the two columns
        // start out equal.
        string DateTimeNow = DateTime.Now.ToString();

        string upfeedorder = ConfigurationManager.AppSettings["SQL_UpWeb"];
        System.Data.IDataParameter[] paras2 = new System.Data.IDataParameter[39];
        paras2[0] = Con.OleParam("@Id", OleDbType.VarChar, 6, ParamValue(id));
        paras2[1] = Con.OleParam("@Name", OleDbType.VarChar, 255, ParamValue(string.Empty));
        paras2[2] = Con.OleParam("@Key", OleDbType.VarChar, 255, ParamValue(string.Empty));
        paras2[3] = Con.OleParam("@Domain", OleDbType.VarChar, 100, ParamValue(_GetDomainAndPort()));
        paras2[4] = Con.OleParam("@Ip", OleDbType.VarChar, 100, ParamValue(_GetIp()));
        paras2[5] = Con.OleParam("@BakDomain", OleDbType.VarChar, 255, ParamValue(bakdomain));
        paras2[6] = Con.OleParam("@WebMan", OleDbType.VarChar, 20, ParamValue(username));
        paras2[7] = Con.OleParam("@WebTel", OleDbType.VarChar, 10, ParamValue(System.Configuration.ConfigurationManager.AppSettings["SystemFromFormat"]));
        paras2[8] = Con.OleParam("@WebFax", OleDbType.VarChar, 100, ParamValue(webfax));
        // Free-text contact fields are HTML-encoded before storage. Characters such as < and & are
        // stored as entities and can be shown later without re-encoding.
        paras2[9] = Con.OleParam("@WebEmail", OleDbType.LongVarWChar, 65355, ParamValue(Server.HtmlEncode(webemail)));
        paras2[10] = Con.OleParam("@WebAdd", OleDbType.LongVarWChar, 65355, ParamValue(Server.HtmlEncode(webadd)));
        paras2[11] = Con.OleParam("@WebQQ", OleDbType.VarChar, 200, ParamValue(Server.HtmlEncode(webqq)));
        paras2[12] = Con.OleParam("@WebMSN", OleDbType.LongVarWChar, 65355, ParamValue(string.Empty));
        paras2[13] = Con.OleParam("@WebPost", OleDbType.LongVarWChar, 65355, ParamValue(string.Empty));
        paras2[14] = Con.OleParam("@WebAddTime", OleDbType.VarChar, 200, ParamValue(string.Empty));
        paras2[15] = Con.OleParam("@WebLogo", OleDbType.VarChar, 5, ParamValue(System.Configuration.ConfigurationManager.AppSettings["SystemDefaultLanForJs"]));
        paras2[16] = Con.OleParam("@WebLogoPath", OleDbType.VarChar, 255, ParamValue(string.Empty));
        paras2[17] = Con.OleParam("@WebLogoAlt", OleDbType.VarChar, 255, ParamValue(string.Empty));
        paras2[18] = Con.OleParam("@WebMode", OleDbType.VarChar, 10, ParamValue(System.Configuration.ConfigurationManager.AppSettings["SystemIntMax"]));
        paras2[19] = Con.OleParam("@WebPower", OleDbType.VarChar, 30, ParamValue(System.Configuration.ConfigurationManager.AppSettings["SystemDefaultWebPower"]));
        paras2[20] = Con.OleParam("@DBType", OleDbType.VarChar, 50, ParamValue(string.Empty));
        paras2[21] = Con.OleParam("@DBPath", OleDbType.VarChar, 50, ParamValue(string.Empty));
        paras2[22] = Con.OleParam("@DBConstr", OleDbType.VarChar, 100, ParamValue(email));
        paras2[23] = Con.OleParam("@DBPwd", OleDbType.VarChar, 255, ParamValue(string.Empty));
        paras2[24] = Con.OleParam("@DBEncode", OleDbType.Integer, 1, ParamValue(System.Configuration.ConfigurationManager.AppSettings["SystemNormalState"]));
        paras2[25] = Con.OleParam("@IsDate", OleDbType.Integer, 1, ParamValue(System.Configuration.ConfigurationManager.AppSettings["SystemNoState"]));
        paras2[26] = Con.OleParam("@DateEnd", OleDbType.VarChar, 255, ParamValue(dateend));
        paras2[27] = Con.OleParam("@IsUpWeb", OleDbType.Integer, 1, ParamValue(isupweb));
        paras2[28] = Con.OleParam("@UpWeb", OleDbType.VarChar, 255, ParamValue(string.Empty));
        paras2[29] = Con.OleParam("@IsUpDB", OleDbType.Integer, 1, ParamValue(isupdb));
        paras2[30] = Con.OleParam("@IsCopyResource", OleDbType.Integer, 1, ParamValue(iscopyresource));
        paras2[31] = Con.OleParam("@IsLeaveMess", OleDbType.Integer, 1, ParamValue(System.Configuration.ConfigurationManager.AppSettings["SystemDefaultLeaveMess"]));
        paras2[32] = Con.OleParam("@IsCheckIp", OleDbType.Integer, 1, ParamValue(System.Configuration.ConfigurationManager.AppSettings["SystemDefaultCheckIp"]));
        paras2[33] = Con.OleParam("@CreateDate", OleDbType.Date, 8, ParamValue(DateTimeNow));
        paras2[34] = Con.OleParam("@CreateVer", OleDbType.VarChar, 30, ParamValue(Will.Info.SysInfo.FullVer));
        paras2[35] = Con.OleParam("@CreateUser", OleDbType.VarChar, 100, ParamValue(email));
        paras2[36] = Con.OleParam("@Order", OleDbType.VarChar, 5, ParamValue(md5));
        paras2[37] = Con.OleParam("@LastEditDate", OleDbType.Date, 8, ParamValue(DateTimeNow));
        paras2[38] = Con.OleParam("@WebUserOrder", OleDbType.VarChar, 200, ParamValue(webuserorder));
        ht[upfeedorder.ToLower()] = paras2;
        order.Add(upfeedorder.ToLower());
        #endregion

        // _DataOrderArr is state on the shared _Con object. It is set just before the batch runs
        // so that it lists exactly the keys of this ht.
        _Con._DataOrderArr = order;

        // Returns the batch result. The earlier delete is not reflected in it.
        return _Con._ExecuteNonQuery(DBSource.Web, ht);
    }
    #endregion

    #region InsertOneFeedBack
    /// <summary>
    /// 插入反馈信息
    /// </summary>
    /// <param name="manname">姓名</param>
    /// <param name="mancompany">公司</param>
    /// <param name="manemail">E-Mail</param>
    /// <param name="mantel">联系电话</param>
    /// <param name="fb">反馈信息</param>
    /// <param name="fbtype">反馈类型</param>
    /// <returns></returns>
    public bool _InsertOneFeedBack(string manname, string mancompany, string manemail, string mantel, string fb, string fbtype)
    {
        // Forwards all six arguments unchanged to the private InsertOneFeedBack.
        return InsertOneFeedBack(manname, mancompany, manemail, mantel, fb, fbtype);
    }
    private bool InsertOneFeedBack(string manname, string mancompany, string manemail, string mantel, string fb, string fbtype)
    {
        #region 添加反馈记录
        Hashtable ht = new Hashtable();
        // The first 50 characters of the feedback text act as its title. A 120-character message
        // stores characters 0–49 in @ManName, while a 30-character message is kept whole. The full
        // text goes into @Body.
        string fbid = fb.Length > 50 ? fb.Substring(0, 50) : fb;
        InitEncrypt Encryp = new InitEncrypt();

        string sql = ConfigurationManager.AppSettings["SQL_InsertFeedBack"];
        System.Data.IDataParameter[] paras = new System.Data.IDataParameter[10];
        paras[0] = Con.OleParam("@Man", OleDbType.VarChar, 20, ParamValue(manname));
        // The title is HTML-encoded after truncation. Entities can make the stored value longer
        // than 50 characters.
        paras[1] = Con.OleParam("@ManName", OleDbType.VarChar, 100, ParamValue(Server.HtmlEncode(fbid)));
        paras[2] = Con.OleParam("@Company", OleDbType.VarChar, 50, ParamValue(mancompany));
        paras[3] = Con.OleParam("@Email", OleDbType.VarChar, 50, ParamValue(manemail));
        paras[4] = Con.OleParam("@Tel", OleDbType.VarChar, 50, ParamValue(mantel));
        paras[5] = Con.OleParam("@Body", OleDbType.LongVarWChar, 65355, ParamValue(Server.HtmlEncode(fb)));
        paras[6] = Con.OleParam("@FBID", OleDbType.VarChar, 20, ParamValue(fbtype));
        paras[7] = Con.OleParam("@DataState", OleDbType.Integer, 1, ParamValue(ConfigurationManager.AppSettings["SystemNormalState"]));
        paras[8] = Con.OleParam("@Ip", OleDbType.VarChar, 25, ParamValue(_GetIp()));
        paras[9] = Con.OleParam("@CreateDate", OleDbType.Date, 8, ParamValue(DateTime.Now.ToString()));
        ht[sql.ToLower()] = paras;


        // The reply-count update is built by placing the current DateTime.Now.ToString() text, in
        // the current culture's format, between two configured SQL fragments. The key therefore
        // changes from second to second. Its parameters come from the SystemDefaultOrder and
        // SystemFeedBackCount settings.
        sql = ConfigurationManager.AppSettings["SQL_UpFeedBackReply"] + DateTime.Now.ToString() + ConfigurationManager.AppSettings["SQL_UpFeedBackReplyOrder"];
        System.Data.IDataParameter[] paras1 = new System.Data.IDataParameter[2];
        paras1[0] = Con.OleParam("@FBReplyID", OleDbType.VarChar, 20, ParamValue(ConfigurationManager.AppSettings["SystemDefaultOrder"]));
        paras1[1] = Con.OleParam("@Count", OleDbType.VarChar, 20, ParamValue(ConfigurationManager.AppSettings["SystemFeedBackCount"]));
        ht[sql.ToLower()] = paras1;
        #endregion

        // Both statements run in one call against the Web source. No order list is set in this
        // method.
        return _Con._ExecuteNonQuery(DBSource.Web, ht);
    }
    #endregion

    #region 销售反馈定义
    /// <summary>
    /// 添加销售反馈定义清单
    /// </summary>
    /// <param name="feedbackname">名称</param>
    /// <param name="isvalidate">启用结果反馈</param>
    /// <param name="createuser">创建人</param>
    /// <returns></returns>
    public bool _InsertOneFeedBackDefine(string feedbackname, string isvalidate, string createuser)
    {
        // Forwards the name, flag and creator to the private InsertOneFeedBackDefine.
        return InsertOneFeedBackDefine(feedbackname, isvalidate, createuser);
    }
    private bool InsertOneFeedBackDefine(string feedbackname, string isvalidate, string createuser)
    {
        // Only the first 50 characters of the name feed the id. Two names that share those 50
        // characters get the same id, while @FBName below still receives the full name.
        string fbname = feedbackname.Length > 50 ? feedbackname.Substring(0, 50) : feedbackname;
        InitEncrypt o = new InitEncrypt();
        // The id is six characters from index 8 of the MD5 of the (possibly truncated) name.
        // Re-adding the same name always yields the same id.
        string id = o._MD5(fbname).Substring(8, 6);

        #region 清单
        string sql = ConfigurationManager.AppSettings["SQL_InsertFeedBack2"];
        System.Data.IDataParameter[] paras = new System.Data.IDataParameter[8];
        paras[0] = Con.OleParam("@FBID", OleDbType.VarChar, 6, ParamValue(id));
        paras[1] = Con.OleParam("@FBName", OleDbType.VarChar, 50, ParamValue(feedbackname));
        // The back-message and save-directory fields start as the HTML-encoding of an empty
        // string, which is itself empty.
        paras[2] = Con.OleParam("@BackMessage", OleDbType.LongVarWChar, 65355, ParamValue(Server.HtmlEncode(string.Empty)));
        paras[3] = Con.OleParam("@SaveDir", OleDbType.LongVarWChar, 65355, ParamValue(Server.HtmlEncode(string.Empty)));
        // The isvalidate argument is stored through the @Order parameter as an integer.
        paras[4] = Con.OleParam("@Order", OleDbType.Integer, 1, ParamValue(isvalidate));
        paras[5] = Con.OleParam("@CreateDate", OleDbType.Date, 8, ParamValue(DateTime.Now.ToString()));
        paras[6] = Con.OleParam("@CreateUser", OleDbType.VarChar, 20, ParamValue(createuser));
        paras[7] = Con.OleParam("@DataState", OleDbType.Integer, 1, ParamValue(System.Configuration.ConfigurationManager.AppSettings["SystemNormalState"]));
        {
            System.Data.IDataParameter[] pr = paras;
            // This is a single parameterised statement run directly against the Product source,
            // with no Hashtable batch.
            return _Con._ExecuteNonQuery(DBSource.Product, sql, pr);
        }
        #endregion

    }
    #endregion

    #region 插入一条销售产品参数
    /// <summary>
    /// 插入一条销售产品参数
    /// </summary>
    /// <param name="tid">主菜单编号</param>
    /// <param name="name">销售产品参数名称</param>
    /// <param name="ename">销售产品参数英文名称</param>
    /// <param name="depiction">销售产品参数含义</param>
    /// <param name="coltype">表单类型（文本框等）</param>
    /// <param name="coldefault">复选框默认值</param>
    /// <param name="binddir">来源字段</param>
    /// <param name="deccount">小数点位数</param>
    /// <param name="ismust">是否必填</param>
    /// <param name="createuser">创建人</param>
    /// <returns></returns>
    public bool _InsertOneProductParaCol(string tid,string name,string ename,string depiction,string coltype,string coldefault,string binddir,string deccount,string ismust,string createuser)
    {
        // Forwards all ten arguments unchanged to the private InsertOneProductParaCol.
        return InsertOneProductParaCol(tid, name, ename, depiction, coltype, coldefault, binddir, deccount, ismust, createuser);
    }
    private bool InsertOneProductParaCol(string tid,string name,string ename,string depiction,string coltype,string coldefault,string binddir,string deccount,string ismust,string createuser)
    {
        // When the company language order is "EN-US", the name and English name swap places before
        // anything is stored. For name "Farbe" and ename "Colour", @EnName receives "Colour" and
        // @Depiction receives "Farbe".
        InitCompany.CompanyStruct comp = InitCompany.Company;
        string ep;
        if (comp.LanOrder == "EN-US")
        {
            ep = ename;
            ename = name;
            name = ep;
        }

        #region 构造表单数据
        Hashtable ht = new Hashtable();
        InitEncrypt Encryp = new InitEncrypt();
        // The record id is six lowercased characters from index 8 of the MD5 of a date-based
        // random number, so a new value is produced on each call.
        string id = Encryp._MD5(_Init._GetRandomNumFromDate(RandomLength.Five)).Substring(8, 6).ToLower();
        string insertsql = ConfigurationManager.AppSettings["SQL_InsertProductResultClass"];
        System.Data.IDataParameter[] paxx = new System.Data.IDataParameter[15];
        paxx[0] = Con.OleParam("@ID", OleDbType.VarChar, 6, ParamValue(id));
        // tid is stored HTML-encoded here, and it is also used, stripped of symbols, as the new
        // column name further down.
        paxx[1] = Con.OleParam("@Name", OleDbType.VarChar, 20, ParamValue(Server.HtmlEncode(tid)));
        paxx[2] = Con.OleParam("@EnName", OleDbType.VarChar, 20, ParamValue(name));
        paxx[3] = Con.OleParam("@Depiction", OleDbType.VarChar, 20, ParamValue(ename));
        paxx[4] = Con.OleParam("@Order", OleDbType.Integer, 1, ParamValue(System.Configuration.ConfigurationManager.AppSettings["SystemNormalState"]));
        paxx[5] = Con.OleParam("@WIDth", OleDbType.VarChar, 20, ParamValue(depiction));
        paxx[6] = Con.OleParam("@TextDefault", OleDbType.VarChar, 20, ParamValue(coltype));
        paxx[7] = Con.OleParam("@DigitDefault", OleDbType.VarChar, 50, ParamValue(coldefault));
        paxx[8] = Con.OleParam("@OptionType", OleDbType.VarChar, 20, ParamValue(binddir));
        paxx[9] = Con.OleParam("@InputType", OleDbType.Integer, 1, ParamValue(deccount));
        paxx[10] = Con.OleParam("@IsDevice", OleDbType.Integer, 1, ParamValue(ismust));
        paxx[11] = Con.OleParam("@CreateDate", OleDbType.Date, 8, ParamValue(DateTime.Now.ToString()));
        paxx[12] = Con.OleParam("@CreateUser", OleDbType.VarChar, 20, ParamValue(createuser));
        paxx[13] = Con.OleParam("@ChangeDate", OleDbType.Date, 8, ParamValue(DateTime.Now.ToString()));
        paxx[14] = Con.OleParam("@ChangeUser", OleDbType.VarChar, 20, ParamValue(string.Empty));
        ht[insertsql.ToLower()] = paxx;
        #endregion

        #region 添加销售产品参数列
        // Every character that is not a letter, digit or underscore is removed to form the column
        // name, so "size-1 a" becomes "size1a". A null tid stays null.
        string coltid = tid == null ? null : Regex.Replace(tid, @"[^\w]", string.Empty);
        string type_col = string.Empty;
        string coildec = string.Empty;
        // DB type names are compared case-insensitively. SQL Server, Access and SQL CE share one
        // set of ALTER prefixes, and MySQL uses another.
        if (_Con.UserDBType.ToLower() == DBType.Sql.ToLower() || _Con.UserDBType.ToLower() == DBType.Access.ToLower() || _Con.UserDBType.ToLower() == DBType.SqlCe.ToLower())
        {
            // The upper-cased coltype is compared with the string form of ColType.Text, Digit and
            // DateTime. Text and DateTime columns end with the SQL_ColNull fragment, and Digit
            // columns end with SQL_ColDefault.
            if (coltype.ToUpper() == ColType.Text.ToString())
            {
                // Two ALTER statements add the same column, named coltid and typed with the raw
                // coltype string. One is built on the SQL_AlterTable prefix and one on
                // SQL_AlterTable2.
                type_col = ConfigurationManager.AppSettings["SQL_AlterTable"] + coltid + ConfigurationManager.AppSettings["SQL_AddCol"] + coltype + ConfigurationManager.AppSettings["SQL_ColNull"];
                coildec = ConfigurationManager.AppSettings["SQL_AlterTable2"] + coltid + ConfigurationManager.AppSettings["SQL_AddCol"] + coltype + ConfigurationManager.AppSettings["SQL_ColNull"];
            }
            else if (coltype.ToUpper() == ColType.Digit.ToString())
            {
                type_col = ConfigurationManager.AppSettings["SQL_AlterTable"] + coltid + ConfigurationManager.AppSettings["SQL_AddCol"] + coltype + ConfigurationManager.AppSettings["SQL_ColDefault"];
                coildec = ConfigurationManager.AppSettings["SQL_AlterTable2"] + coltid + ConfigurationManager.AppSettings["SQL_AddCol"] + coltype + ConfigurationManager.AppSettings["SQL_ColDefault"];
            }
            else if (coltype.ToUpper() == ColType.DateTime.ToString())
            {
                type_col = ConfigurationManager.AppSettings["SQL_AlterTable"] + coltid + ConfigurationManager.AppSettings["SQL_AddCol"] + coltype + ConfigurationManager.AppSettings["SQL_ColNull"];
                coildec = ConfigurationManager.AppSettings["SQL_AlterTable2"] + coltid + ConfigurationManager.AppSettings["SQL_AddCol"] + coltype + ConfigurationManager.AppSettings["SQL_ColNull"];
            }
        }
        else if (_Con.UserDBType.ToLower() == DBType.MySql.ToLower())
        {
            if (coltype.ToUpper() == ColType.Text.ToString())
            {
                // Same shape as the other branch, but with the MySQL-specific ALTER prefixes
                // SQL_AlterTableMySql and SQL_AlterTableMySql2.
                type_col = ConfigurationManager.AppSettings["SQL_AlterTableMySql"] + coltid + ConfigurationManager.AppSettings["SQL_AddCol"] + coltype + ConfigurationManager.AppSettings["SQL_ColNull"];
                coildec = ConfigurationManager.AppSettings["SQL_AlterTableMySql2"] + coltid + ConfigurationManager.AppSettings["SQL_AddCol"] + coltype + ConfigurationManager.AppSettings["SQL_ColNull"];
            }
            else if (coltype.ToUpper() == ColType.Digit.ToString())
            {
                type_col = ConfigurationManager.AppSettings["SQL_AlterTableMySql"] + coltid + ConfigurationManager.AppSettings["SQL_AddCol"] + coltype + ConfigurationManager.AppSettings["SQL_ColDefault"];
                coildec = ConfigurationManager.AppSettings["SQL_AlterTableMySql2"] + coltid + ConfigurationManager.AppSettings["SQL_AddCol"] + coltype + ConfigurationManager.AppSettings["SQL_ColDefault"];
            }
            else if (coltype.ToUpper() == ColType.DateTime.ToString())
            {
                type_col = ConfigurationManager.AppSettings["SQL_AlterTableMySql"] + coltid + ConfigurationManager.AppSettings["SQL_AddCol"] + coltype + ConfigurationManager.AppSettings["SQL_ColNull"];
                coildec = ConfigurationManager.AppSettings["SQL_AlterTableMySql2"] + coltid + ConfigurationManager.AppSettings["SQL_AddCol"] + coltype + ConfigurationManager.AppSettings["SQL_ColNull"];
            }
        }

        // Both ALTER statements join the batch with a null parameter array, so they run without
        // parameters alongside the insert.
        ht[type_col.ToLower()] = null;
        ht[coildec.ToLower()] = null;
        #endregion

        // The insert and both column additions go to the Product source in one call. Their
        // combined result is what this method returns.
        bool res = _Con._ExecuteNonQuery(DBSource.Product, ht);
        string[] exsql = new string[4];
        // The reorder statements run only when that batch succeeded.
        if (res)
        {
            #region 对表进行排序
            // The first two reorder statements are shared by all database types. The last two come
            // from MySQL-specific settings when the user DB type is MySQL.
            if (_Con.UserDBType.ToLower() == DBType.Sql.ToLower() || _Con.UserDBType.ToLower() == DBType.Access.ToLower() || _Con.UserDBType.ToLower() == DBType.SqlCe.ToLower())
            {
                exsql[0] = ConfigurationManager.AppSettings["SQL_Reorder1"];
                exsql[1] = ConfigurationManager.AppSettings["SQL_Reorder2"];
                exsql[2] = ConfigurationManager.AppSettings["SQL_Reorder3"];
                exsql[3] = ConfigurationManager.AppSettings["SQL_Reorder4"];
            }
            else if (_Con.UserDBType.ToLower() == DBType.MySql.ToLower())
            {
                exsql[0] = ConfigurationManager.AppSettings["SQL_Reorder1"];
                exsql[1] = ConfigurationManager.AppSettings["SQL_Reorder2"];
                exsql[2] = ConfigurationManager.AppSettings["SQL_MySqlReorder3"];
                exsql[3] = ConfigurationManager.AppSettings["SQL_MySqlReorder4"];
            }
            // The result of the reorder call is not checked, so it does not change the value
            // returned below.
            _Con._ExecuteNonQuery(DBSource.Product, exsql);
            #endregion
        }
        return res;
    }
    #endregion

    #region 插入在线答卷
    public bool _InsertOneFeedBack2(string fid,string feedbacknum,string feedbackmcheck,string feedbackbody)
    {
        // Forwards the form id, name, check value and body to the private InsertOneFeedBack2.
        return InsertOneFeedBack2(fid, feedbacknum, feedbackmcheck, feedbackbody);
    }
    private bool InsertOneFeedBack2(string fid, string feedbacknum,string feedbackmcheck,string feedbackbody)
    {
        // The delete statement is built from SQL_DelOrder and SQL_FeedBack, with fid as its @ID.
        // It is listed first in order, so any earlier answer matched by fid is removed before the
        // new one is inserted.
        string sql = ConfigurationManager.AppSettings["SQL_DelOrder"] + ConfigurationManager.AppSettings["SQL_FeedBack"];
        System.Data.IDataParameter[] paxda = new System.Data.IDataParameter[1];
        paxda[0] = Con.OleParam("@ID", OleDbType.VarChar, 20, ParamValue(fid));
        Hashtable ht = new Hashtable();
        ArrayList order = new ArrayList();
        ht[sql.ToLower()] = paxda;
        order.Add(sql.ToLower());
        InitEncrypt Encryp = new InitEncrypt();
        // The answer id is six lowercased characters from index 8 of the MD5 of a date-based
        // random number.
        string id = Encryp._MD5(_Init._GetRandomNumFromDate(RandomLength.Five)).Substring(8, 6).ToLower();
        // The insert statement joins SQL_InsertOrder to the same SQL_FeedBack fragment used by the
        // delete.
        string insertsql = ConfigurationManager.AppSettings["SQL_InsertOrder"] + ConfigurationManager.AppSettings["SQL_FeedBack"];
        System.Data.IDataParameter[] paxx = new System.Data.IDataParameter[9];
        paxx[0] = Con.OleParam("@ID", OleDbType.VarChar, 6, ParamValue(id));
        paxx[1] = Con.OleParam("@FID", OleDbType.VarChar, 6, ParamValue(fid));
        paxx[2] = Con.OleParam("@Name", OleDbType.VarChar, 225, ParamValue(feedbacknum));
        paxx[3] = Con.OleParam("@Email", OleDbType.VarChar, 225, ParamValue(feedbackmcheck));
        paxx[4] = Con.OleParam("@Body", OleDbType.LongVarWChar, 65355, ParamValue(feedbackbody));
        paxx[5] = Con.OleParam("@WOrder", OleDbType.Integer, 1, ParamValue(System.Configuration.ConfigurationManager.AppSettings["SystemNormalState"]));
        paxx[6] = Con.OleParam("@DOrder", OleDbType.Integer, 1, ParamValue(System.Configuration.ConfigurationManager.AppSettings["SystemNormalState"]));
        paxx[7] = Con.OleParam("@Ip", OleDbType.VarChar, 25, ParamValue(_GetIp()));
        paxx[8] = Con.OleParam("@CreateDate", OleDbType.Date, 8, ParamValue(DateTime.Now.ToString()));
        System.Data.IDataParameter[] parass = paxx;
        ht[insertsql.ToLower()] = parass;
        order.Add(insertsql.ToLower());

        // The same timestamped reply-count update as in InsertOneFeedBack, but its parameters come
        // from SystemAnswerOrder and SystemAnswerCount. It runs last, after the insert.
        sql = ConfigurationManager.AppSettings["SQL_UpFeedBackReply"] + DateTime.Now.ToString() + ConfigurationManager.AppSettings["SQL_UpFeedBackReplyOrder"];
        System.Data.IDataParameter[] paras1 = new System.Data.IDataParameter[2];
        paras1[0] = Con.OleParam("@FBReplyID", OleDbType.VarChar, 20, ParamValue(ConfigurationManager.AppSettings["SystemAnswerOrder"]));
        paras1[1] = Con.OleParam("@Count", OleDbType.VarChar, 20, ParamValue(ConfigurationManager.AppSettings["SystemAnswerCount"]));
        ht[sql.ToLower()] = paras1;
        order.Add(sql.ToLower());

        // Publishes the three-key order (delete, insert, count update) on the shared _Con just
        // before the batch executes.
        _Con._DataOrderArr = order;

        return _Con._ExecuteNonQuery(DBSource.Web, ht);
    }
    #endregion

    #region 复制销售反馈定义
    public bool _InsertCopyOneFeedbackdefine(string[] Mebs,string feedbackname,string createuser)
    {
        // Forwards the source id array, new name and creator to the private
        // InsertCopyOneFeedbackdefine.
        return InsertCopyOneFeedbackdefine(Mebs, feedbackname, createuser);
    }
    private bool InsertCopyOneFeedbackdefine(string[] Mebs,string feedbackname,string createuser)
    {
        string sql = ConfigurationManager.AppSettings["SQL_SelectFeedBack2"];
        System.Data.IDataParameter[] paras = new System.Data.IDataParameter[1];
        // Only Mebs[0] is read, as the id of the definition to copy. The array must contain at
        // least one element.
        paras[0] = Con.OleParam("@FBID", OleDbType.VarChar,6, ParamValue(Mebs[0]));
        System.Data.IDataParameter[] paramt = paras;
        // Loads the source definition from the Product source. Only the first row of the first
        // table is used below.
        System.Data.DataSet ds = _Con._ExecuteDataset(DBSource.Product, sql, paramt);

        // With no matching source row, nothing is written and the method returns false.
        if (ds.Tables[0].Rows.Count > 0)
        {
            string fbname = feedbackname.Length > 50 ? feedbackname.Substring(0, 50) : feedbackname;
            Will.InitEncrypt o = new Will.InitEncrypt();
            // The new id is derived from the new name exactly as in InsertOneFeedBackDefine: six
            // characters from index 8 of the MD5 of its first 50 characters.
            string id = o._MD5(fbname).Substring(8, 6);
            string insertsql = ConfigurationManager.AppSettings["SQL_CopyFeedBack2"];
            System.Data.IDataParameter[] paxx = new System.Data.IDataParameter[7];
            paxx[0] = Con.OleParam("@FBID", OleDbType.VarChar, 6, ParamValue(id));
            paxx[1] = Con.OleParam("@FBName", OleDbType.VarChar, 50, ParamValue(feedbackname));
            // BackMessage, SaveDir and Order are copied from the source row as stored. They are
            // not HTML-encoded again, because InsertOneFeedBackDefine encoded them when they were
            // first written.
            paxx[2] = Con.OleParam("@BackMessage", OleDbType.LongVarWChar, 65355, ParamValue(ds.Tables[0].Rows[0]["BackMessage"].ToString()));
            paxx[3] = Con.OleParam("@SaveDir", OleDbType.LongVarWChar, 65355, ParamValue(ds.Tables[0].Rows[0]["SaveDir"].ToString()));
            paxx[4] = Con.OleParam("@Order", OleDbType.Integer, 1, ParamValue(ds.Tables[0].Rows[0]["Order"].ToString()));
            paxx[5] = Con.OleParam("@CreateDate", OleDbType.Date, 8, ParamValue(DateTime.Now.ToString()));
            paxx[6] = Con.OleParam("@CreateUser", OleDbType.VarChar, 20, ParamValue(createuser));
            System.Data.IDataParameter[] pr = paxx;
            // The copy is a single statement against the Product source, and its result is
            // returned directly.
            return _Con._ExecuteNonQuery(DBSource.Product, insertsql, pr);
        }
        else
        {
            return false;
        }
    }
    #endregion


    #region 移动文章
    public bool _MoveArticle(string[] Mebs, string mdir)
    {
        // Forwards the article ids and the target directory to the private MoveArticle.
        return MoveArticle(Mebs, mdir);
    }
    #endregion
}
