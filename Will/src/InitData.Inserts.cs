using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Web;
using Will;

public partial class InitData : InitMethod
{
	// GetAllMessageBoard
	private DataSet GetAllMessageBoard(String lan)
	{
		String SelectSql = "SELECT * FROM webmessageboard WHERE Lan = ?";
		IDataParameter[] SelectParams  = {Con.OleParam("Lan", OleDbType.VarChar, 6, _Init._ObjectToString(lan))};	
		return _Con._ExecuteDataset(DBSource.ReadOnly, SelectSql, SelectParams);
	}
	
	// GetAllFeedBackDefineType
	public DataSet _GetAllFeedBackDefineType()
	{
		return GetAllFeedBackDefineType();
	}
	private DataSet GetAllFeedBackDefineType()
	{
		String SelectSql = "SELECT * FROM feedbackdefine ORDER BY sortnum ASC";
		return _Con._ExecuteDataset(DBSource.ReadOnly, SelectSql);
	}
	
	// GetAllProductParaType
	public DataSet _GetAllProductParaType()
	{
		return GetAllProductParaType();
	}
	private DataSet GetAllProductParaType()
	{
		String SelectSql = "SELECT * FROM productparatype ORDER BY sortnum ASC";
		return _Con._ExecuteDataset(DBSource.ReadOnly, SelectSql);
	}
	
	// GetAllProductParaCols
	public DataSet _GetAllProductParaCols()
	{
		return GetAllProductParaCols();
	}
	private DataSet GetAllProductParaCols()
	{
		String SelectSql = "SELECT * FROM productparacolumn ORDER BY sortnum ASC";
		return _Con._ExecuteDataset(DBSource.ReadOnly, SelectSql);
	}
	
	// InsertOneUser
	public Boolean _InsertOneUser(Hashtable Paras)
	{
		return InsertOneUser(Paras);
	}
	private Boolean InsertOneUser(Hashtable Paras)
	{
		Hashtable   pHash 		= new Hashtable();
		InitEncrypt pEncrypt 	= new InitEncrypt();
		String      pDefaultValue = "1";
		
		InitCompany.CompanyStruct pCompany = InitCompany.Company;
		if(!_Init._IsEmpty(pCompany.PassTxt))
		{
			pDefaultValue = "0";
		}
		
		String InsertSql01 = "INSERT INTO webuser VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
		IDataParameter[] InsertParams01 = 
		{
			Con.OleParam("rid",             OleDbType.VarChar, 20,   _Init._ObjectToString(Paras["rid"].ToString())),
			Con.OleParam("name",            OleDbType.VarChar, 20,   _Init._ObjectToString(Paras["name"].ToString())),
			Con.OleParam("password",        OleDbType.VarChar, 32,   _Init._ObjectToString(pEncrypt._MD5(Paras["rid"].ToString().ToLower() + pEncrypt._MD5(Paras["pass"].ToString().ToLower()).Substring(2, 30)))),
			Con.OleParam("team",            OleDbType.VarChar, 20,   _Init._ObjectToString("admin")),
			Con.OleParam("rangelimit",      OleDbType.VarChar, 20,   _Init._ObjectToString("")),
			Con.OleParam("py_aux",          OleDbType.VarChar, 80,   _Init._ObjectToString("admin")),
			Con.OleParam("email",           OleDbType.VarChar, 50,   _Init._ObjectToString(Paras["email"].ToString())),	    
		    Con.OleParam("cname",           OleDbType.VarChar, 6,    _Init._ObjectToString("")),	    
	        Con.OleParam("location",        OleDbType.VarChar, 25,   _Init._ObjectToString("")),
		    Con.OleParam("createtime",      OleDbType.Date, 8,       _Init._ObjectToString(DateTime.Now.ToString())),
		    Con.OleParam("isonline",        OleDbType.Integer, 1,    _Init._ObjectToString("0")),
		    Con.OleParam("login_ip",        OleDbType.VarChar, 25,   _Init._ObjectToString(_GetIp())),
            Con.OleParam("login_time",      OleDbType.Date, 8,       _Init._ObjectToString(DateTime.Now.ToString())),
            Con.OleParam("sex",             OleDbType.Integer, 1,    _Init._ObjectToString(pDefaultValue)),
            Con.OleParam("birthday",        OleDbType.Integer, 1,    _Init._ObjectToString("0")),
            Con.OleParam("grade",           OleDbType.Integer, 1,    _Init._ObjectToString("0"))
		};
		String InsertSql02 = "SQL"+DateTime.Now.ToString()+"HASTABLE";
		IDataParameter[] InsertParams02 = {};
		
		pHash[InsertSql01.ToLower()] = InsertParams01;
		pHash[InsertSql02.ToLower()] = InsertParams02;
		return _Con._ExecuteNonQuery(DBSource.Write, pHash);
	}
	
