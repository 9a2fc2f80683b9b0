/*
 * Reorders web directory rows, edits one directory row's names, images and links, sets audit flags
 * and sort numbers on article and product rows, and rewrites an article together with its tag
 * rows. Each public method here passes its arguments unchanged to a private method of the same
 * name without the leading underscore. Work that needs several statements is gathered into a
 * Hashtable that maps lowercased SQL text to its parameter array, plus an ArrayList of those keys
 * in the order they were added. That list is assigned to _Con._DataOrderArr just before
 * _Con._ExecuteNonQuery receives the hashtable. Article and product table names end with the
 * TableSuffix field, so its current value picks the table.
 */
using System;
using System.Data;
using System.Web;
using System.Data.OleDb;
using System.Collections;
using Will;

public partial class InitData : InitMethod
{
    /// <summary>
    /// Finds the directory node whose RID equals rid, ignoring case, and returns false unless some
    /// sibling under the same parent has a smaller numeric ID. Otherwise it reads will_web_dir rows
    /// and takes the differences between the first column of the first three rows. It then queues
    /// three updates as one ordered batch and returns that batch's result.
    /// </summary>
    bool UpOneWebDir(string rid, int depth) {
    Hashtable sqlHash = new Hashtable();
    ArrayList sqlOrder = new ArrayList();
    string parentId = string.Empty;
    int currentId = -1;
    // The tree maps ID strings to TreeStruct nodes, which is why the parent lookup below indexes
    // it by ParentID.
    Hashtable tree = Tree._GetTree(TreeType.WebDir);
    // Hashtable enumeration has no defined order, so if two nodes share an RID, which one the
    // break picks is not fixed.
    foreach (object key in tree.Keys)
    {
        Tree.TreeStruct node = (Tree.TreeStruct)tree[key];
        if (node.RID.ToLower() == rid.ToLower())
        {
            parentId = node.ParentID;
            // int.Parse throws FormatException for a non-numeric ID. If no node matches, currentId
            // stays -1 and parentId stays empty, so the root list is the one searched.
            currentId = int.Parse(node.ID);
            break;
        }
    }
    ArrayList siblings = null;
    if (!_Init._IsEmpty(parentId))
    {
        Tree.TreeStruct parentNode = (Tree.TreeStruct)tree[parentId];
        siblings = parentNode.Child;
    }
    else
    {
        // An empty ParentID marks a top-level node, whose siblings are the tree's root entries.
        siblings = Tree._GetTreeRoot(TreeType.WebDir);
    }
    bool hasPrevious = false;
    // The loop does not stop early. The node itself is in the list but never counts, since its ID
    // is not below itself. Example: siblings 3, 5 and 8 with currentId 5 give true; with currentId
    // 3 they give false.
    foreach (string siblingId in siblings)
    {
        if (int.Parse(siblingId) < currentId)
        {
            hasPrevious = true;
        }
    }
    if (!hasPrevious)
    {
        return false;
    }
    // The WHERE clause depends on UserDBType. SQL Server, MSSQL and Oracle get nID<?, Lan=? and
    // SortNum<?, and MySQL gets the same tests with SortNum<=?; both are ordered by nID
    // descending. Any other type keeps the plain SELECT with no filter or order.
    string sql = "SELECT " + "*" + " FROM " + "will_web_dir";
    if (_Con.UserDBType.ToLower() == "sqlserver" || _Con.UserDBType.ToLower() == "mssql" || _Con.UserDBType.ToLower() == "oracle")
    {
        sql += " WHERE (nID< ? ";
    }
    else if (_Con.UserDBType.ToLower() == "mysql")
    {
        sql += " WHERE ( " + "nID" + "<? and " + "Lan" + "=? ";
    }
    if (_Con.UserDBType.ToLower() == "sqlserver" || _Con.UserDBType.ToLower() == "mssql" || _Con.UserDBType.ToLower() == "oracle")
    {
        sql += " AND Lan=? AND SortNum<?) ORDER BY nID DESC ";
    }
    else if (_Con.UserDBType.ToLower() == "mysql")
    {
        sql += " and " + "SortNum" + "<=?) ORDER BY " + "nID" + " DESC ";
    }
    // rid supplies the nID and Lan values and depth supplies SortNum, each passed through
    // TrimValue.
    IDataParameter[] selectParamArr = new IDataParameter[]{Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(rid)),
						Con.OleParam("Lan",OleDbType.VarChar,6,TrimValue(rid)),
						Con.OleParam("SortNum",OleDbType.Integer,1,TrimValue(depth.ToString())),
						Con.OleParam("Lan",OleDbType.VarChar,6,TrimValue(rid)),
						Con.OleParam("SortNum",OleDbType.Integer,1,TrimValue(depth.ToString()))};
    IDataParameter[] selectParams = selectParamArr;
    DataSet data = _Con._ExecuteDataset(DBSource.Main, sql, selectParams);
    // Returns false when the query yields no table or fewer than three rows, before any update is queued.
    if (data.Tables.Count == 0)
    {
        return false;
    }
    if (data.Tables[0].Rows.Count < 3)
    {
        return false;
    }
    // The gaps come from the first column of the result. Example: values 12, 9 and 4 in the first
    // three rows give firstGap 9-12 = -3 and secondGap 4-9 = -5.
    int firstGap = int.Parse(data.Tables[0].Rows[1][0].ToString()) - int.Parse(data.Tables[0].Rows[0][0].ToString());
    int secondGap = int.Parse(data.Tables[0].Rows[2][0].ToString()) - int.Parse(data.Tables[0].Rows[1][0].ToString());
    // The gaps are written into the SQL text, and only the Lan value is a parameter. With the
    // numbers above, the text becomes "update will_web_dir set nId='-5',SortNum=SortNum+-3 where
    // Lan=?".
    string[] firstParts = new string[]{"update will_web_dir set nId='",
						secondGap.ToString(),
						"',SortNum=SortNum+",
						firstGap.ToString(),
						" where Lan=?"};
    string firstSql = string.Concat(firstParts);
    IDataParameter[] firstParamArr = new IDataParameter[]{Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(rid))};
    IDataParameter[] firstParams = firstParamArr;
    // Keys are lowercased SQL text. When firstGap equals secondGap, both statements produce the
    // same key, so the hashtable keeps one entry while sqlOrder lists that key twice.
    sqlHash[firstSql.ToLower()] = firstParams;
    sqlOrder.Add(firstSql.ToLower());
    // The gaps swap roles here: firstGap becomes the nId text and secondGap is added to SortNum.
    string[] secondParts = new string[]{"update will_web_dir set nId='",
						firstGap.ToString(),
						"',SortNum=SortNum+",
						secondGap.ToString(),
						" where Lan=?"};
    string secondSql = string.Concat(secondParts);
    IDataParameter[] secondParamArr = new IDataParameter[]{Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(rid))};
    IDataParameter[] secondParams = secondParamArr;
    sqlHash[secondSql.ToLower()] = secondParams;
    sqlOrder.Add(secondSql.ToLower());
    // This statement is queued last, after both gap updates, and clears SortNum for matching rows.
    // Its single parameter is the integer 0.
    string resetSql = "update will_web_dir set SortNum=0 where Lan=?";
    IDataParameter[] resetParamArr = new IDataParameter[]{Con.OleParam("nId",OleDbType.Integer,1,0)};
    IDataParameter[] resetParams = resetParamArr;
    sqlHash[resetSql.ToLower()] = resetParams;
    sqlOrder.Add(resetSql.ToLower());
    // sqlOrder carries the order in which statements were added, which the hashtable itself does
    // not keep. It is set on the shared _Con before the batch call.
    _Con._DataOrderArr = sqlOrder;
    return _Con._ExecuteNonQuery(DBSource.Main, sqlHash);
    }
    public bool _DownOneWebDir(string rid,int depth)
    {
        return DownOneWebDir(rid,depth);
    }
    /// <summary>
    /// Counterpart of UpOneWebDir that requires a sibling with a larger numeric ID and shifts nId
    /// values by the gaps rather than overwriting them. It uses the same node lookup, the same
    /// three-row minimum and the same three-statement ordered batch.
    /// </summary>
    bool DownOneWebDir(string rid, int depth) {
    Hashtable sqlHash = new Hashtable();
    ArrayList sqlOrder = new ArrayList();
    string parentId = string.Empty;
    int currentId = -1;
    Hashtable tree = Tree._GetTree(TreeType.WebDir);
    foreach (object key in tree.Keys)
    {
        Tree.TreeStruct node = (Tree.TreeStruct)tree[key];
        if (node.RID.ToLower() == rid.ToLower())
        {
            parentId = node.ParentID;
            currentId = int.Parse(node.ID);
            break;
        }
    }
    ArrayList siblings = null;
    if (!_Init._IsEmpty(parentId))
    {
        Tree.TreeStruct parentNode = (Tree.TreeStruct)tree[parentId];
        siblings = parentNode.Child;
    }
    else
    {
        siblings = Tree._GetTreeRoot(TreeType.WebDir);
    }
    bool hasNext = false;
    foreach (string siblingId in siblings)
    {
        if (int.Parse(siblingId) > currentId)
        {
            hasNext = true;
        }
    }
    if (!hasNext)
    {
        return false;
    }
    string sql = "SELECT " + "*" + " FROM " + "will_web_dir";
    // SQL Server, MSSQL and Oracle filter on nID>?, Right(nID,3)>100 and Lan=? with no ORDER BY.
    // MySQL filters on nID>?, Lan=?, nID>100 and Lan=? again, ordered by nID ascending. Other
    // types get the unfiltered SELECT.
    if (_Con.UserDBType.ToLower() == "sqlserver" || _Con.UserDBType.ToLower() == "mssql" || _Con.UserDBType.ToLower() == "oracle")
    {
        sql += " WHERE (nID> ? and Right(nID,3)>100 ";
    }
    else if (_Con.UserDBType.ToLower() == "mysql")
    {
        sql += " WHERE ( " + "nID" + ">? and " + "Lan" + "=? and " + "nID" + ">100" + " ";
    }
    if (_Con.UserDBType.ToLower() == "sqlserver" || _Con.UserDBType.ToLower() == "mssql" || _Con.UserDBType.ToLower() == "oracle")
    {
        sql += " AND Lan=? )";
    }
    else if (_Con.UserDBType.ToLower() == "mysql")
    {
        sql += " AND " + "Lan" + "=? ) ORDER BY nID";
    }
    IDataParameter[] selectParamArr = new IDataParameter[]{Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(rid)),
						Con.OleParam("Lan",OleDbType.VarChar,6,TrimValue(rid)),
						Con.OleParam("SortNum",OleDbType.Integer,1,TrimValue(depth.ToString())),
						Con.OleParam("Lan",OleDbType.VarChar,6,TrimValue(rid)),
						Con.OleParam("SortNum",OleDbType.Integer,1,TrimValue(depth.ToString())),
						Con.OleParam("depth",OleDbType.Integer,1,TrimValue(depth.ToString()))};
    IDataParameter[] selectParams = selectParamArr;
    DataSet data = _Con._ExecuteDataset(DBSource.Main, sql, selectParams);
    if (data.Tables.Count == 0)
    {
        return false;
    }
    if (data.Tables[0].Rows.Count < 3)
    {
        return false;
    }
    // Example: first-column values 101, 104 and 110 give firstGap 3 and secondGap 6.
    int firstGap = int.Parse(data.Tables[0].Rows[1][0].ToString()) - int.Parse(data.Tables[0].Rows[0][0].ToString());
    int secondGap = int.Parse(data.Tables[0].Rows[2][0].ToString()) - int.Parse(data.Tables[0].Rows[1][0].ToString());
    // With firstGap 3 and secondGap 6, this reduces nId by 3 and raises SortNum by 6. It applies
    // to rows with matching Lan whose nId is above the value bound to the second marker and at
    // most 200.
    string[] firstParts = new string[]{"update will_web_dir set nId=nId-",
						firstGap.ToString(),
						",SortNum=SortNum+",
						secondGap.ToString(),
						" where (Lan=? and ((nId>? and nId<200) or nId=200 ))"};
    string firstSql = string.Concat(firstParts);
    IDataParameter[] firstParamArr = new IDataParameter[]{Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(rid)),
						Con.OleParam("SortNum",OleDbType.Integer,1,TrimValue(depth.ToString()))};
    IDataParameter[] firstParams = firstParamArr;
    sqlHash[firstSql.ToLower()] = firstParams;
    sqlOrder.Add(firstSql.ToLower());
    // Applies to rows with matching Lan and nId from 200 up to, but not including, 300. It raises
    // nId by secondGap and lowers SortNum by firstGap, the reverse of the statement above.
    string[] secondParts = new string[]{"update will_web_dir set nId=nId+",
						secondGap.ToString(),
						",SortNum=SortNum-",
						firstGap.ToString(),
						" where (Lan=? and ((nId>200 and nId<300) or nId=200 ))"};
    string secondSql = string.Concat(secondParts);
    IDataParameter[] secondParamArr = new IDataParameter[]{Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(rid))};
    IDataParameter[] secondParams = secondParamArr;
    sqlHash[secondSql.ToLower()] = secondParams;
    sqlOrder.Add(secondSql.ToLower());
    string resetSql = "update will_web_dir set SortNum=0 where Lan=?";
    IDataParameter[] resetParamArr = new IDataParameter[]{Con.OleParam("nId",OleDbType.Integer,1,0)};
    IDataParameter[] resetParams = resetParamArr;
    sqlHash[resetSql.ToLower()] = resetParams;
    sqlOrder.Add(resetSql.ToLower());
    _Con._DataOrderArr = sqlOrder;
    return _Con._ExecuteNonQuery(DBSource.Main, sqlHash);
    }
    public bool _UpdateOneWebDir(string rid,string name,string ename,string noshow,int depth,int depth2,string cnimage,string enimage,string cnimageoff,string enimageoff)
    {
        return UpdateOneWebDir(rid,name,ename,noshow,depth,depth2,cnimage,enimage,cnimageoff,enimageoff);
    }
    /// <summary>
    /// Writes the names, the NoShow flag, both depth values and the four image paths of the
    /// will_web_dir row whose nID equals rid, and returns _ExecuteNonQuery's result.
    /// </summary>
    bool UpdateOneWebDir(string rid, string name, string enName, string noShow, int depth, int depth2, string cnImage, string enImage, string cnImageOff, string enImageOff) {
        InitCompany.CompanyStruct company = InitCompany.Company;
        // When the company's LanOrder is "cn_en", three pairs are exchanged before binding: name
        // with enName, cnImage with enImage, and cnImageOff with enImageOff. Example: name "A" and
        // enName "B" store Name "B" and EnName "A".
        if (company.LanOrder == "cn_en") {
    string swapName = enName;
    enName = name;
    name = swapName;
    string swapImage = enImage;
    enImage = cnImage;
    cnImage = swapImage;
    string swapImageOff = enImageOff;
    enImageOff = cnImageOff;
    cnImageOff = swapImageOff;
}
string sql = "update will_web_dir set Name=?,EnName=?,NoShow=?,Depth=?,Depth2=?,CnImage=?,EnImage=?,CnImageOff=?,EnImageOff=? where nID=?";
// Parameters follow the order of the ? markers: nine SET values, then rid for the WHERE. The
// declared sizes are 50 for names and 100 for image paths.
IDataParameter[] parameters = new IDataParameter[]{Con.OleParam("Name",OleDbType.VarChar,50,TrimValue(name)),
						Con.OleParam("EnName",OleDbType.VarChar,50,TrimValue(enName)),
						Con.OleParam("NoShow",OleDbType.Integer,1,TrimValue(noShow.ToString())),
						Con.OleParam("Depth",OleDbType.Integer,1,TrimValue(depth.ToString())),
						Con.OleParam("Depth2",OleDbType.Integer,1,TrimValue(depth2.ToString())),
						Con.OleParam("CnImage",OleDbType.VarChar,100,TrimValue(cnImage)),
						Con.OleParam("EnImage",OleDbType.VarChar,100,TrimValue(enImage)),
						Con.OleParam("CnImageOff",OleDbType.VarChar,100,TrimValue(cnImageOff)),
						Con.OleParam("EnImageOff",OleDbType.VarChar,100,TrimValue(enImageOff)),
						Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(rid))};
