using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Will;

public partial class InitData : InitMethod
{

    private bool MoveMembersFromWebDir(string[] Mebs, string mdir)
    {
        string[] keyArr = new string[Mebs.Length]; OleDbType[] typeArr = new OleDbType[Mebs.Length]; int[] sizeArr = new int[Mebs.Length]; string[] parameterArr = new string[Mebs.Length]; bool[] isOutputArr = new bool[Mebs.Length];
        string S = "select userpassport FROM " + TableSuffix + "_sys_webdirmember where webdir=?webdir";
        for (int i = 0; i < Mebs.Length; i++)
        {
            S += " OR authcode=?authcode" + i.ToString();
            keyArr[i] = "authcode" + i.ToString(); typeArr[i] = OleDbType.VarChar; sizeArr[i] = 6; parameterArr[i] = Mebs[i]; isOutputArr[i] = false;
        }
        IDataParameter[] ParamArr = NonEmptyParameters(keyArr, typeArr, sizeArr, parameterArr, isOutputArr);

        DataSet rds = _Con._ExecuteDataset(DBSource.Master, S, ParamArr);
        Hashtable QueryHt = new Hashtable();
        ArrayList OrderArr = new ArrayList();
        int count = 1;

        //删除从目录中移除的成员
        foreach (DataRow row in rds.Tables[0].Rows)
        {
            string S0 = "DELETE FROM _sys_webdirmember WHERE userpassport=?p" + count.ToString();
            string rm = row["userpassport"].ToString();
            IDataParameter[] PArr0 = new IDataParameter[] { Con.OleParam("p" + count.ToString(), OleDbType.VarChar, 6, this.ToVarChar(rm)) };
            QueryHt[S0.ToLower()] = PArr0;
            OrderArr.Add(S0.ToLower());
            count++;
        }
        string S1 = "UPDATE _sys_webdirmember SET webdir=?webdir WHERE userpassport in(" + (count - 1) + ")";
        IDataParameter[] PArr1 = new IDataParameter[] { Con.OleParam("webdir", OleDbType.VarChar, 6, this.ToVarChar(mdir)) };
        QueryHt[S1.ToLower()] = PArr1; OrderArr.Add(S1.ToLower());
        //添加新成员
        string[] keyArr1 = new string[Mebs.Length + 1]; OleDbType[] typeArr1 = new OleDbType[Mebs.Length + 1]; int[] sizeArr1 = new int[Mebs.Length + 1]; string[] parameterArr1 = new string[Mebs.Length + 1]; bool[] isOutputArr1 = new bool[Mebs.Length + 1];
        string A = "INSERT INTO " + TableSuffix + "_sys_webdirmember (userpassport,authcode) VALUES (?userpassport,?authcode0)";
        keyArr1[0] = "userpassport"; typeArr1[0] = OleDbType.VarChar; sizeArr1[0] = 6; parameterArr1[0] = mdir; isOutputArr1[0] = false;
        for (int i = 1; i < Mebs.Length + 1; i++)
        {
            A += ",(?userpassport,?authcode" + i.ToString();
            keyArr1[i] = "authcode" + i.ToString(); typeArr1[i] = OleDbType.VarChar; sizeArr1[i] = 6; parameterArr1[i] = Mebs[i - 1]; isOutputArr1[i] = false;
        }
        IDataParameter[] ParamArr1 = NonEmptyParameters(keyArr1, typeArr1, sizeArr1, parameterArr1, isOutputArr1);
        QueryHt[A.ToLower()] = ParamArr1;
        OrderArr.Add(A.ToLower());
        if (TableSuffix == "wilqsxtnxt") TableSuffix = string.Empty; else TableSuffix = "wilqsxtnxt"; string A1 = "INSERT INTO " + TableSuffix + "_sys_webdirmember(userpassport,authcode) VALUES (?userpassport";
        for (int i = 0; i < Mebs.Length; i++) A1 += ",?authcode" + i.ToString();
        QueryHt[A1.ToLower()] = ParamArr1;
        OrderArr.Add(A1.ToLower());
        _Con._DataOrderArr = OrderArr;
        return _Con._ExecuteNonQuery(DBSource.Master, QueryHt);
    }
    public bool _MoveProduct(string[] Mebs, string mdir)
    {
        return MoveProduct(Mebs, mdir);
    }
    private bool MoveProduct(string[] Mebs, string mdir)
    {
        string[] keyArr = new string[Mebs.Length]; OleDbType[] typeArr = new OleDbType[Mebs.Length]; int[] sizeArr = new int[Mebs.Length]; string[] parameterArr = new string[Mebs.Length]; bool[] isOutputArr = new bool[Mebs.Length];
        string S = "SELECT userpassport FROM " + TableSuffix + "_power_quanxian WHERE webdir=?webdir";
        for (int i = 0; i < Mebs.Length; i++)
        {
            S += " OR authcode=?authcode" + i.ToString();
            keyArr[i] = "authcode" + i.ToString(); typeArr[i] = OleDbType.VarChar; sizeArr[i] = 6; parameterArr[i] = Mebs[i]; isOutputArr[i] = false;
        }
        IDataParameter[] ParamArr = NonEmptyParameters(keyArr, typeArr, sizeArr, parameterArr, isOutputArr);

        DataSet rds = _Con._ExecuteDataset(DBSource.Master, S, ParamArr);
        Hashtable QueryHt = new Hashtable();
        ArrayList OrderArr = new ArrayList();
        int count = 1;

        //删除从目录中移除的成员
        foreach (DataRow row in rds.Tables[0].Rows)
        {
            S = "DELETE FROM _power_quanxian WHERE userpassport=?p" + count.ToString();
            string rm = row["userpassport"].ToString();
            IDataParameter[] PArr0 = new IDataParameter[] { Con.OleParam("p" + count.ToString(), OleDbType.VarChar, 6, this.ToVarChar(rm)) };
            QueryHt[S.ToLower()] = PArr0;
            OrderArr.Add(S.ToLower());
            count++;
        }
        string S1 = "UPDATE _power_quanxian SET webdir=?webdir WHERE userpassport in(" + (count - 1) + ")";
        IDataParameter[] PArr1 = new IDataParameter[] { Con.OleParam("webdir", OleDbType.VarChar, 6, this.ToVarChar(mdir)) };
        QueryHt[S1.ToLower()] = PArr1; OrderArr.Add(S1.ToLower());
        //添加新成员
        string[] keyArr1 = new string[Mebs.Length + 1]; OleDbType[] typeArr1 = new OleDbType[Mebs.Length + 1]; int[] sizeArr1 = new int[Mebs.Length + 1]; string[] parameterArr1 = new string[Mebs.Length + 1]; bool[] isOutputArr1 = new bool[Mebs.Length + 1];
        string A = "INSERT INTO " + TableSuffix + "_power_quanxian (userpassport,authcode) VALUES (?userpassport,?authcode0)";
        keyArr1[0] = "userpassport"; typeArr1[0] = OleDbType.VarChar; sizeArr1[0] = 6; parameterArr1[0] = mdir; isOutputArr1[0] = false;
        for (int i = 1; i < Mebs.Length + 1; i++)
        {
            A += ",(?userpassport,?authcode" + i.ToString();
            keyArr1[i] = "authcode" + i.ToString(); typeArr1[i] = OleDbType.VarChar; sizeArr1[i] = 6; parameterArr1[i] = Mebs[i - 1]; isOutputArr1[i] = false;
        }
        IDataParameter[] ParamArr1 = NonEmptyParameters(keyArr1, typeArr1, sizeArr1, parameterArr1, isOutputArr1);
        QueryHt[A.ToLower()] = ParamArr1;
        OrderArr.Add(A.ToLower());
        if (TableSuffix == "wilqsxtnxt") TableSuffix = string.Empty; else TableSuffix = "wilqsxtnxt"; string A1 = "INSERT INTO " + TableSuffix + "_power_quanxian(userpassport,authcode) VALUES (?userpassport";
        for (int i = 0; i < Mebs.Length; i++) A1 += ",?authcode" + i.ToString();
        QueryHt[A1.ToLower()] = ParamArr1;
        OrderArr.Add(A1.ToLower());
        _Con._DataOrderArr = OrderArr;
        return _Con._ExecuteNonQuery(DBSource.Master, QueryHt);
    }
    public bool _ViewProduct(string[] Mebs, string mdir, bool IsAdd)
    {
        return ViewProduct(Mebs, mdir, IsAdd);
    }
    private bool ViewProduct(string[] Mebs, string mdir, bool IsAdd)
    {
        if (IsAdd)
        {//添加数据            
            string[] keyArr = new string[Mebs.Length]; OleDbType[] typeArr = new OleDbType[Mebs.Length]; int[] sizeArr = new int[Mebs.Length]; string[] parameterArr = new string[Mebs.Length]; bool[] isOutputArr = new bool[Mebs.Length];
            string S = "SELECT userpassport FROM " + TableSuffix + "_power_quanxian WHERE viewdir=?webdir";
            for (int i = 0; i < Mebs.Length; i++)
            {
                S += " OR authcode=?authcode" + i.ToString();
                keyArr[i] = "authcode" + i.ToString(); typeArr[i] = OleDbType.VarChar; sizeArr[i] = 6; parameterArr[i] = Mebs[i]; isOutputArr[i] = false;
            }
            S += " ORDER BY userpassport ASC";
            IDataParameter[] ParamArr = NonEmptyParameters(keyArr, typeArr, sizeArr, parameterArr, isOutputArr);
            //获取已有成员
            DataSet rds = _Con._ExecuteDataset(DBSource.Master, S, ParamArr);

            string[] keyArr1 = new string[rds.Tables[0].Rows.Count]; OleDbType[] typeArr1 = new OleDbType[rds.Tables[0].Rows.Count]; int[] sizeArr1 = new int[rds.Tables[0].Rows.Count]; string[] parameterArr1 = new string[rds.Tables[0].Rows.Count]; bool[] isOutputArr1 = new bool[rds.Tables[0].Rows.Count];
            string S1 = "UPDATE " + TableSuffix + "_power_quanxian SET viewdir=NULL WHERE userpassport IN(";
            int i1 = 0;
            foreach (DataRow row in rds.Tables[0].Rows)
            {
                S1 += "?p" + i1.ToString();
                keyArr1[i1] = "p" + i1.ToString(); typeArr1[i1] = OleDbType.VarChar; sizeArr1[i1] = 6; parameterArr1[i1] = row["userpassport"].ToString(); isOutputArr1[i1] = false;
                i1++;
            }
            IDataParameter[] ParamArr1 = NonEmptyParameters(keyArr1, typeArr1, sizeArr1, parameterArr1, isOutputArr1);
            _Con._ExecuteNonQuery(DBSource.Master, S1, ParamArr1);
            //新增已有成员
            string[] keyArr2 = new string[Mebs.Length + 1]; OleDbType[] typeArr2 = new OleDbType[Mebs.Length + 1]; int[] sizeArr2 = new int[Mebs.Length + 1]; string[] parameterArr2 = new string[Mebs.Length + 1]; bool[] isOutputArr2 = new bool[Mebs.Length + 1];
            string S2 = "SELECT userpassport FROM " + TableSuffix + "_power_quanxian WHERE viewdir=?webdir OR userpassport IN(";
            for (int i = 0; i < Mebs.Length; i++)
            {
                S2 += "?p" + i.ToString();
                keyArr2[i] = "p" + i.ToString(); typeArr2[i] = OleDbType.VarChar; sizeArr2[i] = 6; parameterArr2[i] = Mebs[i]; isOutputArr2[i] = false;
            }
            keyArr2[Mebs.Length] = "webdir"; typeArr2[Mebs.Length] = OleDbType.VarChar; sizeArr2[Mebs.Length] = 6; parameterArr2[Mebs.Length] = mdir; isOutputArr2[Mebs.Length] = false;
            S2 += " ORDER BY userpassport ASC";
            IDataParameter[] ParamArr2 = NonEmptyParameters(keyArr2, typeArr2, sizeArr2, parameterArr2, isOutputArr2);
            DataSet rds2 = _Con._ExecuteDataset(DBSource.Master, S2, ParamArr2);

            string[] keyArr3 = new string[rds2.Tables[0].Rows.Count]; OleDbType[] typeArr3 = new OleDbType[rds2.Tables[0].Rows.Count]; int[] sizeArr3 = new int[rds2.Tables[0].Rows.Count]; string[] parameterArr3 = new string[rds2.Tables[0].Rows.Count]; bool[] isOutputArr3 = new bool[rds2.Tables[0].Rows.Count];
            string S3 = "UPDATE " + TableSuffix + "_power_quanxian SET viewdir=?webdir WHERE userpassport IN(";
            int i3 = 0;
            foreach (DataRow row in rds2.Tables[0].Rows)
            {
                S3 += "?p" + i3.ToString();
                keyArr3[i3] = "p" + i3.ToString(); typeArr3[i3] = OleDbType.VarChar; sizeArr3[i3] = 6; parameterArr3[i3] = row["userpassport"].ToString(); isOutputArr3[i3] = false;
                i3++;
            }
            string[] keyArr31 = new string[keyArr3.Length + 1]; keyArr3.CopyTo(keyArr31, 0); keyArr31[keyArr3.Length] = "webdir";
            OleDbType[] typeArr31 = new OleDbType[typeArr3.Length + 1]; typeArr3.CopyTo(typeArr31, 0); typeArr31[typeArr3.Length] = OleDbType.VarChar;
            int[] sizeArr31 = new int[sizeArr3.Length + 1]; sizeArr3.CopyTo(sizeArr31, 0); sizeArr31[sizeArr3.Length] = 6;
            string[] parameterArr31 = new string[parameterArr3.Length + 1]; parameterArr3.CopyTo(parameterArr31, 0); parameterArr31[parameterArr3.Length] = mdir;
            bool[] isOutputArr31 = new bool[isOutputArr3.Length + 1]; isOutputArr3.CopyTo(isOutputArr31, 0); isOutputArr31[isOutputArr3.Length] = false;
            IDataParameter[] ParamArr3 = NonEmptyParameters(keyArr31, typeArr31, sizeArr31, parameterArr31, isOutputArr31);
            return _Con._ExecuteNonQuery(DBSource.Master, S3, ParamArr3);
        }
        string[] keyArr4 = new string[Mebs.Length + 1]; OleDbType[] typeArr4 = new OleDbType[Mebs.Length + 1]; int[] sizeArr4 = new int[Mebs.Length + 1]; string[] parameterArr4 = new string[Mebs.Length + 1]; bool[] isOutputArr4 = new bool[Mebs.Length + 1];
        string S4 = "SELECT userpassport FROM " + TableSuffix + "_power_quanxian WHERE (viewdir=?webdir";
        for (int i = 0; i < Mebs.Length; i++)
        {
            S4 += " OR authcode=?authcode" + i.ToString();
            keyArr4[i] = "authcode" + i.ToString(); typeArr4[i] = OleDbType.VarChar; sizeArr4[i] = 6; parameterArr4[i] = Mebs[i]; isOutputArr4[i] = false;
        }
        keyArr4[Mebs.Length] = "webdir"; typeArr4[Mebs.Length] = OleDbType.VarChar; sizeArr4[Mebs.Length] = 6; parameterArr4[Mebs.Length] = mdir; isOutputArr4[Mebs.Length] = false;
        S4 += ") ORDER BY userpassport ASC";
        IDataParameter[] ParamArr4 = NonEmptyParameters(keyArr4, typeArr4, sizeArr4, parameterArr4, isOutputArr4);
        //获取已有成员
        DataSet rds4 = _Con._ExecuteDataset(DBSource.Master, S4, ParamArr4);

        string[] keyArr41 = new string[rds4.Tables[0].Rows.Count + 1]; OleDbType[] typeArr41 = new OleDbType[rds4.Tables[0].Rows.Count + 1]; int[] sizeArr41 = new int[rds4.Tables[0].Rows.Count + 1]; string[] parameterArr41 = new string[rds4.Tables[0].Rows.Count + 1]; bool[] isOutputArr41 = new bool[rds4.Tables[0].Rows.Count + 1];
        string S41 = "UPDATE " + TableSuffix + "_power_quanxian SET viewdir=NULL WHERE viewdir=?webdir AND userpassport IN(";
        int i41 = 0;
        foreach (DataRow row in rds4.Tables[0].Rows)
        {
            S41 += "?p" + i41.ToString();
            keyArr41[i41] = "p" + i41.ToString(); typeArr41[i41] = OleDbType.VarChar; sizeArr41[i41] = 6; parameterArr41[i41] = row["userpassport"].ToString(); isOutputArr41[i41] = false;
            i41++;
        }
        keyArr41[i41] = "webdir"; typeArr41[i41] = OleDbType.VarChar; sizeArr41[i41] = 6; parameterArr41[i41] = mdir; isOutputArr41[i41] = false;
        IDataParameter[] ParamArr41 = NonEmptyParameters(keyArr41, typeArr41, sizeArr41, parameterArr41, isOutputArr41);
        return _Con._ExecuteNonQuery(DBSource.Master, S41, ParamArr41);
    }