	// InsertOneTeam
	public Boolean _InsertOneTeam(String rid, String name, String power, String range)
	{
		return InsertOneTeam(rid, name, power, range);
	}
	private Boolean InsertOneTeam(String rid, String name, String power, String range)
	{
		String pSql01 = "SELECT * FROM webteam WHERE rid=?";
		IDataParameter[] pPara01 = {Con.OleParam("rid", OleDbType.VarChar, 20, _Init._ObjectToString(rid))};
		DataSet pData01 = _Con._ExecuteDataset(DBSource.Write, pSql01, pPara01);
		if(pData01.Tables[0].Rows.Count > 0)
		{
			return false;
		}
		else
		{
			InitEncrypt pEncrypt = new InitEncrypt();
			
			String InsertSql = "INSERT INTO webteam VALUES (?,?,?,?,?)";
			IDataParameter[] InsertParams = 
			{
				Con.OleParam("rid",       OleDbType.VarChar,       20,    _Init._ObjectToString(rid)),
				Con.OleParam("name",      OleDbType.VarChar,       20,    _Init._ObjectToString(name)),
				Con.OleParam("power",     OleDbType.LongVarWChar,  65355, _Init._ObjectToString(power)),
				Con.OleParam("rangelmt",  OleDbType.LongVarWChar,  65355, _Init._ObjectToString(range)),				    
				Con.OleParam("createtime",OleDbType.Date, 8, _Init._ObjectToString(DateTime.Now.ToString()))
			};
			return _Con._ExecuteNonQuery(DBSource.Write, InsertSql, InsertParams);
		}
	}
	
	// InsertFristWebDir
	public Boolean _InsertFristWebDir(String rid, String name, String ename, String noshow, int depth, String href, String target, String cnimage, String enimage, String cnimageoff, String enimageoff)
	{
		return InsertFirstWebDir(rid, name, ename, noshow, depth, href, target, cnimage, enimage, cnimageoff, enimageoff);
	}

