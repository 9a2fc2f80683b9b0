/*
 * Builds and runs the multi-table inserts for a new article or product record, plus a pass-through
 * for the first setup step. Each insert method collects parameter arrays in a Hashtable keyed by a
 * lower-cased table name, usually with its column list attached. It records the same keys in an
 * ArrayList in the order they were added, hands that list to _Con._DataOrderArr, and then passes
 * the Hashtable to _Con._ExecuteNonQuery, whose bool it returns. Both insert methods build their
 * table names from the shared TableSuffix field. Both also read c_tree to decide how each
 * comma-separated tag is written to c_product_pathwaytable.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Security.Principal;
using Will;

public partial class InitData : Will.InitMethod
{
    /// <summary>
    /// 插入信息
    /// </summary>
    /// <param name="title"></param>
    /// <param name="titlecolor"></param>
    /// <param name="tag"></param>
    /// <param name="detail"></param>
    /// <param name="depiction"></param>
    /// <param name="dir"></param>
    /// <param name="mainimage"></param>
    /// <param name="mainimagealt"></param>
    /// <param name="isreply"></param>
    /// <param name="href"></param>
    /// <param name="target"></param>
    /// <param name="creater"></param>
    /// <param name="isaudit"></param>
    /// <param name="createtime"></param>
    /// <param name="Lan"></param>
    /// <param name="trid"></param>
    /// <param name="sortnum"></param>
    /// <param name="ishtml"></param>
    /// <returns></returns>
    private bool InsertOneArticle(string title, string titlecolor, string tag, string detail, string depiction, string dir, 
        string mainimage, string mainimagealt, string isreply, string href, string target, string creater, string isaudit, 
        string createtime, string Lan, string trid, string sortnum, string ishtml)
    {
        // A Lan of "0" flips the table suffix, TableSuffix, between "0" and empty. Every table name below is
        // built from TableSuffix after this step, so the flip has to come first; TableSuffix is not local, so the
        // new value outlives this call.
        if (Lan == "0")
        {
            if (TableSuffix == "0")
                TableSuffix = string.Empty;
            else
                TableSuffix = "0";
        }

        InitEncrypt _e = new InitEncrypt();
        // The new record id is characters 8 to 13 of the MD5 result for the title joined with a
        // date-based random number. Six characters matches the VarChar size of 6 given to col_id
        // here and in the zaiyao row.
        string tmpid = _e._MD5(title + _Init._GetRandomNumFromDate(Will.RandomLength.Five)).Substring(8, 6);
        // A non-empty trid replaces the generated id, so a caller can insert under an id it
        // already knows.
        tmpid = !_Init._IsEmpty(trid) ? trid : tmpid;
        // The Hashtable gives no fixed enumeration order, so dataOrders keeps the keys in the
        // order they were added. It is the only record of the sequence handed to _Con.
        Hashtable tmpHasTable = new Hashtable();
        ArrayList dataOrders = new ArrayList();
        InitEncrypt _i = new InitEncrypt();
        // The key holds the table name and its column list in one string. It is lower-cased
        // wherever it is stored, so the Hashtable key and the dataOrders entry are always the same
        // text.
        string tableName = "c_article" + TableSuffix + "(col_id,col_tname,col_tid,col_titlecolor,col_tag,col_dir,col_allsize,col_allcolor,col_isrecommend,col_id2,col_mainimage,col_viewteam,col_viewstroe,col_viewcount,col_viewfield,col_veiwitemcount,col_veiwreplycount,col_veiwtimescount,col_href,col_target,col_viewday,col_passtext,col_template,col_reltemplate)";
        // Each parameter is bound to the argument named in its last slot, not to the argument
        // whose name matches the column. For example, col_titlecolor receives mainimage, and
        // col_mainimage receives tag.
        IDataParameter[] HasTable1 = new IDataParameter[]{                    
            Will.Con.OleParam("col_id             ", OleDbType.VarChar       ,6  ,TrimValue(tmpid)        ), 
            Will.Con.OleParam("col_tname          ", OleDbType.VarChar       ,120,TrimValue(title)        ), 
            Will.Con.OleParam("col_tid            ", OleDbType.VarChar       ,10 ,TrimValue(titlecolor)   ), 
            Will.Con.OleParam("col_titlecolor     ", OleDbType.VarChar       ,200,TrimValue(mainimage)    ), 
            Will.Con.OleParam("col_tag            ", OleDbType.VarChar       ,50 ,TrimValue(mainimagealt) ), 
            Will.Con.OleParam("col_dir            ", OleDbType.VarChar       ,255,TrimValue(depiction)    ), 
            Will.Con.OleParam("col_allsize        ", OleDbType.Integer       ,1  ,TrimValue("0")          ), 
            Will.Con.OleParam("col_allcolor       ", OleDbType.Integer       ,1  ,TrimValue("0")          ), 
            Will.Con.OleParam("col_isrecommend    ", OleDbType.Integer       ,1  ,TrimValue("0")          ), 
            Will.Con.OleParam("col_id2            ", OleDbType.VarChar       ,6  ,TrimValue(dir)          ), 
            Will.Con.OleParam("col_mainimage      ", OleDbType.VarChar       ,60 ,TrimValue(tag)          ), 
            Will.Con.OleParam("col_viewteam       ", OleDbType.VarChar       ,200,TrimValue(href)         ), 
            Will.Con.OleParam("col_viewstroe      ", OleDbType.VarChar       ,10 ,TrimValue(target)       ), 
            Will.Con.OleParam("col_viewcount      ", OleDbType.Integer       ,1  ,TrimValue(isreply)      ), 
            Will.Con.OleParam("col_viewfield      ", OleDbType.Integer       ,1  ,TrimValue("0")          ), 
            Will.Con.OleParam("col_veiwitemcount  ", OleDbType.Integer       ,1  ,TrimValue(Lan==("0")?"1":isaudit)), 
            Will.Con.OleParam("col_veiwreplycount ", OleDbType.Integer       ,1  ,TrimValue("0")          ), 
            Will.Con.OleParam("col_veiwtimescount ", OleDbType.Integer       ,1  ,TrimValue("0")          ), 
            Will.Con.OleParam("col_href           ", OleDbType.Date          ,8  ,TrimValue(createtime)   ), 
            Will.Con.OleParam("col_target         ", OleDbType.VarChar       ,20 ,TrimValue(creater)      ), 
            Will.Con.OleParam("col_viewday        ", OleDbType.Date          ,8  ,TrimValue(DateTime.Now.ToString())), 
            Will.Con.OleParam("col_passtext       ", OleDbType.VarChar       ,20 ,TrimValue(string.Empty) ), 
            Will.Con.OleParam("col_template       ", OleDbType.Integer       ,1  ,TrimValue(sortnum)      ), 
            Will.Con.OleParam("col_reltemplate    ", OleDbType.Integer       ,1  ,TrimValue(ishtml)       ), 
        };
        // The Hashtable indexer overwrites an existing key rather than throwing, so each distinct
        // key holds one parameter array.
        tmpHasTable[tableName.ToLower()] = HasTable1;
        dataOrders.Add(tableName.ToLower());
        // The extra c_article_dark row, holding dir as its col_id, is only queued when Lan is not
        // "0". Its key has no column list and no TableSuffix.
        if (Lan != "0")
        {
            string tableName1 = "c_article_dark";
            IDataParameter[] HasTable2 = new IDataParameter[] { 
            Will.Con.OleParam("col_id             ", OleDbType.VarChar       ,6  ,TrimValue(dir)        ) };
            tmpHasTable[tableName1.ToLower()] = HasTable2;
            dataOrders.Add(tableName1.ToLower());
        }

        string tablename = "c_article_zaiyao" + TableSuffix + "(col_id,col_tname)";
        // detail goes in as raw bytes in the platform default encoding, with the parameter size
        // set to the exact byte count. An empty detail gives a zero-length value.
        byte[] bytes = Encoding.Default.GetBytes(detail);
        IDataParameter[] HasTable = new IDataParameter[]{
                    Will.Con.OleParam("col_id              ", OleDbType.VarChar       ,6                ,TrimValue(tmpid)                ),
                    Will.Con.OleParam("col_tname           ", OleDbType.Binary        ,bytes.Length     ,bytes                    ), 
                };
        tmpHasTable[tablename.ToLower()] = HasTable;
        dataOrders.Add(tablename.ToLower());

        // c_tree is read under the same TableSuffix as the inserts. The tag lookup and the order
        // numbers therefore come from the matching table set.
        string strSql = "select col_id,col_tid,col_passport,col_webpath,col_lanorder,col_htmlname,col_state,col_order from c_tree" + TableSuffix + "";
        DataSet tds = _Con._ExecuteDataset(DBSource.Txt, strSql);
        // Full-width commas are normalised first, so "a，b" and "a,b" both split into "a" and "b".
        // The tag value already bound to the main row above keeps its original text.
        tag = tag.Replace("，", ",");
        string[] dellist = tag.Split(',');

        // maxorder ends one past the largest col_order in c_tree, or 1 when c_tree has no rows. A
        // col_order that does not parse as an integer, including a null one, makes int.Parse throw
        // before anything is inserted.
        int maxorder = 0;
        foreach (DataRow dr in tds.Tables[0].Rows)
            if (maxorder <= int.Parse(dr["col_order"].ToString()))
                maxorder = int.Parse(dr["col_order"].ToString());
        maxorder++;

        // ig1 counts only the tags that are not found in c_tree. New entries therefore get
        // consecutive order numbers with no gaps left by matched tags.
        int ig1 = 0;
        for (int i = 0; i < dellist.Length; i++)
        {
            // Empty pieces, such as those from "a,,b" or a trailing comma, are skipped, but i
            // still advances. Keys built from i can skip numbers.
            if (!_Init._IsEmpty(dellist[i]))
            {
                bool findTid = false;
                foreach (DataRow dr in tds.Tables[0].Rows)
                {
                    // The match ignores case but uses the piece as split, untrimmed, so " b" does
                    // not equal an id "b".
                    if (dr["col_id"].ToString().ToLower() == dellist[i].ToLower())
                    {
                        findTid = true;
                        break;
                    }
                }
                if (findTid)
                {
                    // For a tag that exists in c_tree, the position i is appended after the column
                    // list. Two tags at different positions therefore never share a key and
                    // overwrite each other.
                    string ptableName = "c_product_pathwaytable" + TableSuffix + "(col_itemid,col_sortid)" + i.ToString();
                    IDataParameter[] HasPTable1 = new IDataParameter[]{                                                      
                        Will.Con.OleParam("col_itemid          " + i.ToString(), OleDbType.VarChar       ,20               ,TrimValue(dellist[i])        ), 
                    };
                    tmpHasTable[ptableName.ToLower()] = HasPTable1;
                    dataOrders.Add(ptableName.ToLower());
                }
                else
                {
                    // For example, if the largest col_order is 7, maxorder is 8. With tags "a,b,c"
                    // where only b is in c_tree, a gets 8 and c gets 9.
                    int ordernum = maxorder + ig1;
                    ig1++;
                    // For an unknown tag, each column name carries the position i, as do the
                    // parameter names below. This keeps both the key and the parameter names
                    // distinct when several unknown tags are queued together.
                    string ptableName = "c_product_pathwaytable" + TableSuffix + "(col_itemid" + i.ToString() + ",col_order" + i.ToString() + ",col_state" + i.ToString() + ",col_viewday" + i.ToString() + ",col_viewstatus" + i.ToString() + ")";
                    IDataParameter[] HasPTable1 = new IDataParameter[]{                                                      
                        Will.Con.OleParam("col_itemid          " + i.ToString(), OleDbType.VarChar       ,20               ,TrimValue(dellist[i])        ), 
                        Will.Con.OleParam("col_order           " + i.ToString(), OleDbType.Integer       ,1                ,TrimValue(ordernum.ToString())        ), 
                        Will.Con.OleParam("col_state           " + i.ToString(), OleDbType.Integer       ,1                ,TrimValue("1")        ), 
                        Will.Con.OleParam("col_viewday         " + i.ToString(), OleDbType.Date          ,8                ,TrimValue(createtime)        ), 
                        Will.Con.OleParam("col_viewstatus      " + i.ToString(), OleDbType.VarChar       ,20               ,TrimValue(creater)        ), 
                    };
                    tmpHasTable[ptableName.ToLower()] = HasPTable1;
                    dataOrders.Add(ptableName.ToLower());
                }
            }
        }
        // The order list must be set on _Con before the execute call, because it is the only way
        // _ExecuteNonQuery gets the insertion sequence. Since it lives on _Con, it stays there
        // after this call.
        _Con._DataOrderArr = dataOrders;
        // The result is whatever _ExecuteNonQuery reports for the whole set of queued inserts.
        return _Con._ExecuteNonQuery(DBSource.Txt, tmpHasTable);
    }

    /// <summary>
    /// 插入产品信息
    /// </summary>
    /// <param name="title"></param>
    /// <param name="tid"></param>
    /// <param name="titlecolor"></param>
    /// <param name="tag"></param>
    /// <param name="detail"></param>
    /// <param name="depiction"></param>
    /// <param name="dir"></param>
    /// <param name="mainimage"></param>
    /// <param name="mainimagealt"></param>
    /// <param name="allimage"></param>
    /// <param name="brand"></param>
    /// <param name="allcolor"></param>
    /// <param name="allsize"></param>
    /// <param name="aprice"></param>
    /// <param name="tprice"></param>
    /// <param name="isreply"></param>
    /// <param name="href"></param>
    /// <param name="target"></param>
    /// <param name="viewteam"></param>
    /// <param name="creater"></param>
    /// <param name="isaudit"></param>
    /// <param name="createtime"></param>
    /// <param name="stroecount"></param>
    /// <param name="Lan"></param>
    /// <param name="trid"></param>
    /// <param name="ParaHas"></param>
    /// <param name="sortnum"></param>
    /// <param name="ishtml"></param>
    /// <returns></returns>
    public bool _InsertOneProduct(string title, string tid, string titlecolor, string tag, string detail, string depiction, 
        string dir, string mainimage, string mainimagealt, string allimage, string brand, string allcolor, string allsize, string aprice, string tprice, string isreply, string href, string target, string viewteam,
        string creater, string isaudit, string createtime, string stroecount, string Lan, string trid, Hashtable ParaHas, string sortnum, string ishtml)
    {
        // A Lan of "0" flips the table suffix, TableSuffix, between "0" and empty. Every table name below is
        // built from TableSuffix after this step, so the flip has to come first; TableSuffix is not local, so the
        // new value outlives this call.
        if (Lan == "0")
        {
            if (TableSuffix == "0")
                TableSuffix = string.Empty;
            else
                TableSuffix = "0";
        }

        InitEncrypt _e = new InitEncrypt();
        // The product id is made and overridden by trid the same way as the article id. A second
        // random id is made later for the parameter-value row.
        string tmpid = _e._MD5(title + _Init._GetRandomNumFromDate(Will.RandomLength.Five)).Substring(8, 6);
        tmpid = !_Init._IsEmpty(trid) ? trid : tmpid;
        Hashtable tmpHasTable = new Hashtable();
        ArrayList dataOrders = new ArrayList();
        InitEncrypt _i = new InitEncrypt();
        // The product row adds col_passport from tid, the brand, colour and size strings, two
        // Currency prices, viewteam and stroecount. Otherwise it matches the article row's column
        // and argument pairing.
        string tableName = "c_product" + TableSuffix + "(col_id,col_passport,col_tname,col_tid,col_titlecolor,col_tag,col_cpcode,col_barcode,col_depiction,col_aprice,col_tprice,col_dir,col_allsize,col_allcolor,col_isrecommend,col_id2,col_mainimage,col_viewteam,col_viewstroe,col_viewstatus,col_viewcount,col_viewfield,col_veiwitemcount,col_veiwreplycount,col_veiwtimescount,col_href,col_target,col_viewday,col_passtext,col_stroecount,col_template,col_reltemplate)";
        IDataParameter[] HasTable1 = new IDataParameter[]{                    
            Will.Con.OleParam("col_id             ", OleDbType.VarChar       ,6  ,TrimValue(tmpid)        ), 
            Will.Con.OleParam("col_passport       ", OleDbType.VarChar       ,30 ,TrimValue(tid)          ), 
            Will.Con.OleParam("col_tname          ", OleDbType.VarChar       ,120,TrimValue(title)        ), 
            Will.Con.OleParam("col_tid            ", OleDbType.VarChar       ,10 ,TrimValue(titlecolor)   ), 
            Will.Con.OleParam("col_titlecolor     ", OleDbType.VarChar       ,200,TrimValue(mainimage)    ), 
            Will.Con.OleParam("col_tag            ", OleDbType.VarChar       ,50 ,TrimValue(mainimagealt) ), 
            Will.Con.OleParam("col_cpcode         ", OleDbType.VarChar       ,50 ,TrimValue(brand)        ), 
            Will.Con.OleParam("col_barcode        ", OleDbType.VarChar       ,255,TrimValue(allcolor)     ), 
            Will.Con.OleParam("col_depiction      ", OleDbType.VarChar       ,255,TrimValue(allsize)      ), 
            Will.Con.OleParam("col_aprice         ", OleDbType.Currency      ,8  ,TrimValue(aprice)       ), 
            Will.Con.OleParam("col_tprice         ", OleDbType.Currency      ,8  ,TrimValue(tprice)       ), 
            Will.Con.OleParam("col_dir            ", OleDbType.VarChar       ,255,TrimValue(depiction)    ), 
            Will.Con.OleParam("col_allsize        ", OleDbType.Integer       ,1  ,TrimValue("0")          ), 
            Will.Con.OleParam("col_allcolor       ", OleDbType.Integer       ,1  ,TrimValue("0")          ), 
            Will.Con.OleParam("col_isrecommend    ", OleDbType.Integer       ,1  ,TrimValue("0")          ), 
            Will.Con.OleParam("col_id2            ", OleDbType.VarChar       ,6  ,TrimValue(dir)          ), 
            Will.Con.OleParam("col_mainimage      ", OleDbType.VarChar       ,60 ,TrimValue(tag)          ), 
            Will.Con.OleParam("col_viewteam       ", OleDbType.VarChar       ,200,TrimValue(href)         ), 
            Will.Con.OleParam("col_viewstroe      ", OleDbType.VarChar       ,10 ,TrimValue(target)       ), 
            Will.Con.OleParam("col_viewstatus     ", OleDbType.VarChar       ,255,TrimValue(viewteam)     ), 
            Will.Con.OleParam("col_viewcount      ", OleDbType.Integer       ,1  ,TrimValue(isreply)      ), 
            Will.Con.OleParam("col_viewfield      ", OleDbType.Integer       ,1  ,TrimValue("0")          ), 
            Will.Con.OleParam("col_veiwitemcount  ", OleDbType.Integer       ,1  ,TrimValue(Lan==("0")?"1":isaudit)), 
            Will.Con.OleParam("col_veiwreplycount ", OleDbType.Integer       ,1  ,TrimValue("0")          ), 
            Will.Con.OleParam("col_veiwtimescount ", OleDbType.Integer       ,1  ,TrimValue("0")          ), 
            Will.Con.OleParam("col_href           ", OleDbType.Date          ,8  ,TrimValue(createtime)   ), 
            Will.Con.OleParam("col_target         ", OleDbType.VarChar       ,20 ,TrimValue(creater)      ), 
            Will.Con.OleParam("col_viewday        ", OleDbType.Date          ,8  ,TrimValue(DateTime.Now.ToString())), 
            Will.Con.OleParam("col_passtext       ", OleDbType.VarChar       ,20 ,TrimValue(string.Empty) ), 
            Will.Con.OleParam("col_stroecount     ", OleDbType.Integer       ,1  ,TrimValue(stroecount)   ), 
            Will.Con.OleParam("col_template       ", OleDbType.Integer       ,1  ,TrimValue(sortnum)      ), 
            Will.Con.OleParam("col_reltemplate    ", OleDbType.Integer       ,1  ,TrimValue(ishtml)       ), 
        };
        tmpHasTable[tableName.ToLower()] = HasTable1;
        dataOrders.Add(tableName.ToLower());
        // As with articles, the c_product_dark row keyed by dir is only added when Lan is not "0".
        if (Lan != "0")
        {
            string tableName1 = "c_product_dark";
            IDataParameter[] HasTable2 = new IDataParameter[] { 
            Will.Con.OleParam("col_id             ", OleDbType.VarChar       ,6  ,TrimValue(dir)        ) };
            tmpHasTable[tableName1.ToLower()] = HasTable2;
            dataOrders.Add(tableName1.ToLower());
        }

        // The product zaiyao row adds col_tsummary, which carries allimage as long wide text, next
        // to the detail bytes.
        string tablename = "c_product_zaiyao" + TableSuffix + "(col_id,col_tsummary,col_tname)";
        byte[] bytes = Encoding.Default.GetBytes(detail);
        IDataParameter[] HasTable = new IDataParameter[]{
                    Will.Con.OleParam("col_id              ", OleDbType.VarChar       ,6                ,TrimValue(tmpid)                ),
                    Will.Con.OleParam("col_tsummary        ", OleDbType.LongVarWChar  ,65355            ,TrimValue(allimage)             ),  
                    Will.Con.OleParam("col_tname           ", OleDbType.Binary        ,bytes.Length     ,bytes                    ), 
                };
        tmpHasTable[tablename.ToLower()] = HasTable;
        dataOrders.Add(tablename.ToLower());
        // Parameter values are only written when ParaHas has entries. A null ParaHas throws at
        // Count.
        if (ParaHas.Count > 0)
        {
            string strFieldName = string.Empty;
            string strIndexName = string.Empty;

            // This row id comes from a date-based random number alone, without the title, cut to
            // six characters like tmpid.
            string strFtItemid = _e._MD5(_Init._GetRandomNumFromDate(Will.RandomLength.Five)).Substring(8, 6);

            // The first two slots hold the row id and the product id. Each ParaHas entry then
            // fills one slot in key enumeration order.
            IDataParameter[] HasFytable = new IDataParameter[2 + ParaHas.Count];
            HasFytable[0] = Will.Con.OleParam("col_id", OleDbType.VarChar, 6, TrimValue(strFtItemid));
            HasFytable[1] = Will.Con.OleParam("col_cid", OleDbType.VarChar, 6, TrimValue(tmpid));
            int ii = 0;
            foreach (object hkey in ParaHas.Keys)
            {
                // The same loop appends the column names and fills the parameter slots, so both
                // follow one enumeration order. The "_" + state suffix is removed only from the
                // column names. For example, with state "1" the key "size_1" adds ",fsize" and
                // ",isize", while its parameter is named "@v_size_1".
                strFieldName += ",f" + hkey.ToString().Replace("_" + state, string.Empty);
                strIndexName += ",i" + hkey.ToString().Replace("_" + state, string.Empty);
                // Each value must be a string[] with the type letter first and the value second. A
                // different type fails the cast, and a shorter array throws on paraInfo[1].
                string[] paraInfo = (string[])ParaHas[hkey];
                // The type letter is matched case-insensitively: D binds a Date, F an Integer and
                // T a VarChar of 50. Any other letter leaves that slot null.
                if (paraInfo[0].ToUpper() == "D")
                    HasFytable[ii + 2] = Will.Con.OleParam("@v_" + hkey.ToString(), OleDbType.Date, 8, TrimValue(paraInfo[1]));

                else if (paraInfo[0].ToUpper() == "F")
                    HasFytable[ii + 2] = Will.Con.OleParam("@v_" + hkey.ToString(), OleDbType.Integer, 1, TrimValue(paraInfo[1]));

                else if (paraInfo[0].ToUpper() == "T")
                    HasFytable[ii + 2] = Will.Con.OleParam("@v_" + hkey.ToString(), OleDbType.VarChar, 50, TrimValue(paraInfo[1]));
                ii++;
            }

            // The column list is built from the collected names. For example, one key "size_1"
            // with state "1" gives "(col_sortid,col_itemid,fsize,col_order,isize)".
            string tableName2 = "c_product_paravalue" + TableSuffix + "(col_sortid,col_itemid" + strFieldName + ",col_order" + strIndexName + ")";
            tmpHasTable[tableName2.ToLower()] = HasFytable;
            dataOrders.Add(tableName2.ToLower());
        }


        // From here to the end, the tag handling, order numbering and execute call work exactly as
        // in InsertOneArticle.
        string strSql = "select col_id,col_tid,col_passport,col_webpath,col_lanorder,col_htmlname,col_state,col_order from c_tree" + TableSuffix + "";
        DataSet tds = _Con._ExecuteDataset(DBSource.Txt, strSql);
        tag = tag.Replace("，", ",");
        string[] dellist = tag.Split(',');

        int maxorder = 0;
        foreach (DataRow dr in tds.Tables[0].Rows)
            if (maxorder <= int.Parse(dr["col_order"].ToString()))
                maxorder = int.Parse(dr["col_order"].ToString());
        maxorder++;

        int ig1 = 0;
        for (int i = 0; i < dellist.Length; i++)
        {
            if (!_Init._IsEmpty(dellist[i]))
            {
                bool findTid = false;
                foreach (DataRow dr in tds.Tables[0].Rows)
                {
                    if (dr["col_id"].ToString().ToLower() == dellist[i].ToLower())
                    {
                        findTid = true;
                        break;
                    }
                }
                if (findTid)
                {
                    // A tag found in c_tree gets a key made unique by appending its position.
                    string ptableName = "c_product_pathwaytable" + TableSuffix + "(col_itemid,col_sortid)" + i.ToString();
                    IDataParameter[] HasPTable1 = new IDataParameter[]{                                                      
                        Will.Con.OleParam("col_itemid          " + i.ToString(), OleDbType.VarChar       ,20               ,TrimValue(dellist[i])        ), 
                    };
                    tmpHasTable[ptableName.ToLower()] = HasPTable1;
                    dataOrders.Add(ptableName.ToLower());
                }
                else
                {
                    // Unknown tags take consecutive order numbers starting one past the largest
                    // c_tree col_order.
                    int ordernum = maxorder + ig1;
                    ig1++;
                    string ptableName = "c_product_pathwaytable" + TableSuffix + "(col_itemid" + i.ToString() + ",col_order" + i.ToString() + ",col_state" + i.ToString() + ",col_viewday" + i.ToString() + ",col_viewstatus" + i.ToString() + ")";
                    IDataParameter[] HasPTable1 = new IDataParameter[]{                                                      
                        Will.Con.OleParam("col_itemid          " + i.ToString(), OleDbType.VarChar       ,20               ,TrimValue(dellist[i])        ), 
                        Will.Con.OleParam("col_order           " + i.ToString(), OleDbType.Integer       ,1                ,TrimValue(ordernum.ToString())        ), 
                        Will.Con.OleParam("col_state           " + i.ToString(), OleDbType.Integer       ,1                ,TrimValue("1")        ), 
                        Will.Con.OleParam("col_viewday         " + i.ToString(), OleDbType.Date          ,8                ,TrimValue(createtime)        ), 
                        Will.Con.OleParam("col_viewstatus      " + i.ToString(), OleDbType.VarChar       ,20               ,TrimValue(creater)        ), 
                    };
                    tmpHasTable[ptableName.ToLower()] = HasPTable1;
                    dataOrders.Add(ptableName.ToLower());
                }
            }
        }
        // The order list must be on _Con before the execute call that consumes it.
        _Con._DataOrderArr = dataOrders;
        return _Con._ExecuteNonQuery(DBSource.Txt, tmpHasTable);
    }

    /// <summary>
    /// 插入第一步填写数据
    /// </summary>
    /// <param name="passport"></param>
    /// <param name="pwd"></param>
    /// <param name="email"></param>
    /// <param name="pagetitle"></param>
    /// <param name="lanorder"></param>
    /// <param name="pagedescription"></param>
    /// <param name="pagekeywords"></param>
    /// <param name="footinformation"></param>
    /// <param name="companylogo"></param>
    /// <param name="totalspacesize"></param>
    /// <param name="imagecutsize"></param>
    /// <param name="imagecutwidth"></param>
    /// <param name="passtxt"></param>
    /// <returns></returns>
    public bool _InsertStep1(string passport, string pwd, string email, string pagetitle, string lanorder,
        string pagedescription, string pagekeywords, string footinformation, string companylogo, string totalspacesize,
        string imagecutsize, string imagecutwidth, string passtxt)
    {
        // All thirteen arguments go to InsertStep1 unchanged and in the same order, and its result
        // is returned as is.
        return InsertStep1(passport, pwd, email, pagetitle, lanorder, pagedescription, pagekeywords, footinformation, companylogo,
            totalspacesize, imagecutsize, imagecutwidth, passtxt);
    }
}