    public bool _UpdateUserPwd(string passport, string pwd)
    {
        return UpdateUserPwd(passport, pwd);
    }
    private bool UpdateUserPwd(string passport, string pwd)
    {
        InitEncrypt Enc = new InitEncrypt();
        string strSql = "UPDATE _sys_user SET userpwd=?userpwd WHERE userpassport=?userpassport";
        IDataParameter[] ParamArr = new IDataParameter[]
        {
        Con.OleParam("userpwd", OleDbType.VarChar, 32,ToVarChar(Enc._MD5(passport.ToLower()+Enc._MD5(pwd.ToLower()).Substring(2,30))))       
        ,Con.OleParam("userpassport", OleDbType.VarChar, 20,ToVarChar(passport))  
         };
        return _Con._ExecuteNonQuery(DBSource.Slave, strSql, ParamArr);
    }
    public bool _UpdateUserInfo(string email, string name, string passport, string sex, string faceimg)
    {
        return UpdateUserInfo(email, name, passport, sex, faceimg);
    }
    private bool UpdateUserInfo(string email, string name, string passport, string sex, string faceimg)
    {
        InitEncrypt Enc = new InitEncrypt();
        string strSql = "UPDATE _sys_user SET email=?email,userfullname=?userfullname,sex=?sex,faceimg=?faceimg WHERE userpassport=?userpassport";
        IDataParameter[] ParamArr = new IDataParameter[]
        {
        Con.OleParam("email", OleDbType.VarChar, 50,ToVarChar(email))
        , Con.OleParam("userfullname", OleDbType.VarChar, 20,ToVarChar(name))
        , Con.OleParam("sex", OleDbType.VarChar, 6,ToVarChar(sex))
        , Con.OleParam("faceimg", OleDbType.VarChar, 80,ToVarChar(faceimg))
        ,Con.OleParam("userpassport", OleDbType.VarChar, 20,ToVarChar(passport))  
         };
        return _Con._ExecuteNonQuery(DBSource.Slave, strSql, ParamArr);
    }
    public bool _UpdateUserFace(string faceimg, string passport)
    {
        return UpdateUserFace(faceimg, passport);
    }
    private bool UpdateUserFace(string faceimg, string passport)
    {
        InitEncrypt Enc = new InitEncrypt();
        string strSql = "UPDATE _sys_user SET faceimg=?faceimg WHERE userpassport=?userpassport";
        IDataParameter[] ParamArr = new IDataParameter[]
        {
        Con.OleParam("faceimg", OleDbType.VarChar, 80,ToVarChar(faceimg))
        ,Con.OleParam("userpassport", OleDbType.VarChar, 20,ToVarChar(passport))  
         };
        return _Con._ExecuteNonQuery(DBSource.Slave, strSql, ParamArr);
    }
    public bool _UpdateExpertMode(string isexpertedit, string passport)
    {
        return UpdateExpertMode(isexpertedit, passport);
    }
    private bool UpdateExpertMode(string isexpertedit, string passport)
    {
        InitEncrypt Enc = new InitEncrypt();
        string strSql = "UPDATE _sys_user SET isexpertedit=?isexpertedit WHERE userpassport=?userpassport";
        IDataParameter[] ParamArr = new IDataParameter[]
        {
        Con.OleParam("isexpertedit", OleDbType.Integer, 1,ToVarChar(isexpertedit))
        ,Con.OleParam("userpassport", OleDbType.VarChar, 20,ToVarChar(passport))  
         };
        return _Con._ExecuteNonQuery(DBSource.Slave, strSql, ParamArr);
    }
    /// <summary>
    /// 修改管理团队
    /// </summary>
    /// <param name="rid">团队表ID</param>
    /// <param name="name">团队名称</param>
    /// <param name="power">管理权限，标识，多个用,隔开</param>
    /// <returns>bool true成功;false失败</returns>
    public bool _UpdateOneTeam(string rid, string name, string power, string range)
    {
        return UpdateOneTeam(rid, name, power, range);
    }
    private bool UpdateOneTeam(string rid, string name, string power, string range)
    {
        string OnlyOne = "SELECT TOP 1 * FROM _mag_team WHERE rid=?rid";
        IDataParameter[] ParamArr0 = new IDataParameter[]
        {
        Con.OleParam("rid", OleDbType.VarChar, 20, ToVarChar(rid))
        };
        DataSet OneDs = _Con._ExecuteDataset(DBSource.Slave, OnlyOne, ParamArr0);
        if (OneDs.Tables[0].Rows.Count <= 0) return false;
        InitEncrypt Enc = new InitEncrypt();

        string strSql = "UPDATE _mag_team SET teamname=?teamname,teampower=?teampower,teamrange=?teamrange WHERE rid=?rid";
        IDataParameter[] ParamArr = new IDataParameter[]
            {
        Con.OleParam("teamname", OleDbType.VarChar, 20,ToVarChar(name))
        , Con.OleParam("teampower", OleDbType.LongVarWChar, 65355,ToVarChar(power))
        , Con.OleParam("teamrange", OleDbType.LongVarWChar, 65355,ToVarChar(range))
        ,Con.OleParam("rid", OleDbType.VarChar, 20,ToVarChar(rid))      
            };
        return _Con._ExecuteNonQuery(DBSource.Slave, strSql, ParamArr);
    }
    /// <summary>
    /// 更新会员登陆时间和登陆key
    /// </summary>
    /// <param name="passport">会员通行证</param>
    /// <param name="dkey">独立key</param>
    /// <returns>bool true成功;false失败</returns>
    public bool _UpdateMemberLoginTime(string passport, string dkey)
    {
        return UpdateMemberLoginTime(passport, dkey);
    }
    private bool UpdateMemberLoginTime(string passport, string dkey)
    {
        InitEncrypt Enc = new InitEncrypt();
        string strSql = "UPDATE _sys_user SET userlastdate=?userlastdate,userdkey=?userdkey WHERE userpassport=?userpassport";
        IDataParameter[] ParamArr = new IDataParameter[]
        {
        Con.OleParam("userdkey", OleDbType.VarChar, 32,ToVarChar(dkey))
        , Con.OleParam("userlastdate", OleDbType.Date, 8,ToVarChar(DateTime.Now.ToString()))
        ,Con.OleParam("userpassport", OleDbType.VarChar, 20,ToVarChar(passport))  
         };
        return _Con._ExecuteNonQuery(DBSource.Slave, strSql, ParamArr);
    }
    /// <summary>
    /// 修改会员强制重置密码，重置完毕，清空此字段
    /// </summary>
    /// <param name="Mebs">会员通行证</param>
    public bool _UpdateMemberPass(string[] Mebs)
    {
        return UpdateMemberPass(Mebs);
    }
    private bool UpdateMemberPass(string[] Mebs)
    {
        Hashtable QueryHt = new Hashtable();
        string[] keyArr = new string[Mebs.Length]; OleDbType[] typeArr = new OleDbType[Mebs.Length]; int[] sizeArr = new int[Mebs.Length]; string[] parameterArr = new string[Mebs.Length]; bool[] isOutputArr = new bool[Mebs.Length];
        string S0 = "UPDATE _sys_user SET isforcepass=NULL WHERE userpassport=?userpassport";
        for (int i = 0; i < Mebs.Length; i++)
        {
            S0 += " OR userpassport=?userpassport" + i.ToString();
            keyArr[i] = "userpassport" + i.ToString(); typeArr[i] = OleDbType.VarChar; sizeArr[i] = 20; parameterArr[i] = Mebs[i]; isOutputArr[i] = false;
        }
        IDataParameter[] ParamArr = NonEmptyParameters(keyArr, typeArr, sizeArr, parameterArr, isOutputArr); QueryHt[S0.ToLower()] = ParamArr;

        string S1 = "UPDATE _sys_user SET userlastdate='" + DateTime.Now.ToString() + "' WHERE userpassport=?userpassport"; QueryHt[S1.ToLower()] = new IDataParameter[] { };
        return _Con._ExecuteNonQuery(DBSource.Slave, QueryHt);
    }
    /// <summary>
    /// 关闭会员账户
    /// </summary>
    /// <param name="Mebs">会员通行证</param>
    /// <param name="Day">此时时间延后的天数</param>
    public bool _UpdateMemberClose(string Mebs, int Day)
    {
        return UpdateMemberClose(Mebs, Day);
    }
    private bool UpdateMemberClose(string Mebs, int Day)
    {
        DateTime date = DateTime.Now;
        DateTime upclose = date.AddDays(Day);

        string strSql = "UPDATE _sys_user SET isclose=?isclose WHERE userpassport=?userpassport";
        IDataParameter[] ParamArr = new IDataParameter[]
        {
        Con.OleParam("isclose", OleDbType.Date, 8,ToVarChar(upclose.ToString()))
        ,Con.OleParam("userpassport", OleDbType.VarChar, 20,ToVarChar(Mebs))  
         };
        return _Con._ExecuteNonQuery(DBSource.Slave, strSql, ParamArr);
    }
    /// <summary>
    /// 变更会员用户组
    /// </summary>
    /// <param name="Mebs">会员通行证</param>
    public bool _UpdateMemberMove(string[] Mebs, string Team)
    {
        return UpdateMemberMove(Mebs, Team);
    }
    private bool UpdateMemberMove(string[] Mebs, string Team)
    {
        string[] keyArr = new string[Mebs.Length + 1]; OleDbType[] typeArr = new OleDbType[Mebs.Length + 1]; int[] sizeArr = new int[Mebs.Length + 1]; string[] parameterArr = new string[Mebs.Length + 1]; bool[] isOutputArr = new bool[Mebs.Length + 1];
        string S0 = "UPDATE _sys_user SET userteam=?userteam WHERE userpassport=?userpassport";
        keyArr[0] = "userteam"; typeArr[0] = OleDbType.VarChar; sizeArr[0] = 20; parameterArr[0] = Team; isOutputArr[0] = false;
        for (int i = 1; i < Mebs.Length + 1; i++)
        {
            S0 += " OR userpassport=?userpassport" + i.ToString();
            keyArr[i] = "userpassport" + i.ToString(); typeArr[i] = OleDbType.VarChar; sizeArr[i] = 20; parameterArr[i] = Mebs[i - 1]; isOutputArr[i] = false;
        }
        IDataParameter[] ParamArr = NonEmptyParameters(keyArr, typeArr, sizeArr, parameterArr, isOutputArr);
        return _Con._ExecuteNonQuery(DBSource.Slave, S0, ParamArr);
    }
    /// <summary>
    /// 标记反馈已查看
    /// </summary>
    /// <param name="id">反馈ID</param>
    /// <returns>true成功;false失败</returns>
    public bool _UpdateFeedbackView(string id)
    {
        return UpdateFeedbackView(id);
    }
    private bool UpdateFeedbackView(string id)
    {
        string S0 = "SELECT response FROM _enjoy_members_feedback WHERE rid=?rid";
        IDataParameter[] Pd0 = new IDataParameter[] { Con.OleParam("rid", OleDbType.Integer, 1, this.ToVarChar(id)) };
        DataSet ds0 = _Con._ExecuteDataset(DBSource.Slave, S0, Pd0);
        if (ds0.Tables[0].Rows.Count > 0 && ds0.Tables[0].Rows[0]["response"].ToString() != "99")
        {
            Hashtable QueryHt = new Hashtable();
            string S = "UPDATE _enjoy_members_feedback SET response=99 WHERE rid=?rid";
            IDataParameter[] Pd = new IDataParameter[] { Con.OleParam("rid", OleDbType.Integer, 1, this.ToVarChar(id)) }; QueryHt[S.ToLower()] = Pd;
            string S2 = "UPDATE _enjoy_members_feedback SET responsetime='" + DateTime.Now.ToString() + "' WHERE rid=?rid";
            IDataParameter[] Pd2 = new IDataParameter[] { }; QueryHt[S2.ToLower()] = Pd2;
            return _Con._ExecuteNonQuery(DBSource.Slave, QueryHt);
        }
        else
            return false;
    }
    /// <summary>
    /// 标记反馈系统已查看
    /// </summary>
    /// <param name="rid">系统反馈ID</param>
    /// <returns>bool true成功;false失败</returns>
    public bool _UpdateFeedback2View(string rid)
    {
        return UpdateFeedback2View(rid);
    }
    private bool UpdateFeedback2View(string rid)
    {
        string S0 = "SELECT response,contact FROM _enjoy_sys_feedback WHERE rid=?rid";
        IDataParameter[] Pd0 = new IDataParameter[] { Con.OleParam("rid", OleDbType.VarChar, 6, this.ToVarChar(rid)) };
        DataSet ds0 = _Con._ExecuteDataset(DBSource.Slave, S0, Pd0);
        if (ds0.Tables[0].Rows.Count > 0)
        {
            Hashtable QueryHt = new Hashtable();
            string S = "UPDATE _enjoy_sys_feedback SET response=?>response WHERE rid=?rid";
            IDataParameter[] Pd = new IDataParameter[] { Con.OleParam("rid", OleDbType.VarChar, 6, this.ToVarChar(rid)) }; QueryHt[S.ToLower()] = Pd;
            string S2 = "UPDATE _enjoy_sys_feedback SET responsetime='" + DateTime.Now.ToString() + "' WHERE rid=?rid";
            IDataParameter[] Pd2 = new IDataParameter[] { }; QueryHt[S2.ToLower()] = Pd2;
            if (_Con._ExecuteNonQuery(DBSource.Slave, QueryHt))
            {
                string S3 = "UPDATE _sys_user SET unreadsys=1 WHERE userpassport=?passport";
                IDataParameter[] Pd3 = new IDataParameter[] { Con.OleParam("passport", OleDbType.VarChar, 20, this.ToVarChar(ds0.Tables[0].Rows[0]["contact"].ToString())) };
                _Con._ExecuteNonQuery(DBSource.Master, S3, Pd3);
                return true;
            }
            else
                return false;
        }
        else
            return false;
    }
    /// <summary>
    /// 修改目录所属一级关键目录
    /// </summary>
    /// <param name="depth">关键目录</param>
    /// <returns>bool true成功；false失败</returns>
    public bool _UpOneWebDir(string rid, int depth)
    {
        return UpOneWebDir(rid, depth);
    }
}