	private Boolean InsertFirstWebDir(String srid, String sname, String sename, String snoshow, int sdepth, String shref, String starget, String scnimage, String senimage, String scnimageoff, String senimageoff)
	{
		InitCompany.CompanyStruct pCompany = InitCompany.Company;
		if(pCompany.LanOrder == "EN")
		{
			String pTemp;
			pTemp		= sename;
			sename 		= sname;
			sname 		= pTemp;
			pTemp		= senimage;
			senimage 	= scnimage;
			scnimage 	= pTemp;
			pTemp		= senimageoff;
			senimageoff = scnimageoff;
			scnimageoff = pTemp;
		}
	
		InitEncrypt	pEncrypt = new InitEncrypt();
		String pDirID = pEncrypt._MD5(sname + _Init._GetRandomNumFromDate(RandomLength.Five)).Substring(8,6);
	
		String pInsertSql = "INSERT INTO webdir VALUES (?,?,?,?,?,?,?,?,?,?,?,?)";
		IDataParameter[] pInsertPara = 
		{
		    Con.OleParam("rid",          OleDbType.VarChar, 6,   _Init._ObjectToString(pDirID)),
			Con.OleParam("name",         OleDbType.VarChar, 50,  _Init._ObjectToString(sname)),
			Con.OleParam("ename",        OleDbType.VarChar, 50,  _Init._ObjectToString(sename)),
			Con.OleParam("noshow",       OleDbType.Integer, 1,   _Init._ObjectToString(snoshow.ToString())),
		    Con.OleParam("depth",        OleDbType.Integer, 1,   _Init._ObjectToString(sdepth.ToString())),		    
		    Con.OleParam("href",         OleDbType.VarChar, 100, _Init._ObjectToString(shref)),
		    Con.OleParam("target",       OleDbType.VarChar, 10,  _Init._ObjectToString(starget)),
		    Con.OleParam("createtime",   OleDbType.Date, 8,      _Init._ObjectToString(DateTime.Now.ToString())),
		    Con.OleParam("cnimage",      OleDbType.VarChar, 100, _Init._ObjectToString(scnimage)),
		    Con.OleParam("enimage",      OleDbType.VarChar, 100, _Init._ObjectToString(senimage)),
		    Con.OleParam("cnimageoff",   OleDbType.VarChar, 100, _Init._ObjectToString(scnimageoff)),
		    Con.OleParam("enimageoff",   OleDbType.VarChar, 100, _Init._ObjectToString(senimageoff))
		};
		return _Con._ExecuteNonQuery(DBSource.ReadOnly, pInsertSql, pInsertPara);
	}
	
	// InsertOneWebDir
	public Boolean _InsertOneWebDir(String rid, String name, String ename, String noshow, int depth, int depth2, String href, String target, String cnimage, String enimage, String cnimageoff, String enimageoff)
	{
		return InsertOneWebDir(rid, name, ename, noshow, depth, depth2, href, target, cnimage, enimage, cnimageoff, enimageoff);
	}
	
