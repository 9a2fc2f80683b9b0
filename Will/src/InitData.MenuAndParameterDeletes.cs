/*
 * Deletes menu nodes and product models and records voice codes, all through the shared _Con
 * helper and its Power and User sources. Each delete first confirms the item exists with a query.
 * It then stores named commands and their parameters in a Hashtable and runs them as one batch.
 * The menu delete also sets _DataOrderArr before the batch runs. InsertVoiceCode writes NULL into
 * the SQL text for empty values and relies on NonEmptyParameters keeping the remaining values in
 * order, so placeholders and parameters correspond. Small helpers trim or quote values, and
 * GetMacAddress reads a MAC address through WMI.
 */
using System;
using System.IO;
using System.Data;
using System.Web;
using System.Collections;
using System.Data.OleDb;
using Will;
using System.Management;
using SFF = System.Data.SqlDbType;
using OLE = System.Data.OleDb.OleDbType;
using log = System.IO.TextWriter;
public partial class InitData : InitMethod
{
    private Boolean InsertVoiceCode(String[] values)
    {
        // Five parallel arrays with one slot per value, indexed by column position.
        String[] paramnames = new String[values.Length];
        OleDbType[] paramtype = new OleDbType[values.Length];
        Int32[] paramleng = new Int32[values.Length];
        String[] paramvalue = new String[values.Length];
        Boolean[] paraminout = new Boolean[values.Length];

        String sql = "Insert into [MWeb_Voice] ([vccode],[vctime],[vcip],[vcmachine]) values (";
        Int32 c = 0;
        for (int i = 0; i < values.Length; i++)
        {
            sql += (i > 0 ? "," : "") + (this._Init._IsEmpty(values[i]) ? "NULL" : "@p" + i.ToString());
            paramnames[i] = "@p" + i.ToString();
            paramtype[i] = OleDbType.VarChar;
            // Every value is bound as VarChar with its own length, whatever the column.
            paramleng[i] = (values[i] ?? String.Empty).Length;
            paramvalue[i] = values[i];
            paraminout[i] = false;
        }
        // NonEmptyParameters drops entries whose value is empty, so those entries are written into sql as NULL
        // instead of a placeholder.
        IDataParameter[] param = this.NonEmptyParameters(paramnames, paramtype, paramleng, paramvalue, paraminout);
        sql += ");";
        // Runs through _ExecuteDataset so that any rows the statement yields can be read; c counts
        // them.
        DataSet voiceRows = this._Con._ExecuteDataset(DBSource.User, sql, param);
        foreach (DataRow d1 in voiceRows.Tables[0].Rows)
        {
            c++;
        }
        // Refills the same arrays with identical content, so param2 matches param.
        string sql2 = "Insert into [MWeb_Voice_last] ([vccode],[vctime],[vcip],[vcmachine]) values (";
        for (int i = 0; i < values.Length; i++)
        {
            sql2 += (i > 0 ? "," : "") + (this._Init._IsEmpty(values[i]) ? "NULL" : "@p" + i.ToString());
            paramnames[i] = "@p" + i.ToString();
            paramtype[i] = OleDbType.VarChar;
            paramleng[i] = (values[i] ?? String.Empty).Length;
            paramvalue[i] = values[i];
            paraminout[i] = false;
        }
        IDataParameter[] param2 = this.NonEmptyParameters(paramnames, paramtype, paramleng, paramvalue, paraminout);
        // The method's return value depends only on this second insert.
        Boolean inserted = this._Con._ExecuteNonQuery(DBSource.User, sql2, param2);
        if (inserted == true)
        {
            if (voiceRows.Tables[0].Rows.Count > 0)
            {
                // The first insert's row count becomes vcid here, and vccode comes from the first
                // returned row rather than from values.
                String s1 = "Insert into [MWeb_Voice_All] ([vcid],[vccode]) values (" + c + ",@p0)";
                IDataParameter[] param22 = new IDataParameter[]{
                Con.OleParam("@p0", OleDbType.VarChar, 20, TrimValue(voiceRows.Tables[0].Rows[0]["vccode"].ToString())) 
            };
                // The outcome of this insert does not change what the method returns.
                Boolean deleted = this._Con._ExecuteNonQuery(DBSource.Power, s1, param22);
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Public entry that hands the menu key to the private delete.
    /// </summary>
    public Boolean _DeleteOneWebDir(String rid)
    {
        //rid主键
        return this.DeleteOneWebDir(rid);
    }
    /// <summary>
    /// Deletes a menu node only after two checks pass: rid must match a node in the MwebType tree,
    /// and del_MWeb_MenuPage must return a row. It then runs the subtree delete followed by
    /// p_DirDel.
    /// </summary>
    private Boolean DeleteOneWebDir(String rid)
    {
        //删除指定的菜单
        Hashtable ht_f = new Hashtable();
        ArrayList DCom = new ArrayList();
        Hashtable hsttree = Tree._GetTree(TreeType.MwebType);
        Boolean have = false;
        // Compares RIDs case-insensitively. An unknown rid returns false before any database call,
        // and a null rid throws here once the tree has entries.
        foreach (String key in hsttree.Keys)
        {
            Tree.TreeStruct tt = (Tree.TreeStruct)hsttree[key];
            if (tt.RID.ToLower() == rid.ToLower())
            {
                have = true;
                break;
            }
        }
        if (have == false) { return false; }//系统不存在此节点，直接返回

        string PMID = "del_MWeb_MenuPage";
        IDataParameter[] para_Order1 = new IDataParameter[]{
           Con.OleParam("@pre_RID",OleDbType.VarChar,6,TrimValue(rid)) 
        };
        // The key is trimmed and bound as VarChar of length 6.
        DataSet ds = this._Con._ExecuteDataset(DBSource.Power, PMID, para_Order1);
        // A DataSet with no tables and a first table with no rows both count as not found.
        if (ds.Tables.Count == 0) { return false; }
        if (ds.Tables[0].Rows.Count == 0) { return false; }//不存在此节点
        string PMID2 = "del_MWeb_MenuPage_DownTree";
        IDataParameter[] para2 = new IDataParameter[]{
           Con.OleParam("@pre_RID",OleDbType.VarChar,6,TrimValue(rid)) 
        };
        // A Hashtable keeps no order, so DCom records that the subtree delete comes before
        // p_DirDel. It is assigned to _DataOrderArr before the batch call.
        ht_f[PMID2] = para2; DCom.Add(PMID2);
        string PMID1 = "p_DirDel";
        IDataParameter[] para_DelMenu = new IDataParameter[]{
           Con.OleParam("@pre_RID",OleDbType.VarChar,6,TrimValue(rid)) 
        };
        ht_f[PMID1] = para_DelMenu; DCom.Add(PMID1);
        this._Con._DataOrderArr = DCom;
        return this._Con._ExecuteNonQuery(DBSource.Power, ht_f);
    }
    /// <summary>
    /// Public entry that hands the model key to the private delete.
    /// </summary>
    public Boolean _DeleteOneProductPara(String Mebs)
    {
        //Mebs主键
        return this.DeleteOneProductPara(Mebs);
    }
    /// <summary>
    /// Deletes a product model's parameters. The TableName from the looked-up row names two more
    /// commands, all three run as one batch, and on success four further statements are chosen by
    /// database type.
    /// </summary>
    private Boolean DeleteOneProductPara(String productClassId)
    {
        //删除指定的型号
        String PMID = "del_MWeb_ProductParameterList";
        IDataParameter[] para_Order1 = new IDataParameter[]{
           Con.OleParam("@PRE_ProductClassID",OleDbType.VarChar,6,TrimValue(productClassId)) 
        };
        DataSet ds = this._Con._ExecuteDataset(DBSource.Power, PMID, para_Order1);
        // Only the first row's TableName is used; with no rows the method returns false.
        if (ds.Tables[0].Rows.Count > 0)
        {
            Hashtable ht_f = new Hashtable();
            string PMID1 = "del_Y_AProductParameterList";
            IDataParameter[] para = new IDataParameter[]{
                Con.OleParam("@PRE_ProductClassID",OleDbType.VarChar,6,TrimValue(productClassId)) 
            }; ht_f[PMID1.ToLower()] = para;
            // For example, TableName "X1" gives the keys "d_yppx1_this" and "t_dypp_x1_this" after
            // ToLower. Both commands are stored with null parameters.
            string PMID2 = "d_ypp" + ds.Tables[0].Rows[0]["TableName"].ToString() + "_This";
            IDataParameter[] para2 = null; ht_f[PMID2.ToLower()] = para2;
            string PMID3 = "t_dypp_" + ds.Tables[0].Rows[0]["TableName"].ToString() + "_This";
            IDataParameter[] para3 = null; ht_f[PMID3.ToLower()] = para3;
            Boolean deleted = this._Con._ExecuteNonQuery(DBSource.Power, ht_f);
            String[] sqlStr = new String[4];
            if (deleted == true)
            {
                // Access, OleDb and OleorAcces share one set of statements and MsSql has another.
                // For any other type, all four entries stay null.
                if (this._Con.UserDBType.ToLower() == EnumDBType.Access.ToString().ToLower() || this._Con.UserDBType.ToLower() == EnumDBType.OleDb.ToString().ToLower() || this._Con.UserDBType.ToLower() == EnumDBType.OleorAcces.ToString().ToLower())
                {
                    sqlStr[0] = Comm._Comm.as___();
                    sqlStr[1] = Comm._Comm._as___();
                    sqlStr[2] = Comm._Comm.dip____();
                    sqlStr[3] = Comm._Comm.yyid();
                }
                else if (this._Con.UserDBType.ToLower() == EnumDBType.MsSql.ToString().ToLower())
                {
                    sqlStr[0] = Comm._Comm.as___();
                    sqlStr[1] = Comm._Comm._as___();
                    sqlStr[2] = Comm._Comm.Tim___();
                    sqlStr[3] = Comm._Comm.BLOcb();
                }
                // The result of these statements is discarded; only the batch delete decides the
                // return value.
                this._Con._ExecuteNonQuery(DBSource.Power, sqlStr);
            }
            return deleted;
        }
        return false;
    }
    private IDataParameter[] NonEmptyParameters(String[] paramNames,
                                OleDbType[] paramTypes,
                                Int32[] paramLengths,
                                String[] paramValues,
                                Boolean[] paramInouts)
    {
        Int32 j = 0; Int32 c = 0;
        ArrayList d = new ArrayList();
        foreach (String f in paramValues)
        {
            if (this._Init._IsEmpty(f) == false)
            {
                j++;
            }
            else
            {
                d.Add(c);
            }
            c++;
        }
        IDataParameter[] ys = new IDataParameter[j];
        j = 0; c = 0;
        foreach (String f in paramValues)
        {

            if (this._Init._IsEmpty(f) == false)
            {
                // An inout flag selects QuoteValue, which wraps the trimmed value in single quotes.
                // Otherwise TrimValue only trims it.
                if (paramInouts[c] == true)
                {
                    ys[j] = Con.OleParam(paramNames[c], paramTypes[c], paramLengths[c], this.QuoteValue(paramValues[c]));
                }
                else
                {
                    ys[j] = Con.OleParam(paramNames[c], paramTypes[c], paramLengths[c], this.TrimValue(paramValues[c]));
                }
                j++;
            }
            c++;
        }
        return ys;
    }
    /// <summary>
    /// Trims surrounding whitespace; a null Value throws.
    /// </summary>
    private String TrimValue(String Value)
    {
        return Value.Trim();
    }
    /// <summary>
    /// Always quotes by the Access rules.
    /// </summary>
    private String QuoteValue(String Value)
    {
        return this.QuoteValueFor(Value, EnumDBType.Access.ToString());
    }
    /// <summary>
    /// Empty input returns String.Empty. A type of "access" or "oleandacc", in any case, returns
    /// the trimmed value in single quotes, so "  ab " gives "'ab'". Any other type returns null.
    /// </summary>
    private String QuoteValueFor(String Value, String type)
    {
        if (this._Init._IsEmpty(Value) == true) { return String.Empty; }
        Value = Value.Trim();
        switch (type.ToLower())
        {
            case "access":
                return "'" + Value + "'";
            case "oleandacc": 
                return "'" + Value + "'";
            default: return null;//不合法
        }
    }
    /// <summary>
    /// Reads MacAddress from the first adapter WMI returns and returns null when there are none.
    /// Any exception, including ToString on a null property value, yields String.Empty.
    /// </summary>
    private String GetMacAddress()
    {
        try
        {
            ManagementClass cd = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection adapters = cd.GetInstances();
            String macAddress = null;
            foreach (ManagementObject mo in adapters)
            {
                macAddress = mo.Properties["MacAddress"].Value.ToString();
                break;
            }
            return macAddress;
        }
        catch
        {
            return String.Empty;
        }
    }
}