return _Con._ExecuteNonQuery(DBSource.Main, sql, parameters);
}
    public bool _BindWebDirLink(string rid,string href,string target)
    {
        return BindWebDirLink(rid,href,target);
    }
    /// <summary>
    /// Sets Href (size 100) and Target (size 10) on the will_web_dir row whose nID equals rid.
    /// </summary>
    bool BindWebDirLink(string rid, string href, string target) {
string sql = "update will_web_dir set Href=?,Target=? where nID=?";
IDataParameter[] parameters = new IDataParameter[]{Con.OleParam("Href",OleDbType.VarChar,100,TrimValue(href)),
						Con.OleParam("Target",OleDbType.VarChar,10,TrimValue(target)),
						Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(rid))};
return _Con._ExecuteNonQuery(DBSource.Main, sql, parameters);
}
    public bool _BindWebDirLink2(string rid,string href,string target)
    {
        return BindWebDirLink2(rid,href,target);
    }
    /// <summary>
    /// Same as BindWebDirLink, but writes the Href2 and Target2 columns and leaves Href and Target
    /// as they are.
    /// </summary>
    bool BindWebDirLink2(string rid, string href, string target) {
string sql = "update will_web_dir set Href2=?,Target2=? where nID=?";
IDataParameter[] parameters = new IDataParameter[]{Con.OleParam("Href2",OleDbType.VarChar,100,TrimValue(href)),
						Con.OleParam("Target2",OleDbType.VarChar,10,TrimValue(target)),
						Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(rid))};