	private Boolean InsertOneWebDir(String srid, String sname, String sename, String snoshow, int sdepth, int sdepth2, String shref, String starget, String scnimage, String senimage, String scnimageoff, String senimageoff)
	{
		InitCompany.CompanyStruct pCompany = InitCompany.Company;
		if(pCompany.LanOrder == "EN")
		{
			String pTemp;
			pTemp		= sename;
			sename 		= sname;
			sname 		= pTemp;
			pTemp		= senimage;
			senimage 	= scnimage;
			scnimage 	= pTemp;
			pTemp		= senimageoff;
			senimageoff = scnimageoff;
			scnimageoff = pTemp;
		}
		
		Hashtable pHash = new Hashtable();
	
		InitEncrypt	pEncrypt = new InitEncrypt();
		String pDirID = pEncrypt._MD5(sname + _Init._GetRandomNumFromDate(RandomLength.Five)).Substring(8,6);
		
		int sOrder = 1;
		if(sdepth != sdepth2)
		{
			String pTreeSql01 = "SELECT sortnum FROM webdir WHERE rid=?";
			pTreeSql01 += " UNION SELECT sortnum FROM webdir WHERE parentid=? AND depth=?";
			if(_Con.UserDBType.ToLower() == "access" || _Con.UserDBType.ToLower() == "sqlserver" || _Con.UserDBType.ToLower() == "mssql")
			{
				pTreeSql01 += " ORDER BY sortnum ASC";
			}
			else if(_Con.UserDBType.ToLower() == "mysql")
			{
				pTreeSql01 += " ORDER BY 1 ASC";
			}
			IDataParameter[] pTreePara01 = 
			{
		        Con.OleParam("rid",      OleDbType.VarChar, 6, _Init._ObjectToString(srid)),
		        Con.OleParam("parentid", OleDbType.VarChar, 6, _Init._ObjectToString(srid)),
		        Con.OleParam("depth",    OleDbType.Integer, 1, _Init._ObjectToString(sdepth.ToString())),
		    };
		    DataSet pData = _Con._ExecuteDataset(DBSource.ReadOnly, pTreeSql01, pTreePara01);
		    if(pData.Tables.Count!=0 && pData.Tables[0].Rows.Count>1)
		    {
		    	sOrder = int.Parse(pData.Tables[0].Rows[1][0].ToString()) - int.Parse(pData.Tables[0].Rows[0][0].ToString());
		    }
	    }
		
		String pInsertSql = "insert"+sOrder+"sortnum";
		IDataParameter[] pInsertPara = 
		{
		    Con.OleParam("rid",        OleDbType.VarChar, 6,   _Init._ObjectToString(pDirID)),
		    Con.OleParam("name",       OleDbType.VarChar, 50,  _Init._ObjectToString(sname)),
		    Con.OleParam("ename",      OleDbType.VarChar, 50,  _Init._ObjectToString(sename)),
		    Con.OleParam("noshow",     OleDbType.Integer, 1,   _Init._ObjectToString(snoshow.ToString())),
		    Con.OleParam("depth",      OleDbType.Integer, 1,   _Init._ObjectToString(sdepth.ToString())),
		    Con.OleParam("href",       OleDbType.VarChar, 100, _Init._ObjectToString(shref)),
		    Con.OleParam("target",     OleDbType.VarChar, 10,  _Init._ObjectToString(starget)),
		    Con.OleParam("createtime", OleDbType.Date,    8,   _Init._ObjectToString(DateTime.Now.ToString())),
		    Con.OleParam("cnimage",    OleDbType.VarChar, 100, _Init._ObjectToString(scnimage)),
		    Con.OleParam("enimage",    OleDbType.VarChar, 100, _Init._ObjectToString(senimage)),
		    Con.OleParam("cnimageoff", OleDbType.VarChar, 100, _Init._ObjectToString(scnimageoff)),
		    Con.OleParam("enimageoff", OleDbType.VarChar, 100, _Init._ObjectToString(senimageoff)),
		    Con.OleParam("parentid",   OleDbType.VarChar, 6,   _Init._ObjectToString(srid))
		};
		pHash[pInsertSql] = pInsertPara;
		
		String pNextActionSql = "nextaction"+sOrder+"sortnum";
		IDataParameter[] pNextActionPara = 
		{
			Con.OleParam("parentid", OleDbType.VarChar, 6, _Init._ObjectToString(srid)),
			Con.OleParam("rid",      OleDbType.VarChar, 6, _Init._ObjectToString(pDirID))
		};
		pHash[pNextActionSql] = pNextActionPara;
		
		return _Con._ExecuteNonQuery(DBSource.ReadOnly, pHash);
	}
	
	// InsertOneWebDir2
	public Boolean _InsertOneWebDir2(String rid, String name, String ename, String noshow, int depth, int depth2, String href, String target, String cnimage, String enimage, String cnimageoff, String enimageoff)
	{
		return InsertOneWebDir2(rid, name, ename, noshow, depth, depth2, href, target, cnimage, enimage, cnimageoff, enimageoff);
	}
	private Boolean InsertOneWebDir2(String srid, String sname, String sename, String snoshow, int sdepth, int sdepth2, String shref, String starget, String scnimage, String senimage, String scnimageoff, String senimageoff)
	{
		InitCompany.CompanyStruct pCompany = InitCompany.Company;
		if(pCompany.LanOrder == "EN")
		{
			String pTemp;
			pTemp		= sename;
			sename 		= sname;
			sname 		= pTemp;
			pTemp		= senimage;
			senimage 	= scnimage;
			scnimage 	= pTemp;
			pTemp		= senimageoff;
			senimageoff = scnimageoff;
			scnimageoff = pTemp;
		}
		
		Hashtable      pHash     = new Hashtable();
		ArrayList      pDataList = new ArrayList();
	
		InitEncrypt	pEncrypt = new InitEncrypt();
		String pDirID = pEncrypt._MD5(sname + _Init._GetRandomNumFromDate(RandomLength.Five)).Substring(8,6);
		
		if(sdepth == -1)
		{
			String pInsertSql = "INSERT INTO webdir VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
			IDataParameter[] pInsertPara = 
			{
			    Con.OleParam("rid",          OleDbType.VarChar, 6,   _Init._ObjectToString(pDirID)),
			    Con.OleParam("name",         OleDbType.VarChar, 50,  _Init._ObjectToString(sname)),
			    Con.OleParam("ename",        OleDbType.VarChar, 50,  _Init._ObjectToString(sename)),
			    Con.OleParam("noshow",       OleDbType.Integer, 1,   _Init._ObjectToString(snoshow.ToString())),
			    Con.OleParam("depth",        OleDbType.Integer, 1,   _Init._ObjectToString("0")),
			    Con.OleParam("noshowlow",    OleDbType.Integer, 1,   _Init._ObjectToString("1")),
			    Con.OleParam("href",         OleDbType.VarChar, 100, _Init._ObjectToString(shref)),
			    Con.OleParam("target",       OleDbType.VarChar, 10,  _Init._ObjectToString(starget)),
			    Con.OleParam("createtime",   OleDbType.Date,    8,   _Init._ObjectToString(DateTime.Now.ToString())),
			    Con.OleParam("cnimage",      OleDbType.VarChar, 100, _Init._ObjectToString(scnimage)),
			    Con.OleParam("enimage",      OleDbType.VarChar, 100, _Init._ObjectToString(senimage)),
			    Con.OleParam("cnimageoff",   OleDbType.VarChar, 100, _Init._ObjectToString(scnimageoff)),
			    Con.OleParam("enimageoff",   OleDbType.VarChar, 100, _Init._ObjectToString(senimageoff)),
			    Con.OleParam("parentid",     OleDbType.VarChar, 6,   _Init._ObjectToString(srid))

			};
			pHash[pInsertSql] = pInsertPara;
			pDataList.Add(pInsertSql);
			
			String pPrevClearSql01  = "prevclearsortnum";
			IDataParameter[] pPrevClearPara01 = 
			{
				Con.OleParam("rid", OleDbType.VarChar, 6, _Init._ObjectToString(pDirID))
			};
			pHash[pPrevClearSql01] = pPrevClearPara01;
			pDataList.Add(pPrevClearSql01);
			
			_Con._DataOrderArr = pDataList;
			return _Con._ExecuteNonQuery(DBSource.ReadOnly, pHash);
		}
		else
		{
			String pTreeParentID = String.Empty;
			int    pTreeParentDepth = -1;
			
			Hashtable pAllTreeHash = Tree._GetTree(TreeType.WebDir2);
			foreach(Object pTreeKey in pAllTreeHash.Keys)
			{
				Tree.TreeStruct pTreeStruct = (Tree.TreeStruct)pAllTreeHash[pTreeKey];
				if(pTreeStruct.RID.ToLower() == srid.ToLower())
				{
					pTreeParentID    = pTreeStruct.ParentID;
					pTreeParentDepth = pTreeStruct.Depth;
					break;
				}
			}
			String pSortMin = "99999";
			foreach(Object pTreeKey in pAllTreeHash.Keys)
			{
				Tree.TreeStruct pTreeStruct = (Tree.TreeStruct)pAllTreeHash[pTreeKey];
				if(pTreeStruct.ParentID.ToLower() == pTreeParentID.ToLower()
					&& int.Parse(pSortMin) > int.Parse(pTreeStruct.ID))
				{
					pSortMin = pTreeStruct.ID;
				}
			}
			
			String pSortMax = "1";
			foreach(Object pTreeKey in pAllTreeHash.Keys)
			{
				Tree.TreeStruct pTreeStruct = (Tree.TreeStruct)pAllTreeHash[pTreeKey];
				if(pTreeParentDepth<=pTreeStruct.Depth && _Tree._IsTheChild(pAllTreeHash, pTreeParentID, pTreeStruct.ID)
					&& int.Parse(pSortMax) < int.Parse(pTreeStruct.ID))
				{
					pSortMax = pTreeStruct.ID;
				}
			}
			
			String pPrevClearSql01  = "prevclearsortnummintomax";
			IDataParameter[] pPrevClearPara01 = 
			{
				Con.OleParam("sortmin", OleDbType.Integer, 1, _Init._ObjectToString(pSortMin)),
				Con.OleParam("sortmax", OleDbType.Integer, 1, _Init._ObjectToString(pSortMax))
			};
			pHash[pPrevClearSql01]=pPrevClearPara01;
			pDataList.Add(pPrevClearSql01);
			
			String pPrevClearSql02  = "prevclearsortnummin";
			IDataParameter[] pPrevClearPara02 = 
			{
				Con.OleParam("sortmin", OleDbType.Integer, 1, _Init._ObjectToString(pSortMin))
			};
			pHash[pPrevClearSql02]=pPrevClearPara02;
			pDataList.Add(pPrevClearSql02);
		
			String pInsertSql = "INSERT INTO webdir VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
			IDataParameter[] pInsertPara = 
			{
			    Con.OleParam("rid",          OleDbType.VarChar, 6,   _Init._ObjectToString(pDirID)),
			    Con.OleParam("name",         OleDbType.VarChar, 50,  _Init._ObjectToString(sname)),
			    Con.OleParam("ename",        OleDbType.VarChar, 50,  _Init._ObjectToString(sename)),
			    Con.OleParam("noshow",       OleDbType.Integer, 1,   _Init._ObjectToString(snoshow.ToString())),
			    Con.OleParam("depth",        OleDbType.Integer, 1,   _Init._ObjectToString((sdepth+1).ToString())),
			    Con.OleParam("noshowlow",    OleDbType.Integer, 1,   _Init._ObjectToString(pSortMin.ToString())),
			    Con.OleParam("href",         OleDbType.VarChar, 100, _Init._ObjectToString(shref)),
			    Con.OleParam("target",       OleDbType.VarChar, 10,  _Init._ObjectToString(starget)),
			    Con.OleParam("createtime",   OleDbType.Date,    8,   _Init._ObjectToString(DateTime.Now.ToString())),
			    Con.OleParam("cnimage",      OleDbType.VarChar, 100, _Init._ObjectToString(scnimage)),
			    Con.OleParam("enimage",      OleDbType.VarChar, 100, _Init._ObjectToString(senimage)),
			    Con.OleParam("cnimageoff",   OleDbType.VarChar, 100, _Init._ObjectToString(scnimageoff)),
			    Con.OleParam("enimageoff",   OleDbType.VarChar, 100, _Init._ObjectToString(senimageoff)),
			    Con.OleParam("parentid",     OleDbType.VarChar, 6,   _Init._ObjectToString(srid)),

			};
			pHash[pInsertSql] = pInsertPara;
			pDataList.Add(pInsertSql);
			
			_Con._DataOrderArr = pDataList;
			return _Con._ExecuteNonQuery(DBSource.ReadOnly, pHash);
		} 
	}
	
	// InsertOneArticle: the work is in InitData.ProductAndGuideInserts.cs
	public Boolean _InsertOneArticle(String title, String titlecolor, String tag, String detail, String depiction, String dir, String mainimage, String mainimagealt, String isreply, String href, String target, String creater, String isaudit, String createtime, String Lan, String trid, String sortnum, String ishtml)
	{
		return InsertOneArticle(title, titlecolor, tag, detail, depiction, dir, mainimage, mainimagealt, isreply, href, target, creater, isaudit, createtime, Lan, trid, sortnum, ishtml);
	}
}