return _Con._ExecuteNonQuery(DBSource.Main, sql, parameters);
}
    public bool _UpdateArticleAudit(string[] Mebs)
    {
        return UpdateArticleAudit(Mebs);
    }
    /// <summary>
    /// Sets Audit to 1 on each row of the will_article table selected by TableSuffix whose nID is
    /// in ids.
    /// </summary>
    bool UpdateArticleAudit(string[] ids) {
string[] names = new string[ids.Length];
OleDbType[] types = new OleDbType[ids.Length];
int[] sizes = new int[ids.Length];
string[] values = new string[ids.Length];
bool[] flags = new bool[ids.Length];
string sql = "UPDATE " + "will_article" + TableSuffix + " SET Audit=1 WHERE nID IN (";
int i;
// Each id gets a numbered marker and a matching name. Example: ids "7" and "9" give "... WHERE nID
// IN (?0,?1)" with names nID0 and nID1. The closing parenthesis is added with the last id, so with
// an empty array the text ends at "IN (".
for (i = 0; i < ids.Length; i++)
{
    sql = sql + (i > 0 ? "," : "") + "?" + i.ToString() + (i == ids.Length - 1 ? ")" : "");
    names[i] = "nID" + i.ToString();
    types[i] = OleDbType.VarChar;
    sizes[i] = 6;
    values[i] = ids[i];
    flags[i] = false;
}
// The five parallel arrays line up by index, one slot per id, and NonEmptyParameters turns them
// into the parameter array.
IDataParameter[] parameters = NonEmptyParameters(names, types, sizes, values, flags);
return _Con._ExecuteNonQuery(DBSource.Main, sql, parameters);
}
    public bool _UpdateArticleSortUp(string Art,string V)
    {
        return UpdateArticleSortUp(Art,V);
    }
    /// <summary>
    /// Returns false if value does not parse as an integer. A value containing "+" adds the number
    /// to SortNum; any other value sets SortNum to it.
    /// </summary>
    bool UpdateArticleSortUp(string articleId, string value) {
string sql=string.Empty;
int step;
if (!int.TryParse(value, out step))
{
    return false;
}
// int.TryParse accepts a sign only at the start, so a "+" here can only be a leading sign.
// Example: "+3" gives SortNum=SortNum+3, "3" gives SortNum=3, and "-2" gives SortNum=-2 rather
// than a decrement.
if (value.IndexOf("+") != -1)
{
    sql = "UPDATE " + "will_article" + TableSuffix + " SET " + "SortNum" + "=" + "SortNum" + "+" + step.ToString() + " WHERE " + "nID" + "=? ";
}
else
{
    sql = "UPDATE " + "will_article" + TableSuffix + " SET " + "SortNum" + "=" + step.ToString() + " WHERE " + "nID" + "=? ";
}
// Only the article id is a parameter. The number enters the SQL text as the formatted parsed int,
// not as the raw input string.
IDataParameter[] parameters = new IDataParameter[]{Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(articleId))};
return _Con._ExecuteNonQuery(DBSource.Main, sql, parameters);
}
    public bool _UpdateProductSortUp(string Art,string V)
    {
        return UpdateProductSortUp(Art,V);
    }
    /// <summary>
    /// Applies the rule of UpdateArticleSortUp to will_product plus TableSuffix. "+n" adds n to
    /// SortNum, a bare number replaces it, and a non-integer returns false.
    /// </summary>
    bool UpdateProductSortUp(string productId, string value) {
string sql=string.Empty;
int step;
if (!int.TryParse(value, out step))
{
    return false;
}
if (value.IndexOf("+") != -1)
{
    sql = "UPDATE " + "will_product" + TableSuffix + " SET " + "SortNum" + "=" + "SortNum" + "+" + step.ToString() + " WHERE " + "nID" + "=? ";
}
else
{
    sql = "UPDATE " + "will_product" + TableSuffix + " SET " + "SortNum" + "=" + step.ToString() + " WHERE " + "nID" + "=? ";
}
IDataParameter[] parameters = new IDataParameter[]{Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(productId))};
return _Con._ExecuteNonQuery(DBSource.Main, sql, parameters);
}
    public bool _UpdateProductAudit(string[] Mebs,string IsAudit)
    {
        return UpdateProductAudit(Mebs,IsAudit);
    }
    /// <summary>
    /// Returns false before building anything if isAudit is not an integer. Otherwise the parsed
    /// number is written into the SET text, and the ids go in as numbered markers, as in
    /// UpdateArticleAudit. Example: isAudit "0" with ids "4" and "5" gives "UPDATE
    /// will_product{TableSuffix} SET Audit=0 WHERE nID IN (?0,?1)".
    /// </summary>
    bool UpdateProductAudit(string[] ids, string isAudit) {
int audit;
if (!int.TryParse(isAudit, out audit))
{
    return false;
}
string[] names = new string[ids.Length];
OleDbType[] types = new OleDbType[ids.Length];
int[] sizes = new int[ids.Length];
string[] values = new string[ids.Length];
bool[] flags = new bool[ids.Length];
string[] sqlParts = new string[]{"UPDATE " + "will_product",
				TableSuffix,
				" SET Audit=",
				audit.ToString(),
				" WHERE nID IN ("};
string sql = string.Concat(sqlParts);
int i;
for (i = 0; i < ids.Length; i++)
{
    sql = sql + (i > 0 ? "," : "") + "?" + i.ToString() + (i == ids.Length - 1 ? ")" : "");
    names[i] = "nID" + i.ToString();
    types[i] = OleDbType.VarChar;
    sizes[i] = 6;
    values[i] = ids[i];
    flags[i] = false;
}
IDataParameter[] parameters = NonEmptyParameters(names, types, sizes, values, flags);
return _Con._ExecuteNonQuery(DBSource.Main, sql, parameters);
}
    public bool _UpdateOneArticle(string title,string titlecolor,string tag,string detail,string depiction,string mainimage,string mainimagealt,string isreply,string href,string target,string creater,string createtime,string nId,string Lan,string sortnum,string ishtml)
    {
        return UpdateOneArticle(title,titlecolor,tag,detail,depiction,mainimage,mainimagealt,isreply,href,target,creater,createtime,nId,Lan,sortnum,ishtml);
    }
    /// <summary>
    /// For lan "cn", TableSuffix flips between "cn" and empty. TableSuffix is a field, so the new suffix
    /// stays in effect after this call and picks the table for every statement below.
    /// </summary>
    bool UpdateOneArticle(string title, string titleColor, string tag, string detail, string depiction, string mainImage, string mainImageAlt, string isReply, string href, string target, string creater, string createTime, string nId, string lan, string sortNum, string isHtml) {
        if (lan == "cn")
        {
            if (TableSuffix == "cn")
            {
                TableSuffix = string.Empty;
            }
            else
            {
                TableSuffix = "cn";
            }
        }
new InitEncrypt();
string articleId = nId;
// The batch starts with the main field update, which also records the address returned by _GetIp.
// A statement for the binary copy of detail follows, then one statement per non-empty tag.
Hashtable sqlHash = new Hashtable();
ArrayList sqlOrder = new ArrayList();
new InitEncrypt();
string updateSql = "update " + "will_article" + TableSuffix + " set Title=?,TitleColor=?,Tag=?,Detail=?,Depiction=?,MainImage=?,MainImageAlt=?,Href=?,Target=?,Creater=?,CreateDate=?,IP=?,IsReply=?,IsHTML=? where nID=?";
IDataParameter[] updateParamArr = new IDataParameter[]{Con.OleParam("Title",OleDbType.VarChar,120,TrimValue(title)),
						Con.OleParam("TitleColor",OleDbType.VarChar,10,TrimValue(titleColor)),
						Con.OleParam("Tag",OleDbType.VarChar,60,TrimValue(tag)),
						Con.OleParam("Detail",OleDbType.VarChar,200,TrimValue(detail)),
						Con.OleParam("Depiction",OleDbType.VarChar,255,TrimValue(depiction)),
						Con.OleParam("MainImage",OleDbType.VarChar,200,TrimValue(mainImage)),
						Con.OleParam("MainImageAlt",OleDbType.VarChar,50,TrimValue(mainImageAlt)),
						Con.OleParam("Href",OleDbType.VarChar,200,TrimValue(href)),
						Con.OleParam("Target",OleDbType.VarChar,10,TrimValue(target)),
						Con.OleParam("Creater",OleDbType.VarChar,20,TrimValue(creater)),
						Con.OleParam("CreateDate",OleDbType.Date,8,TrimValue(createTime)),
						Con.OleParam("IP",OleDbType.VarChar,20,TrimValue(_GetIp())),
						Con.OleParam("IsReply",OleDbType.Integer,1,TrimValue(isReply)),
						Con.OleParam("IsHTML",OleDbType.Integer,1,TrimValue(isHtml)),
						Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(articleId))};
IDataParameter[] updateParams = updateParamArr;
sqlHash[updateSql.ToLower()] = updateParams;
sqlOrder.Add(updateSql.ToLower());
string detailSql = "update will_article" + TableSuffix + " set Detail1=? where nID=?";
// Encoding.Default turns detail into bytes with the system default encoding, and the parameter
// size is the byte count. A null detail makes GetBytes throw.
byte[] detailBytes = System.Text.Encoding.Default.GetBytes(detail);
IDataParameter[] detailParamArr = new IDataParameter[]{Con.OleParam("Detail1",OleDbType.Binary,detailBytes.Length,detailBytes),
						Con.OleParam("nID",OleDbType.VarChar,6,TrimValue(articleId))};
IDataParameter[] detailParams = detailParamArr;
sqlHash[detailSql.ToLower()] = detailParams;
sqlOrder.Add(detailSql.ToLower());
// Reads every row of the tag table for the current suffix, with no filter. Both the existence
// check and the next sort number come from this one read.
string typeSql = "SELECT * FROM " + "will_article_type_data" + TableSuffix;
DataSet typeData = _Con._ExecuteDataset(DBSource.Main, typeSql);
tag = tag.Replace("", "");
string[] tags = tag.Split(',');
int maxSort = 0;
// maxSort ends as the largest SortNum, or 0 for an empty table, and is then raised by one.
// Example: SortNum values 2, 5 and 4 give 6; no rows give 1.
foreach (DataRow typeRow in typeData.Tables[0].Rows)
{
    if (maxSort <= int.Parse(typeRow["SortNum"].ToString()))
    {
        maxSort = int.Parse(typeRow["SortNum"].ToString());
    }
}
maxSort++;
int added = 0;
// Empty pieces from the comma split, such as the middle of "a,,b", are skipped but still use up an
// index, so i stays equal to the tag's position in the original list.
for (int i = 0; i < tags.Length; i++)
{
    if (!_Init._IsEmpty(tags[i]))
    {
        bool exists = false;
        foreach (DataRow row in typeData.Tables[0].Rows)
        {
            // TypeID is compared case-insensitively, so an existing "News" matches the tag "news"
            // and is updated rather than inserted.
            if (row["TypeID"].ToString().ToLower() == tags[i].ToLower())
            {
                exists = true;
                break;
            }
        }
        if (exists)
        {
            // A tag already in the table gets its index as SortNum. Example: with tags "a,,b", an
            // existing "a" gets SortNum 0 through "...set SortNum=0 where TypeID=?0".
            string sortSql = "update " + "will_article_type_data" + TableSuffix + " set SortNum=" + i.ToString() + " where TypeID=?" + i.ToString();
            IDataParameter[] sortParamArr = new IDataParameter[]{Con.OleParam("nTypeID"+i.ToString(),OleDbType.VarChar,20,TrimValue(tags[i]))};
            IDataParameter[] sortParams = sortParamArr;
            sqlHash[sortSql.ToLower()] = sortParams;
            sqlOrder.Add(sortSql.ToLower());
        }
        else
        {
            // New tags are numbered after the current maximum, in the order they appear. Example:
            // maxSort 6 and two new tags give them SortNum 6 and 7.
            int newSort = maxSort+added;
            added++;
            // Every marker in the statement carries the tag index. Statements for different tags
            // therefore have different text and do not overwrite each other's hashtable entries.
            string[] insertParts = new string[]{"INSERT INTO " + "will_article_type_data",
							TableSuffix,
							" ( TypeID,SortNum,Right,CreateDate,Creater) VALUES(?",
							i.ToString(),
							",?",
							i.ToString(),
							",?",
							i.ToString(),
							",?",
							i.ToString(),
							",?",
							i.ToString(),
							")"};
            string insertSql = string.Concat(insertParts);
            IDataParameter[] insertParamArr = new IDataParameter[]{Con.OleParam("TypeID"+i.ToString(),OleDbType.VarChar,20,TrimValue(tags[i])),
							Con.OleParam("SortNum"+i.ToString(),OleDbType.Integer,1,TrimValue(newSort.ToString())),
							Con.OleParam("Right"+i.ToString(),OleDbType.Integer,1,TrimValue("0")),
							Con.OleParam("CreateDate"+i.ToString(),OleDbType.Date,8,TrimValue(createTime)),
							Con.OleParam("Creater"+i.ToString(),OleDbType.VarChar,20,TrimValue(creater))};
            IDataParameter[] insertParams = insertParamArr;
            sqlHash[insertSql.ToLower()] = insertParams;
            sqlOrder.Add(insertSql.ToLower());
        }
    }
}
// The statements are listed in this order: main update, detail bytes, then the tag statements in
// tag order.
_Con._DataOrderArr = sqlOrder;
return _Con._ExecuteNonQuery(DBSource.Main, sqlHash);
    }
    /// <summary>
    /// Passes all twenty-nine arguments, including the ParaHas hashtable, unchanged and in the same
    /// order.
    /// </summary>
    public bool _UpdateOneProduct(string nId,string title,string tid,string titlecolor,string tag,string detail,string depiction,string dir,string mainimage,string mainimagealt,string allimage,string brand,string allcolor,string allsize,string aprice,string tprice,string isreply,string href,string target,string viewteam,string modifer,string isaudit,string createtime,string stroecount,string Lan,string trid,Hashtable ParaHas,string sortnum,string ishtml)
    {
        return UpdateOneProduct(nId,title,tid,titlecolor,tag,detail,depiction,dir,mainimage,mainimagealt,allimage,brand,allcolor,allsize,aprice,tprice,isreply,href,target,viewteam,modifer,isaudit,createtime,stroecount,Lan,trid,ParaHas,sortnum,ishtml);
    }
}
