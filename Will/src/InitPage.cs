using WILL_UWS = Will_NoIIS_Controler.WILL_UWS;
using System;
using System.Collections;
using System.Data;
using System.Configuration;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using Will;
/// <summary>
/// 页面公共操作类
/// 功能：内容编辑
/// </summary>
public partial class InitPage : InitPop
{
    private string[] WebServiceUser = new string[] { @"UWS_USER_PLACEHOLDER", @"UWS_PASSWORD_PLACEHOLDER" };
    private string[] RegisterSalt = new string[] { @"REGISTER_SALT_1_PLACEHOLDER", @"REGISTER_SALT_2_PLACEHOLDER", @"REGISTER_SALT_3_PLACEHOLDER" };
    private string[] TimeSalt = new string[] { @"TIME_SALT_PLACEHOLDER" };
    private string StaticTT = @"SMTP_PASSWORD_PLACEHOLDER";
	public InitPage()
    {
        //页面级权限初始化
        InitPower IP_InitPower = new InitPower();
        //智慧企业页面级初始化
        InitCompany.CompanyStruct SIC = InitCompany.Company;
        //系统设置了自动更新时将正常更新
        if (!_Init._IsEmpty(SIC.IsMustUpdate))
        {
            try{
                WILL_UWS.UWS UWSRuning = new WILL_UWS.UWS();
                UWSRuning.Url = Will.Info.SysInfo.UpdateSerSysInfo;
                WILL_UWS.WillHeader mySoapHeader = new WILL_UWS.WillHeader();
                mySoapHeader.Username = WebServiceUser[0];
                mySoapHeader.Password = WebServiceUser[1];
                UWSRuning.WillHeaderValue = mySoapHeader;
                string[] SoftVers = UWSRuning.GetNewFullVersion2(SIC.IsMustUpdate,SIC.NeedUpdateTest);//获得更新字符
                string tmeStr = SoftVers[1];
                string[] DirtyList = tmeStr.Split('|');//获得需更新的字符列表
                bool isSucessed = true;
                isSucessed = _UpdateUserData(DirtyList);//更新基础管理模块数据
                bool isSucessed3 = true;
                if (isSucessed)
                {
                    isSucessed3 = _UpdateSystemData(DirtyList);//更新系统模块数据
                }
                if (isSucessed3)
                {
                    _UpdateTemplate(DirtyList);//更新系统页面模板数据
                }
            }
            catch
            {
            }
            //reset value
            SIC.IsMustUpdate = string.Empty;
            InitCompany.SetCompany(SIC);
        }
    }
    #region//===========系统软件文件更新
    public bool _UpdateSystem(string[] SoftVers)
    {
        bool isSucessed = true;
        if (SoftVers == null)
        {
            return true;
        }
        if (SoftVers.Length == 1 && _Init._IsEmpty(SoftVers[0]))
        {
            return true;
        }
        try
        {
            WILL_UWS.UWS UWSRuning = new WILL_UWS.UWS();
            UWSRuning.Url = Will.Info.SysInfo.UpdateSerSysInfo;
            WILL_UWS.WillHeader mySoapHeader = new WILL_UWS.WillHeader();
            mySoapHeader.Username = WebServiceUser[0];
            mySoapHeader.Password = WebServiceUser[1];
            UWSRuning.WillHeaderValue = mySoapHeader;
            string strPath = ConfigurationManager.AppSettings["AttachmentDir"] + @"/Message/Update";
            if (!Directory.Exists(_Init._GetFileLocalPath(strPath)))
            {
                Directory.CreateDirectory(_Init._GetFileLocalPath(strPath));
            }
            string filepath = strPath + @"/UpdateSave2";
            ArrayList myList = new ArrayList();
            InitZip mZip = new InitZip();
            mZip.OverWrite = true;
            foreach (string soft in SoftVers)
            {
                if (soft != null && soft.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                {
                    isSucessed = false;
                    continue;
                }
                string[] ReBackS = UWSRuning.UpdateSoft(soft);
                string fileCurPath = strPath + "/" + soft + @".zip";
                base64Decode(_Init._GetFileLocalPath(fileCurPath), ReBackS[0]);
                Thread.Sleep(10);
                mZip._UnZip(fileCurPath, filepath, string.Empty, true);
                myList.Add(fileCurPath);
            }
            string zipFile2 = strPath + @"/UpdateSave3.zip";
            mZip._Zip(null, new string[] { filepath }, zipFile2, filepath + @"/", null, true, true, 0);
            Thread.Sleep(10);
            mZip._UnZip(zipFile2, string.Empty, string.Empty, true);
            foreach (string fls in myList)
            {
                File.Delete(_Init._GetFileLocalPath(fls));
                Thread.Sleep(2);
            }
            File.Delete(_Init._GetFileLocalPath(zipFile2));
            Thread.Sleep(10);
            Directory.Delete(_Init._GetFileLocalPath(filepath), true);
        }
        catch
        {
            isSucessed = false;
        }
        return isSucessed;
    }
    #endregion
    #region//===========系统基础数据更新
    public bool _UpdateSystemData(string[] SoftVers)
    {
        bool isSucessed = true;
        if (SoftVers == null)
        {
            return true;
        }
        if (SoftVers.Length == 1 && _Init._IsEmpty(SoftVers[0]))
        {
            return true;
        }
        foreach (string soft in SoftVers)
        {
            isSucessed = isSucessed && _SysDataUpdate(soft);
        }
        return isSucessed;
    }
    #endregion
    #region//===========基础数据更新
    public bool _UpdateUserData(string[] SoftVers)
    {
        bool isSucessed = true;
        if (SoftVers == null)
        {
            return true;
        }
        if (SoftVers.Length == 1 && _Init._IsEmpty(SoftVers[0]))
        {
            return true;
        }
        foreach (string soft in SoftVers)
        {
            isSucessed = isSucessed && _UseDataUpdate(soft);
        }
        return isSucessed;
    }
    #endregion
    #region//===========更新最新模版
    public bool _UpdateTemplate(string[] SoftVers)
    {
        bool isSucessed = true;
        if (SoftVers == null)
        {
            return true;
        }
        if (SoftVers.Length == 1 && _Init._IsEmpty(SoftVers[0]))
        {
            return true;
        }
        try
        {
            foreach (string soft in SoftVers)
            {
                if (soft.ToLower() == @"pagetemplate")
                {
                    DataSet Pages = _GetSitePages();
                    string FilePath = string.Empty;
                    foreach (DataRow myRow in Pages.Tables[0].Rows)
                    {
                        FilePath = myRow[ContentDB.FilePath].ToString().ToLower();
                        if (File.Exists(_Init._GetFileLocalPath(FilePath)))
                        {
                            string[] HeadAndFootAndBody = _GetWebHeadAndFootAndBody(FilePath);
                            string Newhtml = HeadAndFootAndBody[0].Replace(@"/Templets/",@"/Template/") + HeadAndFootAndBody[2] + HeadAndFootAndBody[1];
                            _Init._FileUpdate(FilePath, Newhtml.Replace(@"/Track/Web/0007", string.Empty).Replace(@"/Track/Web/00070", @"/Track/Web").Replace(@"/Track/Web/0006", @"/Track/Web"), true, @"gb2312");
                            Thread.Sleep(20);
                        }
                    }
                }
            }
        }
        catch
        {
            isSucessed = false;
        }
        return isSucessed;
    }
    #endregion
    #region//===========版本比对
    public bool _CheckNewVer(string HostVer, string ServerVer)
    {
        long HostLong = 0, ServerLong = 0;
        try
        {
            string[] tmp1 = HostVer.Split(' ')[0].ToLower().Split('.');
            HostLong
                = long.Parse(tmp1[0])*100000000000
                + long.Parse(tmp1[1])*1000000000
                + long.Parse(tmp1[2])*100000
                + long.Parse(tmp1[3]);
            string[] tmp2 = ServerVer.Split(' ')[0].ToLower().Split('.');
            ServerLong
                = long.Parse(tmp2[0]) * 100000000000
                + long.Parse(tmp2[1]) * 1000000000
                + long.Parse(tmp2[2]) * 100000
                + long.Parse(tmp2[3]);
        }
        catch
        {
        }
        if (ServerLong <= HostLong)
        {
            return false;
        }
        return true;
    }
    #endregion
    #region//===========页面显示(class='wi-')
    public string _GetPageHtml(string PageInit, string PageHead, string PageBody, string PageFoot, string PageInitJs, string PageFootJs)
    {
        return _GetPageHtml(PageInit, PageHead, PageBody, PageFoot, PageInitJs, PageFootJs, false);
    }
    public string _GetPageHtml(string PageInit, string PageHead, string PageBody, string PageFoot, string PageInitJs, string PageFootJs, bool IsInner)
    {
        StringBuilder PageContent = new StringBuilder();
        if (!_Init._IsEmpty(PageInit))
        {
            PageContent.Append(PageInit);
        }
        if (!_Init._IsEmpty(PageInitJs))
        {
            PageContent.Append(PageInitJs);
        }
        PageContent.Append(@"<!DOCTYPE html");
        PageContent.Append(@" PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN""");
        if (!IsInner)
        {
            PageContent.Append(@" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">");
        }
        else
        {
            PageContent.Append(@" []>");
        }
        if (!_Init._IsEmpty(PageHead))
        {
            PageContent.Append(@"<div>");
            PageContent.Append(PageHead);
            PageContent.Append(@"</div>");
        }
        if (!_Init._IsEmpty(PageBody))
        {
            PageContent.Append(@"<div>");
            PageContent.Append(PageBody);
            PageContent.Append(@"</div>");
        }
        if (!_Init._IsEmpty(PageFoot))
        {
            PageContent.Append(@"<div>");
            PageContent.Append(PageFoot);
            PageContent.Append(@"</div>");
        }
        PageContent.Append(@"</div>");
        PageContent.Append(@"[?]");
        if (!_Init._IsEmpty(PageFootJs))
        {
            PageContent.Append(PageFootJs);
        }
        return PageContent.ToString();
    }
    #endregion
    #region//===========页面初始化
    public string _GetPageInit(string Title, bool IsNew)
    {
        try
        {
            StringBuilder Content = new StringBuilder();
            InitCompany.CompanyStruct SIC = InitCompany.Company;
            if (!IsNew)
            {
                Content.Append(@"<!DOCTYPE html");
                Content.Append(@" PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN""");
                Content.Append(@" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">");
            }
            else
            {
                Content.Append(@"<!DOCTYPE html>");
            }
            Content.Append(@"<html xmlns=""http://www.w3.org/1999/xhtml"">");
            try
            {
                InitEncrypt mye2 = new InitEncrypt();
                string regCode3 = mye2._MD5(RegisterSalt[0] + SIC.SoftNum.ToLower()).Substring(6, 12) + mye2._MD5(RegisterSalt[1] + SIC.RanNum.ToLower()).Substring(6, 12) + mye2._MD5(RegisterSalt[0] + SIC.Domain.ToLower()).Substring(8, 12);
                if (regCode3.ToLower() != SIC.RegisterCode.ToLower())
                {
                    Content.Append(@"<head><meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8"" /><title>");
                    Content.Append(Title);
                    Content.Append(@">>");
                    Content.Append(SIC.PageTitle != null ? SIC.PageTitle.ToString() : string.Empty);
                    Content.Append(@">>");
                    Content.Append(Will.Info.SysInfo.HeadCopyRight.ToString());
                    Content.Append(@"</title>");
                }
                else
                {
                    Content.Append(@"<head><meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8"" /><title>");
                    Content.Append(Title);
                    Content.Append(@">>");
                    Content.Append(SIC.PageTitle != null ? SIC.PageTitle.ToString() : string.Empty);
                    Content.Append(@"</title>");
                }
            }
            catch
            {
                Content.Append(@"<head><meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8"" /><title>");
                Content.Append(Title);
                Content.Append(@">>");
                Content.Append(SIC.PageTitle != null ? SIC.PageTitle.ToString() : string.Empty);
                Content.Append(@"</title>");
            }
            Content.Append(@"<meta http-equiv=""description"" content="""+(SIC.PageDescription != null ? SIC.PageDescription.ToString() : string.Empty)+@"""/>");
            Content.Append(@"[?]");
            Content.Append(@"<meta http-equiv=""keywords"" content="""+(SIC.PageKeywords != null ? SIC.PageKeywords.ToString() : string.Empty)+@"""/>");
            Content.Append(@"<meta name=""generator"" content="""+Will.Info.SysInfo.Generator.ToString()+@"""/>");
            Content.Append(@"<meta name=""author"" content=""" + Will.Info.SysInfo.Author.ToString() + @"""/>");
            Content.Append(@"<meta name=""copyright"" content=""" + Will.Info.SysInfo.Copyright.ToString() + @"""/>");
            Content.Append(@"</head>");
            Content.Append(@"<body>");
            Content.Append(_GetJsScript(@"__WebInfo=new Object();__WebInfo.RelativeRoot=" + _Init.SysRelativePath + @";__WebFunction=new Object();__WebParam=new Object();"));
            Content.Append(_GetJsScriptCall(@"__WebFunction._Init();"));
            Content.Append(_GetJsScriptCall(@"__WebParam._Init();"));
            Content.Append(_GetJsScriptCall(@"__WebInfo._Init();"));
            return Content.ToString();
        }
        catch
        {
            return string.Empty;
        }
    }
    public string _GetPageInit(string Title)
    {
        return _GetPageInit(Title, false);
    }
    #endregion
    #region//===========页面头
    public string _GetPageHead(string PagePath)
    {
        return _GetPageHead(PagePath, true);
    }
    public string _GetPageHead(string PagePath, bool IsShow)
    {
        StringBuilder Content = new StringBuilder();
        InitCompany.CompanyStruct SIC = InitCompany.Company;
        Content.Append(@"<div id=""wi-head-1"">");
        //网站logo
        if (!_Init._IsEmpty(SIC.Logo))
        {
            Content.Append(@"<div id=""wi-head-logo""><a href=""" + _Init.SysRelativePath + ConfigurationManager.AppSettings["DefaultPage"] + @""" target=""_top""><img border=""0"" src=""" + SIC.Logo.ToString() + @"""/></a></div>");
        }
        else
        {
            string SkinUrl = _GetSkinUrl(@"/images/" + Will.Info.SysInfo.LogoImg);
            if (SkinUrl.LastIndexOf(@"wi_logo.gif") > 10)
            {
                Content.Append(@"<div id=""wi-head-logo""><a href=""" + _Init.SysRelativePath + @"/default.aspx"" target=""_top""><img border=""0"" src=""" + Will.Info.SysInfo.LogoImg + @"""/></a></div>");
            }
            else
            {
                Content.Append(@"<div id=""wi-head-logo""><a href=""" + _GetSkinUrl(@"/images/" + Will.Info.SysInfo.LogoImg) + @"""/></a></div>");
            }
        }
        Content.Append(@"</div>");
        Content.Append(@"<div id=""wi-head-2"">");
        if (IsShow)
        {
            //==========登录显示
            Will.User.UserStruct mUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
			bool IsPower = _IsAllow(ref mUser, mUser.Team, mUser.Role, InitPower.PowerType.System.ToString(), OperationType.Edit);
			if (!IsPower)
			{
				Content.Append(@"<a href=""" + _Init.SysRelativePath + @"/Setting/Login.aspx"">" + InitLanguage._GetLan(@"4638CD5D012E7BA7") + @""">" + InitLanguage._GetLan(@"ADE3C1E8F3877B76") + @"</a>");
				if (SIC.PassTxt!=@"7BA0220CFD370CCCFE376880259E3267")
				{
					Content.Append(@"<a href=""" + _Init.SysRelativePath + @"/Setting/Register.aspx"">" + InitLanguage._GetLan(@"F50A4DC9834EBBDF") + @""">" + InitLanguage._GetLan(@"B44FEF3C336E2E97") + @"</a>" );
				}
			}
			else
			{
				bool IsAllow = _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_Disk_Share.ToString(), OperationType.Edit);
				Content.Append(@"<a href=""javascript:;"">" + InitLanguage._GetLan(@"E650AA15DD1EF1DA") + @"</a>" + mUser.Passport + @""">" + mUser.Passport + @"[?]");
				Content.Append(@"<a href=""" + _Init._GetFileRelativeUrl(@"/Setting/LoginOut.aspx") + @""">" + InitLanguage._GetLan(@"30DC02AFF101D25A") + @""">" + InitLanguage._GetLan(@"038386E2550A54D4") + @"</a>");
                if (mUser.Passport.ToLower() == SIC.AdminUser.ToLower() && IsAllow != false)
                {
					Content.Append(@"<a href=""" + _Init._GetFileRelativeUrl(@"/Web/CenterSetup.aspx") + @""">" + InitLanguage._GetLan(@"330E5977154BB6A5") + @""">" + InitLanguage._GetLan(@"80C646ED9F31D6E7") + @"</a>");
                }
                else 
                {
                    Content.Append(@"<a href=""#"">" + InitLanguage._GetLan(@"330E5977154BB6A5") + @""">" + InitLanguage._GetLan(@"80C646ED9F31D6E7") + @"</a>");
                }
				bool IsAllow2 = Power._IsAllow(mUser.Team, mUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.MultiDelete);
				if (IsAllow2)
				{
					Content.Append(@"<a href=""" + _Init._GetFileRelativeUrl(@"/Web/WebPageList.aspx") + @""">" + InitLanguage._GetLan(@"83BAD8B6BC488163") + @"</a>");
				}
				else
				{
					Content.Append(@"<a href=""#"">" + InitLanguage._GetLan(@"83BAD8B6BC488163") + @"</a>");
                }
                if (_Init._IsEmpty(SIC.SoftNum))
                {
                    Content.Append(@"<a href=""" + Will.Info.SysInfo.LinkHelp + @""">" + InitLanguage._GetLan(@"524CF34B90F679DC") + @"[?]" + InitLanguage._GetLan(@"062C7351615458AA") + @"</a>");
                }
                else
                {
                    string myemailsimg = _GetMesIcon(true);
                    myemailsimg = myemailsimg + @"　　";
                    Content.Append(@"<a href=""#"">" + myemailsimg + @"[?]" + InitLanguage._GetLan(@"524CF34B90F679DC") + @""">" + InitLanguage._GetLan(@"062C7351615458AA") + @"</a>");
                }
				Content.Append(@"<a href=""" + _Init._GetFileRelativeUrl(@"/Setting/Personal.aspx") + @""">" + InitLanguage._GetLan(@"B0485FC6FA2ireqln") + @""">" + InitLanguage._GetLan(@"041E67EBE331B886") + @"</a>");
			}
        }
        Content.Append(@"</div>");
        if (IsShow)
        {
            Content.Append(@"<div id=""wi-head-4"">");
            Content.Append(@"<div id=""wi-head-title"">" + _Init._GetFileRelativeUrl(@"[?]") + @"[?]" + InitLanguage._GetLan(@"20C7AE5D8DD7CA7B") + @"</div>");
            Content.Append(@"<div id=""wi-head-copy"">" + (PagePath.ToLower().Substring(0, 7) == @"/web/app" ? @"[?]" : @"[?]") + @"|<a href=""" + _Init._GetFileRelativeUrl(@"/Web/SysOnlineService.aspx") + @""">" + InitLanguage._GetLan(@"EE3EEC39653913C4") + @"</div>");
            Content.Append(@"</div>");
        }
        return Content.ToString();
    }
    #endregion
    #region//===========页面尾
    public string _GetPageFoot(string ProcessedTime, bool IsNoSign)
	{
		try
		{
			StringBuilder Content = new StringBuilder();
			InitCompany.CompanyStruct SIC = InitCompany.Company;
			//======尾导航
			Content.Append(@"<div>");
			Content.Append(@"<div id=""wi-foot-1"">");
			Content.Append(@"<div id=""wi-foot-2"">");
			//==================版权
			Content.Append(@"<div id=""wi-foot-copyright"">");
			try
			{
				if (_Init._IsEmpty(SIC.SoftNum))
				{
					Content.Append(@"Copyright&copy;" + Will.Info.SysInfo.EnName.ToString() + @" All rights reserved");
				}
				else
				{
					Content.Append(@"<a href=""#"">海洋信息管理系統 All Rights Reserved</a>");
				}
			}
			catch
			{
				Content.Append(@"<a href=""#"">海洋信息管理系統 All Rights Reserved</a>");
			}
            Content.Append(@"備案號:" + SIC.FootInformation + @"</a>");
			Content.Append(@"</div>");
			//======页面执行时间
			Content.Append(@"<div id=""wi-foot-info"">");
			Content.Append(_GetJsScript(@"document.title=__WebInfo.PageTitle+' Powered By '+__WebInfo.SysName;"));
			Content.Append(@"</div>");
			Content.Append(@"</div>");
			Content.Append(@"</div>");
			return Content.ToString();
		}
		catch
		{
			return string.Empty;
		}
	}
    public string _GetPageFoot(string ProcessedTime)
    {
        return _GetPageFoot(ProcessedTime, false);
    }
	#endregion
	#region//===========系统菜单
	public string _GetMainMenu(string PageName)
	{
		Will.User.UserStruct mUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
		StringBuilder Content = new StringBuilder();
		Hashtable myTable = Tree._GetTree(TreeType.TreeTypeDefault);
		//-----Root
		IEnumerator curTreeKey = Tree._GetTreeRoot(TreeType.TreeTypeDefault).GetEnumerator();
		while (curTreeKey.MoveNext())
		{
			string curTreeRID = (string)curTreeKey.Current;
			Tree.TreeStruct curTree = (Tree.TreeStruct)myTable[curTreeRID];
			Content.Append(@"<tr>");
			Content.Append(@"<td>" + curTree.Name);
			Content.Append(@"</tr>");
			if (curTree.Child != null)
			{
				Content.Append(@"<tr>");
				Content.Append(@"<td onmouseover=""javascript:this.className = 'm3_01_sel';"" onmouseout=""javascript:this.className = 'm3_01';"">");
				//====二级
				foreach (string curChildRID in curTree.Child)
				{
					Tree.TreeStruct curRootTree = (Tree.TreeStruct)myTable[curChildRID];
					_IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.View);
					bool SelTest = false;
					if (curRootTree.Name.ToLower() == @"config")
					{
						if (PageName.ToLower().IndexOf(@"/administrator.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/teamset.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/powerset.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/rangeset.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/phonebook.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/personinfo.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/message.aspx") != -1)
						{
							SelTest = true;
						}
					}
					if (curRootTree.Name.ToLower() == @"diskmanager")
					{
						if (PageName.ToLower().IndexOf(@"/businessflow.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/documentlist.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/businessflow.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/messageboard.aspx") != -1)
						{
							SelTest = true;
						}
					}
					if (curRootTree.Name.ToLower() == @"sitemanager")
					{
						if (PageName.ToLower().IndexOf(@"/sysonlineservice.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/templateview.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/sys/online.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/sys/onlineselect.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/platformset.aspx") != -1)
						{
							SelTest = true;
						}
					}
					if (curRootTree.Name.ToLower() == @"webdbcontent")
					{
						if (PageName.ToLower().IndexOf(@"/webarticle.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/webarticlelist.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/webproduct.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/webproductlist.aspx") != -1)
						{
							SelTest = true;
						}
					}
					if (curRootTree.Name.ToLower() == @"webmultimedia")
					{
						if (PageName.ToLower().IndexOf(@"/webalbum.aspx") != -1
							|| PageName.ToLower().IndexOf(@"/webalbumimglist.aspx") != -1)
						{
							SelTest = true;
						}
					}
					if (curRootTree.Href.ToLower().IndexOf(PageName.ToLower()) != -1 || SelTest)
					{
						Content.Append(@"<tr><td>" + curRootTree.Name + @"</td></tr>");
					}
					else
					{
						bool IsPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.Edit);
						if (curRootTree.Name == @"Info")
						{
							IsPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.MultiDelete);
						}
						if (IsPower)
						{
							Content.Append(@"<tr><td><a href=""" + curRootTree.Href + @""">" + curRootTree.Name + @"</a></td></tr>");
						}
						else
						{
							Content.Append(@"<tr><td class=""none"">" + InitLanguage._GetLan(@"811D384EC0B90A07") + @">" + curRootTree.Name + @"</td></tr>");
						}
					}
				}
				Content.Append(@"</table></td>");
				Content.Append(@"</tr>");
			}
		}
		return Content.ToString();
	}
	#endregion
	#region//===========网站设置菜单
	public string _GetConfigMenu(string PageName)
	{
		Will.User.UserStruct mUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
		InitCompany.CompanyStruct SIC = InitCompany.Company;
		//---
		StringBuilder ReBack = new StringBuilder();
		ReBack.Append(@"<table class=""layoutTableStatic"" cellspacing=""0"" cellpadding=""0"">");
		Hashtable myTable = Tree._GetTree(TreeType.TreeTypeConfig);
		string curPage = PageName;
		IEnumerator curTreeKey = Tree._GetTreeRoot(TreeType.TreeTypeConfig).GetEnumerator();
		while (curTreeKey.MoveNext())
		{
			string curTreeRID = (string)curTreeKey.Current;
			Tree.TreeStruct curTree = (Tree.TreeStruct)myTable[curTreeRID];
			ReBack.Append(@"<tr>");
			ReBack.Append(curTree.Name);
			ReBack.Append(@"</tr>");
			if (curTree.Child != null)
			{
				foreach (string curChildRID in curTree.Child)
				{
					ReBack.Append(@"<tr>");
					Tree.TreeStruct curRootTree = (Tree.TreeStruct)myTable[curChildRID];
					bool IsListPower = true;
					if (!_Init._IsEmpty(curRootTree.Power))
					{
						IsListPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.View);
					}
					if (IsListPower)
					{
						if (curRootTree.Href.ToLower().IndexOf(curPage.ToLower()) != -1)
						{
							ReBack.Append(@"<td class=""itemsel"">" + curRootTree.Name + @"</td>");
						}
						else
						{
							bool IsPower = true;
							if (!_Init._IsEmpty(curRootTree.Power))
							{
								IsPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.Edit);
							}
							if (curRootTree.Name == @"[?]" || curRootTree.Name == @"[?]" || curRootTree.Name == @"[?]")
							{
								if (mUser.Passport.ToLower() != SIC.AdminUser.ToLower())
								{
									IsPower = false;
								}
							}
							if (IsPower)
							{
								ReBack.Append(@"<td><a href=""" + curRootTree.Href + @""">" + curRootTree.Name + @"</a>");
							}
							else
							{
								ReBack.Append(@"<td onmouseover=""javascript:this.className = 'notallowsel';"" onmouseout=""javascript:this.className = 'notallow';""><span class=""notallow"">" + InitLanguage._GetLan(@"2BB0981946EE233B") + @">" + curRootTree.Name + @"</span></td>");
							}
						}
					}
					ReBack.Append(@"</tr>");
				}
			}
		}
		ReBack.Append(@"</table>");
		return ReBack.ToString();
	}
	#endregion
	#region//===========个人设置菜单
	public string _GetPersonalMenu(string PageName)
	{
		Will.User.UserStruct mUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
		//---
		StringBuilder ReBack = new StringBuilder();
		ReBack.Append(@"<table class=""layoutTableStatic"" cellspacing=""0"" cellpadding=""0"">");
		Hashtable myTable = Tree._GetTree(TreeType.TreeTypePersonal);
		string curPage = PageName;
		IEnumerator curTreeKey = Tree._GetTreeRoot(TreeType.TreeTypePersonal).GetEnumerator();
		while (curTreeKey.MoveNext())
		{
			string curTreeRID = (string)curTreeKey.Current;
			Tree.TreeStruct curTree = (Tree.TreeStruct)myTable[curTreeRID];
			ReBack.Append(@"<tr>");
			ReBack.Append(curTree.Name);
			ReBack.Append(@"</tr>");
			if (curTree.Child != null)
			{
				foreach (string curChildRID in curTree.Child)
				{
					ReBack.Append(@"<tr>");
					Tree.TreeStruct curRootTree = (Tree.TreeStruct)myTable[curChildRID];
					bool IsListPower = true;
					if (!_Init._IsEmpty(curRootTree.Power))
					{
						IsListPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.View);
					}
					if (IsListPower)
					{
						if (curRootTree.Href.ToLower().IndexOf(curPage.ToLower()) != -1)
						{
							ReBack.Append(@"<td class=""itemsel"">" + curRootTree.Name + @"</td>");
						}
						else
						{
							bool IsPower = true;
							if (!_Init._IsEmpty(curRootTree.Power))
							{
								IsPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.Edit);
							}
							if (IsPower)
							{
								ReBack.Append(@"<td><a href=""" + curRootTree.Href + @""">" + curRootTree.Name + @"</a>");
							}
							else
							{
								ReBack.Append(@"<td onmouseover=""javascript:this.className = 'notallowsel';"" onmouseout=""javascript:this.className = 'notallow';""><span class=""notallow"">" + InitLanguage._GetLan(@"2BB0981946EE233B") + @">" + curRootTree.Name + @"</span></td>");
							}
						}
					}
					ReBack.Append(@"</tr>");
				}
			}
		}
		ReBack.Append(@"</table>");
		return ReBack.ToString();
	}
	#endregion
	#region//===========管理盘菜单
	public string _GetBoxMenu(string PageName)
	{
		Will.User.UserStruct mUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
		//---
		StringBuilder ReBack = new StringBuilder();
		ReBack.Append(@"<table class=""layoutTableStatic"" cellspacing=""0"" cellpadding=""0"">");
		Hashtable myTable = Tree._GetTree(TreeType.TreeTypeDiskManager);
		string curPage = PageName;
		IEnumerator curTreeKey = Tree._GetTreeRoot(TreeType.TreeTypeDiskManager).GetEnumerator();
		while (curTreeKey.MoveNext())
		{
			string curTreeRID = (string)curTreeKey.Current;
			Tree.TreeStruct curTree = (Tree.TreeStruct)myTable[curTreeRID];
			ReBack.Append(@"<tr>");
			ReBack.Append(curTree.Name);
			ReBack.Append(@"</tr>");
			if (curTree.Child != null)
			{
				foreach (string curChildRID in curTree.Child)
				{
					ReBack.Append(@"<tr>");
					Tree.TreeStruct curRootTree = (Tree.TreeStruct)myTable[curChildRID];
					bool IsListPower = true;
					if (!_Init._IsEmpty(curRootTree.Power))
					{
						IsListPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.View);
					}
					if (IsListPower)
					{
						if (curRootTree.Href.ToLower().IndexOf(curPage.ToLower()) != -1)
						{
							ReBack.Append(@"<td class=""itemsel"">" + curRootTree.Name + @"</td>");
						}
						else
						{
							bool IsPower = true;
							if (!_Init._IsEmpty(curRootTree.Power))
							{
								IsPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.Edit);
							}
							if (IsPower)
							{
								ReBack.Append(@"<td><a href=""" + curRootTree.Href + @""">" + curRootTree.Name + @"</a>");
							}
							else
							{
								ReBack.Append(@"<td onmouseover=""javascript:this.className = 'notallowsel';"" onmouseout=""javascript:this.className = 'notallow';""><span class=""notallow"">" + InitLanguage._GetLan(@"2BB0981946EE233B") + @">" + curRootTree.Name + @"</span></td>");
							}
						}
					}
					ReBack.Append(@"</tr>");
				}
			}
		}
		ReBack.Append(@"</table>");
		return ReBack.ToString();
	}
	#endregion
	#region//===========搜索引擎优化菜单
	public string _GetSEOMenu(string PageName)
	{
		Will.User.UserStruct mUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
		//---
		StringBuilder ReBack = new StringBuilder();
		ReBack.Append(@"<table class=""layoutTableStatic"" cellspacing=""0"" cellpadding=""0"">");
		Hashtable myTable = Tree._GetTree(TreeType.TreeTypeSEO);
		string curPage = PageName;
		IEnumerator curTreeKey = Tree._GetTreeRoot(TreeType.TreeTypeSEO).GetEnumerator();
		while (curTreeKey.MoveNext())
		{
			string curTreeRID = (string)curTreeKey.Current;
			Tree.TreeStruct curTree = (Tree.TreeStruct)myTable[curTreeRID];
			ReBack.Append(@"<tr>");
			ReBack.Append(curTree.Name);
			ReBack.Append(@"</tr>");
			if (curTree.Child != null)
			{
				foreach (string curChildRID in curTree.Child)
				{
					ReBack.Append(@"<tr>");
					Tree.TreeStruct curRootTree = (Tree.TreeStruct)myTable[curChildRID];
					bool IsListPower = true;
					if (!_Init._IsEmpty(curRootTree.Power))
					{
						IsListPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.View);
					}
					if (IsListPower)
					{
						if (curRootTree.Href.ToLower().IndexOf(curPage.ToLower()) != -1)
						{
							ReBack.Append(@"<td class=""itemsel"">" + curRootTree.Name + @"</td>");
						}
						else
						{
							bool IsPower = true;
							if (!_Init._IsEmpty(curRootTree.Power))
							{
								IsPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.Edit);
							}
							if (IsPower)
							{
								ReBack.Append(@"<td><a href=""" + curRootTree.Href + @""">" + curRootTree.Name + @"</a>");
							}
							else
							{
								ReBack.Append(@"<td onmouseover=""javascript:this.className = 'notallowsel';"" onmouseout=""javascript:this.className = 'notallow';""><span class=""notallow"">" + InitLanguage._GetLan(@"2BB0981946EE233B") + @">" + curRootTree.Name + @"</span></td>");
							}
						}
					}
					ReBack.Append(@"</tr>");
				}
			}
		}
		ReBack.Append(@"</table>");
		return ReBack.ToString();
	}
	#endregion
	#region//===========扩展功能菜单
	public string _GetExpandMenu(string PageName)
	{
		Will.User.UserStruct mUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
		//---
		StringBuilder ReBack = new StringBuilder();
		ReBack.Append(@"<table class=""layoutTableStatic"" cellspacing=""0"" cellpadding=""0"">");
		Hashtable myTable = Tree._GetTree(TreeType.TreeTypeWebExpand);
		string curPage = PageName;
		IEnumerator curTreeKey = Tree._GetTreeRoot(TreeType.TreeTypeWebExpand).GetEnumerator();
		while (curTreeKey.MoveNext())
		{
			string curTreeRID = (string)curTreeKey.Current;
			Tree.TreeStruct curTree = (Tree.TreeStruct)myTable[curTreeRID];
			ReBack.Append(@"<tr>");
			ReBack.Append(curTree.Name);
			ReBack.Append(@"</tr>");
			if (curTree.Child != null)
			{
				foreach (string curChildRID in curTree.Child)
				{
					ReBack.Append(@"<tr>");
					Tree.TreeStruct curRootTree = (Tree.TreeStruct)myTable[curChildRID];
					bool IsListPower = true;
					if (!_Init._IsEmpty(curRootTree.Power))
					{
						IsListPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.View);
					}
					if (IsListPower)
					{
						if (curRootTree.Href.ToLower().IndexOf(curPage.ToLower()) != -1)
						{
							ReBack.Append(@"<td class=""itemsel"">" + curRootTree.Name + @"</td>");
						}
						else
						{
							bool IsPower = true;
							if (!_Init._IsEmpty(curRootTree.Power))
							{
								IsPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.Edit);
							}
							if (IsPower)
							{
								ReBack.Append(@"<td><a href=""" + curRootTree.Href + @""">" + curRootTree.Name + @"</a>");
							}
							else
							{
								ReBack.Append(@"<td onmouseover=""javascript:this.className = 'notallowsel';"" onmouseout=""javascript:this.className = 'notallow';""><span class=""notallow"">" + InitLanguage._GetLan(@"2BB0981946EE233B") + @">" + curRootTree.Name + @"</span></td>");
							}
						}
					}
					ReBack.Append(@"</tr>");
				}
			}
		}
		ReBack.Append(@"</table>");
		return ReBack.ToString();
	}
	#endregion
	#region//===========SEO策略菜单
	public string _GetSEOInteractMenu(string PageName)
	{
		Will.User.UserStruct mUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
		//---
		StringBuilder ReBack = new StringBuilder();
		ReBack.Append(@"<table class=""layoutTableStatic"" cellspacing=""0"" cellpadding=""0"">");
		Hashtable myTable = Tree._GetTree(TreeType.TreeTypeSEOInteract);
		string curPage = PageName;
		IEnumerator curTreeKey = Tree._GetTreeRoot(TreeType.TreeTypeSEOInteract).GetEnumerator();
		while (curTreeKey.MoveNext())
		{
			string curTreeRID = (string)curTreeKey.Current;
			Tree.TreeStruct curTree = (Tree.TreeStruct)myTable[curTreeRID];
			ReBack.Append(@"<tr>");
			ReBack.Append(curTree.Name);
			ReBack.Append(@"</tr>");
			if (curTree.Child != null)
			{
				foreach (string curChildRID in curTree.Child)
				{
					ReBack.Append(@"<tr>");
					Tree.TreeStruct curRootTree = (Tree.TreeStruct)myTable[curChildRID];
					bool IsListPower = true;
					if (!_Init._IsEmpty(curRootTree.Power))
					{
						IsListPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.View);
					}
					if (IsListPower)
					{
						if (curRootTree.Href.ToLower().IndexOf(curPage.ToLower()) != -1)
						{
							ReBack.Append(@"<td class=""itemsel"">" + curRootTree.Name + @"</td>");
						}
						else
						{
							bool IsPower = true;
							if (!_Init._IsEmpty(curRootTree.Power))
							{
								IsPower = _IsAllow2(mUser.Team, mUser.Role, curRootTree.Power, OperationType.Edit);
							}
							if (IsPower)
							{
								ReBack.Append(@"<td><a href=""" + curRootTree.Href + @""">" + curRootTree.Name + @"</a>");
							}
							else
							{
								ReBack.Append(@"<td onmouseover=""javascript:this.className = 'notallowsel';"" onmouseout=""javascript:this.className = 'notallow';""><span class=""notallow"">" + InitLanguage._GetLan(@"2BB0981946EE233B") + @">" + curRootTree.Name + @"</span></td>");
							}
						}
					}
					ReBack.Append(@"</tr>");
				}
			}
		}
		ReBack.Append(@"</table>");
		return ReBack.ToString();
	}
	#endregion
	#region//===========左侧信息盘,需要root标签
	public string _GetLeftInfoBox(string Title, string Content)
	{
		return _GetLeftInfoBox_Run(Title, Content);
	}
	protected string _GetLeftInfoBox_Run(string Title, string Content)
	{
		StringBuilder ReBack = new StringBuilder();
		if (!_Init._IsEmpty(Title))
		{
			ReBack.Append(@"<tr>");
			ReBack.Append(Title);
			ReBack.Append(@"</tr>");
		}
		ReBack.Append(@"<tr>");
		ReBack.Append(@"<td class=""infobox"">");
		ReBack.Append(Content);
		ReBack.Append(@"</td>");
		ReBack.Append(@"</tr>");
		return ReBack.ToString();
	}
	#endregion
	#region//===========页面中间的盘标签
	public string _GetMidTitleBox(string Title)
	{
		return _GetMidTitleBox_Run(Title);
	}
	protected string _GetMidTitleBox_Run(string Title)
	{
		StringBuilder ReBack = new StringBuilder();
		ReBack.Append(@"<div id=""wi-sysbox-title"">");
		ReBack.Append(Title);
		ReBack.Append(@"</div>");
		return ReBack.ToString();
	}
	#endregion
	#region//===========页面中间的盘
	public string _GetInfoBox(string HtmlCode)
	{
		return _GetInfoBox_Run(HtmlCode);
	}
	protected string _GetInfoBox_Run(string HtmlCode)
	{
		StringBuilder ReBack = new StringBuilder();
        ReBack.Append(@"<div id=""wi-sysbox-2"">");
		ReBack.Append(HtmlCode);
        ReBack.Append(@"</div>");
		return ReBack.ToString();
	}
	#endregion
    #region//===========动作HTML更新
    /// <summary>
    /// 动作更新处理
    /// </summary>
    /// <param name="Detail"></param>
    /// <returns></returns>
    public string AutoChangeImg(string Detail)
    {
        Detail = AutoChangeImg_Child(Detail);
        return AutoChangeLink(Detail);
    }
    /// <summary>
    /// 动作更新处理
    /// </summary>
    /// <param name="Detail"></param>
    /// <returns></returns>
    private string AutoChangeImg_Child(string Detail)
    {
        StringBuilder ReBack = new StringBuilder();
        try
        {
            Will.Text mTexts = new Will.Text();
            int begin = 0, lengthInit = Detail.Length, beginNew = 0, endNew = -1;
            string preLinkInit = string.Empty;
            string preLink = string.Empty;
            //=================标准过程
            while (begin != -1)
            {
                begin = mTexts.FindIndex(Detail.ToLower(), @"<img src", false);
                if (begin != -1)
                {
                    preLinkInit = Detail.Substring(begin, lengthInit - begin);
                    beginNew = mTexts.FindIndex(preLinkInit.ToLower(), @"src=", false);
                    if (begin != -1)
                    {
                        endNew = mTexts.FindIndex(preLinkInit.Substring(beginNew + 5, preLinkInit.Length - beginNew - 5), @" ", false);
                        preLinkInit = endNew > 0 ? preLinkInit.Substring(beginNew + 5, endNew) : string.Empty;
                        preLinkInit = preLinkInit.Replace(@"""", string.Empty).Replace(@"'", string.Empty).Replace(@"”", string.Empty);
                        string strTemp = _Init._GetFileFullName(preLinkInit).ToLower();
                        if ((preLinkInit.ToLower().IndexOf(ConfigurationManager.AppSettings["AttachmentDir"].ToLower()) != -1 && preLinkInit.ToLower().Substring(0, 1) == @"/"))
                        {
                            if (strTemp.IndexOf(@".gif") != -1 || strTemp.IndexOf(@".jpg") != -1 || strTemp.IndexOf(@".png") != -1 || strTemp.IndexOf(@".bmp") != -1 || strTemp.IndexOf(@".jpeg") != -1)
                            {
                                //并且不包含“http://”时
                                if (preLinkInit.ToLower().IndexOf(@"http://") == -1)
                                {
                                    //没有设置时
                                    if (_Init.SysRelativePath.Length > 1)
                                    {
                                        //绝对时
                                        if (preLinkInit.ToLower().Substring(0, 1) == @"/")
                                        {
                                            preLink = @"http://" + _GetDomainAndPort().ToLower() + _Init.SysRelativePath + preLinkInit.Substring(1);
                                        }
                                        else
                                        {
                                            preLink = @"http://" + _GetDomainAndPort().ToLower() + _Init.SysRelativePath + preLinkInit;
                                        }
                                    }
                                    else
                                    {
                                        preLink = preLinkInit;
                                    }
                                }
                                else
                                {
                                    preLink = preLinkInit;
                                }
                            }
                            else
                            {
                                preLink = preLinkInit;
                            }
                        }
                        else
                        {
                            preLink = preLinkInit;
                        }
                    }
                    else
                    {
                        preLinkInit = string.Empty;
                    }
                    //===========
                    if (!_Init._IsEmpty(preLinkInit))
                    {
                        ReBack.Append(Detail.Substring(0, begin + beginNew + 5) + @"" + preLink);
                        Detail = Detail.Substring(begin + beginNew + 5 + endNew, lengthInit - endNew - begin - beginNew - 5);
                        lengthInit = Detail.Length;
                    }
                    else
                    {
                        ReBack.Append(Detail);
                        break;
                    }
                }
                else
                {
                    ReBack.Append(Detail);
                }
            }
            return ReBack.ToString();
        }
        catch
        {
            return string.Empty;
        }
    }
    /// <summary>
    /// 动作更新处理
    /// </summary>
    /// <param name="Detail"></param>
    /// <returns></returns>
    public string AutoChangeLink(string Detail)
    {
        StringBuilder ReBack = new StringBuilder();
        try
        {
            Will.Text mTexts = new Will.Text();
            int begin = 0, lengthInit = Detail.Length, beginNew = 0, endNew = -1;
            string preLinkInit = string.Empty;
            string preLink = string.Empty;
            //=================标准过程
            while (begin != -1)
            {
                begin = mTexts.FindIndex(Detail.ToLower(), @"<a href=", false);
                if (begin != -1)
                {
                    preLinkInit = Detail.Substring(begin, lengthInit - begin);
                    beginNew = mTexts.FindIndex(preLinkInit.ToLower(), @"href=", false);
                    if (begin != -1)
                    {
                        endNew = mTexts.FindIndex(preLinkInit.Substring(beginNew + 6, preLinkInit.Length - beginNew - 6), @" ", false);
                        preLinkInit = endNew > 0 ? preLinkInit.Substring(beginNew + 6, endNew) : string.Empty;
                        preLinkInit = preLinkInit.Replace(@"""", string.Empty).Replace(@"'", string.Empty).Replace(@"”", string.Empty);
                        if (preLinkInit.ToLower().Substring(0, 1) == @"/" && preLinkInit.ToLower().IndexOf(@"http://") == -1)
                        {
                            if (_Init.SysRelativePath.Length > 1)
                            {
                                if (preLinkInit.ToLower().Substring(0, 1) == @"/")
                                {
                                    preLink = @"http://" + _GetDomainAndPort().ToLower() + _Init.SysRelativePath + preLinkInit.Substring(1);
                                }
                                else
                                {
                                    preLink = @"http://" + _GetDomainAndPort().ToLower() + _Init.SysRelativePath + preLinkInit;
                                }
                            }
                            else
                            {
                                preLink = preLinkInit;
                            }
                        }
                        else
                        {
                            preLink = preLinkInit;
                        }
                    }
                    else
                    {
                        preLinkInit = string.Empty;
                    }
                    //===========
                    if (!_Init._IsEmpty(preLinkInit))
                    {
                        ReBack.Append(Detail.Substring(0, begin + beginNew + 6) + @"" + preLink);
                        Detail = Detail.Substring(begin + beginNew + 6 + endNew, lengthInit - endNew - begin - beginNew - 6);
                        lengthInit = Detail.Length;
                    }
                    else
                    {
                        ReBack.Append(Detail);
                        break;
                    }
                }
                else
                {
                    ReBack.Append(Detail);
                }
            }
            return ReBack.ToString();
        }
        catch
        {
            return string.Empty;
        }
    }
    #endregion
    #region//===========输出代码信息抽离
    /// <summary>
    /// 国际化字符信息抽离
    /// </summary>
    /// <param name="FilePath"></param>
    /// <returns></returns>
    public string[] _GetWebHeadAndFootAndBody(string FilePath)
    {
        return _GetCodeHeadAndFootAndBody(_Init._GetFileCode(FilePath));
    }
    /// <summary>
    /// 国际化字符信息抽离
    /// </summary>
    /// <param name="FileCode"></param>
    /// <returns></returns>
    public string[] _GetCodeHeadAndFootAndBody(string FileCode)
    {
        int Len = FileCode.Length;
        int Head = FileCode.IndexOf(@"</head>");
        if (Head != -1) { Head += 24; }
        int Foot = FileCode.LastIndexOf(@"</html>");
        string SubHead = Head > 0 && Head != -1 ? FileCode.Substring(0, Head) : string.Empty;
        string SubFoot = Foot < Len && Foot != -1 ? FileCode.Substring(Foot, Len - Foot) : string.Empty;
        Will.Text mText = new Will.Text();
        string rec1 = mText.ExtractBetween(SubHead, @"<script", @"</script>");
        string rec2 = mText.ExtractBetween(SubFoot, @"<script", @"</script>");
        string[] ReBack = new string[]{
            SubHead,
            SubFoot,
            Head > 0 && Head < Foot ? FileCode.Substring(Head, Foot - Head) : string.Empty,
            rec1,
            rec2
        };
        return ReBack;
    }
    #endregion
    #region//===========系统参数抽离
    /// <summary>
    /// 系统参数抽离
    /// </summary>
    /// <returns></returns>
    public Hashtable _GetAllParas()
    {
        string CPara = _GetRequestForm(@"_ReWordPage");
        string CValue = _GetRequestForm(@"_ReWordKeyValue");
        Hashtable ReBack = new Hashtable();
        if (_Init._IsEmpty(CPara) && _Init._IsEmpty(CValue))
        {
            return null;
        }
        if (!_Init._IsEmpty(CValue))
        {
            string[] Key = CValue.Split(',');
            for (int i = 0; i < Key.Length; i++)
            {
                if (!_Init._IsEmpty(Key[i].ToString()))
                {
                    ReBack[Key[i].ToString()] = _GetRequestForm(Key[i].ToString().Trim());
                }
            }
            ReBack[@"temp_value"] = CPara.Trim();
            ReBack[@"temp_key"] = CValue.Trim();
            return ReBack;
        }
        ReBack[@"temp_value"] = CPara.Trim();
        return ReBack;
    }
    #endregion
    #region//===========邮件发送功能集
    /// <summary>
    /// 信息发送
    /// </summary>
    public void _SendEmail(string ToEmail, string Domain, string ToTitle, string ToBody)
    {
        InitCompany.CompanyStruct SIC = InitCompany.Company;
        System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(ConfigurationManager.AppSettings["EmailSmtpServer"].ToString(), int.Parse(ConfigurationManager.AppSettings["EmailSmtpServerPort"].ToString()));
        System.Net.Mail.MailMessage Message = new System.Net.Mail.MailMessage();
        client.Credentials = new System.Net.NetworkCredential(ConfigurationManager.AppSettings["EmailSmtpUser"].ToString(), _Init._IsEmpty(ConfigurationManager.AppSettings["EmailSmtpPsd"].ToString()) ? StaticTT : ConfigurationManager.AppSettings["EmailSmtpPsd"].ToString());
        client.EnableSsl = ConfigurationManager.AppSettings["EmailSslUse"].ToString().ToLower() == @"true" ? true : false;
        System.Net.Mail.MailAddress fromAddress = new System.Net.Mail.MailAddress(ConfigurationManager.AppSettings["EmailSenderAddress"].ToString(), @"[?]");
        System.Net.Mail.MailAddress myMailAddress = new System.Net.Mail.MailAddress(ToEmail, InitLanguage._GetLan(@"53A11076F80431BE"));
        Message.To.Add(myMailAddress);
        Message.From = fromAddress;
        Message.Subject = ToTitle + @"_" + SIC.PageTitle + @" " + Domain + @"";
        Message.Body = ToBody;
        Message.IsBodyHtml = true;
        Message.Priority = System.Net.Mail.MailPriority.Normal;
        client.Send(Message);
    }
    #endregion
    #region//===========CS代码运行
    /// <summary>
    /// CS代码运行（分段处理）
    /// </summary>
    /// <returns></returns>
    public string _GetCsCodeResult(string Code, string PageName)
    {
        //----回环剔除处理
        int LenMax = 5800;
        int LenCode = Code.Length;
        if (LenCode < LenMax)
        {
            return _GetCsCodeResult_Child(Code, PageName);
        }
        Will.Text mTxt = new Will.Text();
        int begin = 0;
        StringBuilder ReBack = new StringBuilder();
        for (int CRun = 1; CRun <= 88; CRun++)
        {
            int Len = 5688;
            if (Len + begin > LenCode)
            {
                Len = LenCode - begin;
            }
            int LenReg = mTxt.FindLastIndex(Code.Substring(begin, Len), @"</wi-code>", false) + 11;
            ReBack.Append(_GetCsCodeResult_Child(Code.Substring(begin, LenReg), PageName));
            begin += LenReg;
            if (begin >= LenCode)
            {
                break;
            }
            int LenBack = mTxt.FindIndex(Code.Substring(begin, LenCode - begin), @"<wi-textarea", false);
            if (LenBack == -1)
            {
                break;
            }
        }
        return ReBack.ToString();
    }
    /// <summary>
    /// CS代码运行
    /// </summary>
    /// <returns></returns>
    private string _GetCsCodeResult_Child(string Code, string PageName)
    {
        try
        {
            StringBuilder ReBack = new StringBuilder();
            Will.Text mTxt = new Will.Text();
            int iBegin = mTxt.FindIndex(Code, @"<wi-textarea", false);
            int iEnd = -1;
            if (iBegin != -1)
            {
                InitCompany.CompanyStruct SIC = InitCompany.Company;
				iEnd = mTxt.FindIndex(Code, @"</wi-code>", false) + 11;
				string TextareaCode = Code.Substring(iBegin, iEnd - iBegin);
				string ShowName = mTxt.ExtractBetween(TextareaCode, @"ShowName='", @"'");
				string ShowTitle = mTxt.ExtractBetween(TextareaCode, @"ShowTitle='", @"'");
				string ShowWidth = mTxt.ExtractBetween(TextareaCode, @"[?]", @"'");
				string ShowHeight = mTxt.ExtractBetween(TextareaCode, @"[?]", @"'");
				string ShowQuote = mTxt.ExtractBetween(TextareaCode, @"ShowQuote='", @"'");
				string ShowClass = mTxt.ExtractBetween(TextareaCode, @"class='", @"'");
				ShowClass = _Init._IsEmpty(ShowClass) ? string.Empty : ShowClass;
				ShowClass = ShowClass.Replace(@"TT-wxhx", @"TT-.");
				ShowClass = Server.UrlDecode(Server.HtmlDecode(ShowClass));
				string[] ShowParClass = ShowClass.Split(new char[] { ',' });
				string ShowCode = mTxt.ExtractBetween(TextareaCode, @"ShowCode='", @"'");
				string ShowPower = mTxt.ExtractBetween(TextareaCode, @"[?]", @"'");
				string CheckPower = @"true";
				if (!_Init._IsEmpty(ShowPower) && ShowPower.ToLower() != @"all" && ShowPower.ToLower() != @"none" && ShowPower.ToLower() == @"null")
				{
					CheckPower = @"false";
				}
				string ShowStyle = mTxt.ExtractBetween(TextareaCode, @"style='", @"'");
                Hashtable ReParameter = new Hashtable();
                //=============写HTML============
                ReBack.Append(Code.Substring(0, iBegin));
                string ChildName = PageName;
                Will.User.UserStruct mUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
                ReParameter[@"IsAdmin"] = _IsAllow(ref mUser, mUser.Team, mUser.Role, InitPower.PowerType.System.ToString(), OperationType.Edit).ToString().ToLower();
                ReParameter[@"AppModel"] = ShowName;
                ReParameter[@"CallPath"] = @"true";
                int pWidth = int.Parse(ShowWidth.Trim().Replace(@"[?]", string.Empty).Replace(@"[?]", string.Empty));
                int pHeight = int.Parse(ShowHeight.Trim().Replace(@"[?]", string.Empty).Replace(@"[?]", string.Empty));
                ReParameter[@"PWidth"] = pWidth;
                ReParameter[@"PHeight"] = pHeight;
                InitEncrypt MyEncrypt = new InitEncrypt();
                string MyRand = MyEncrypt._MD5(_Init._GetRandomNumFromDate(RandomLength.RandomLength5)).Substring(8, 6);
                ReParameter[@"rand"] = MyRand;
                ReParameter[@"url"] = HttpContext.Current.Request.Url.ToString();
                ReParameter[@"RelativePath"] = ChildName;
                ReParameter[@"RelativePathDemo"] = "{nbspChild}/";
                //============
                if (ChildName.ToLower().IndexOf(@"cn") == ChildName.Length - 7 && ChildName.Length > 6)
                {
                    ReParameter[@"CNENShow"] = @"CN";
                }
                else if (ChildName.ToLower().IndexOf(@"en") == ChildName.Length - 7 && ChildName.Length > 6)
                {
                    ReParameter[@"CNENShow"] = @"EN";
                }
                else if (ChildName.ToLower().IndexOf(@"jp") == ChildName.Length - 7 && ChildName.Length > 6)
                {
                    ReParameter[@"CNENShow"] = @"CN";
                }
                else if (ReParameter[@"CNENShow"] == null)
                {
                    ReParameter[@"CNENShow"] = @"CN";
                }
                if (SIC.LanOrder == @"CN")
                {
                    if (ReParameter[@"CNENShow"].ToString() == @"EN")
                    {
                        ReParameter[@"CNENShow"] = @"CN";
                    }
                    else if (ReParameter[@"CNENShow"].ToString() == @"CN")
                    {
                        ReParameter[@"CNENShow"] = @"EN";
                    }
                }
                ReParameter[@"CNENShow2"] = SIC.LanOrder;
                ReParameter[@"RelativePathShort"] = _Init.SysRootPath;
                ReParameter[@"RelativePathRoot"] = ConfigurationManager.AppSettings["AttachmentDir"] == null ? @"/File" : ConfigurationManager.AppSettings["AttachmentDir"].ToString();
                ReParameter[@"CookieID"] = _GetCookieID();
                if (ShowQuote.ToLower() == @"module")
                {
                    string visitPage = mTxt.ExtractBetween(ShowTitle, @"{visitPage=", @"};");
                    ReParameter[@"visitPage"] = _Init._IsEmpty(visitPage) ? string.Empty : visitPage;
                    ReBack.Append(@"<wi-code Name='" + ShowName + @"' PWidth='" + ShowWidth + @"' PHeight='" + ShowHeight + @"'><![CDATA[");
                    if (!_Init._IsEmpty(ReParameter[@"visitPage"].ToString()))
                    {
                        if (File.Exists(_Init._GetFileLocalPath(ReParameter[@"visitPage"].ToString())))
                        {
                            StringWriter FileCode = new StringWriter();
                            Server.Execute(_Init._GetFileRelativeUrl(ReParameter[@"visitPage"].ToString()) + @"[?]" + ChildName + @"&son=1", FileCode);
                            string[] FileStr = _GetCodeHeadAndFootAndBody(FileCode.ToString());
                            ReBack.Append(FileStr[2].Replace(@"/App/WebModule/Skin/", @"/App/Module/"));
                        }
                        else
                        {
                            ReBack.Append(@"页面不存在");
                        }
                    }
                    else
                    {
                        ReBack.Append(@"未添加页面");
                    }
                    ReBack.Append(@"]]></wi-code>");
                }
                else if (ShowQuote.ToLower() == @".html")
                {
                    string TextArea = mTxt.ExtractBetween(ShowTitle, @"<!TextArea", @"&gt;");
                    ReParameter[@"TextArea"] = _Init._IsEmpty(TextArea) ? string.Empty : Server.UrlDecode(Server.HtmlDecode(TextArea));
                    ReBack.Append(@"<wi-code Name='" + ShowName + @"' PWidth='" + ShowWidth + @"' PHeight='" + ShowHeight + @"'><![CDATA[");
                    ReBack.Append(@"[?]" + ReParameter[@"TextArea"] + @""">");
                    ReBack.Append(@"]]></wi-code>");
                    ReBack.Append(@"</div>");
                }
                else if (!_Init._IsEmpty(ShowQuote))
                {
                    Module Modules = new Module();
                    foreach (string[] wec in Modules.CBox)
                    {
                        if (ShowQuote.ToLower() == @"sysinfo" || @"AppModel".ToLower() + ShowQuote.ToLower() == @"sysinfo")
                        {
                            string visitPageName = mTxt.ExtractBetween(ShowTitle, @"{VisitPage=", @"};");
                            ReParameter[@"visitPage"] = _Init._IsEmpty(visitPageName) ? string.Empty : Server.UrlDecode(Server.HtmlDecode(visitPageName));
                            visitPageName = mTxt.ExtractBetween(ShowTitle, @"{IsOpen=", @"};");
                            ReParameter[@"IsOpen"] = _Init._IsEmpty(visitPageName) ? string.Empty : Server.UrlDecode(Server.HtmlDecode(visitPageName));
                            visitPageName = mTxt.ExtractBetween(ShowTitle, @"{isExpZip=", @"};");
                            ReParameter[@"isExpZip"] = _Init._IsEmpty(visitPageName) ? string.Empty : Server.UrlDecode(Server.HtmlDecode(visitPageName));
                        }
                        if (ShowQuote.ToLower() == wec[1].ToLower() || @"AppModel".ToLower() + ShowQuote.ToLower() == wec[1].ToLower())
                        {
                            //单独处理权限验证
                            string[] pars = wec[5].Split('|');
                            foreach (string par in pars)
                            {
                                string[] mPar = par.Split(';');
                                string visitPageName = mTxt.ExtractBetween(ShowTitle, mPar[1] + @"=", @";");
                                ReParameter[mPar[1]] = _Init._IsEmpty(visitPageName) ? string.Empty : Server.UrlDecode(Server.HtmlDecode(visitPageName));
                            }
                            break;
                        }
                    }
                    if (_Init._IsEmpty(ShowCode))
                    {
                        //============写HTML============
                        ReBack.Append(@"<wi-code Name='" + ShowName + @"' PWidth='" + ShowWidth + @"' PHeight='" + ShowHeight + @"'><![CDATA[");
                        ReBack.Append(_GetCsCodeResultRun(ShowQuote, ReParameter, Modules));
                        ReBack.Append(@"]]></wi-code>");
                    }
                    else if (ShowCode == @"&lt;TABLE&gt;")
                    {
                        ReBack.Append(_GetCsCodeResultRun(true, ShowCode, ShowParClass, ShowName, pWidth, pHeight, string.Empty, MyRand, 28, 2, 2, 5, ShowQuote, ReParameter, Modules));
                    }
                    else if (ShowCode == @"&lt;TITLE&gt;")
                    {
                        ReBack.Append(_GetCsCodeResultRun(true, ShowCode, ShowParClass[0], ShowName, pWidth, pHeight, string.Empty, MyRand, 28, 2, 2, 5, ShowQuote, ReParameter, Modules));
                    }
                    else
                    {
                        ReBack.Append(_GetCsCodeResultRun(true, ShowCode, ShowParClass, ShowName, pWidth, pHeight, ShowHeight, MyRand, 28, 2, 2, 5, ShowQuote, ReParameter, Modules, CheckPower, ShowStyle));
                    }
                }
                if (iEnd != Code.Length)
                {
                    ReBack.Append(_GetCsCodeResult_Child(Code.Substring(iEnd, Code.Length - iEnd), PageName));
                }
            }
            else
            {
                ReBack.Append(Code);
            }
            return ReBack.ToString();
        }
        catch
        {
            return @"<div style=""padding:5px;line-height:20px;""> Error2418: 页面解析出错，ErrCode：HTML!</div>";
        }
    }
    //多项方式
    private string _GetCsCodeResultRun(bool IsPara, string ShowCode, string[] ShowPar, string ShowName, int PWidth, int PHeight, string HeightText, string MyRand, int LenSub, int Div, int Br, int Hr, string ShowQuote, Hashtable HT, Module Modules)
    {
        StringBuilder ReBack = new StringBuilder();
        HT[@"plus"] = LenSub + Br;
        string HeightShow = HeightText.ToLower() == @"all" ? HeightText : (PHeight - Br) + @"[?]";
        string HeightShowSub = HeightText.ToLower() == @"all" ? HeightText : (PHeight - LenSub - Br) + @"[?]";
        ReBack.Append(@"<wi-code Name='" + ShowName + @"[?]" + ShowCode + @"[?]" + (PWidth - Div) + @"[?]" + HeightShow + @"[?]");
        ReBack.Append(@"[?]" + ShowCode + @"[?]" + (PWidth - Div) + @"[?]" + LenSub.ToString() + @"[?]");
        if (ShowPar.Length <= 1)
        {
            ReBack.Append(@"[?]" + ShowCode + @"[?]");
            ReBack.Append(ShowPar[0]);
            ReBack.Append(@"</div>");
        }
        else
        {
            ReBack.Append(_Init._GetJsScript(@"[?]" + MyRand + @"[?]"));
            for (int i = 0; i < ShowPar.Length; i++)
            {
                string ClickCode = string.Empty;
                if (ShowQuote.ToLower() == @"[?]" || ShowQuote.ToLower() == @"[?]")
                {
                    ClickCode = ClickCode + @"[?]" + MyRand + @"[?]" + i.ToString() + @"[?]" + ShowCode + @"[?]";
                }
                ReBack.Append(@"[?]" + ShowCode + (i == 0 ? @"[?]" : @"[?]") + ClickCode + @"[?]" + MyRand + @"[?]" + i.ToString() + @""">");
                ReBack.Append(ShowPar[i]);
                ReBack.Append(@"</div>");
            }
        }
        ReBack.Append(@"</div>");
        if (ShowPar.Length <= 1 || IsPara || ShowQuote.ToLower() != @"[?]" && ShowQuote.ToLower() != @"[?]")
        {
            HT[@"[?]"] = 0;
            ReBack.Append(@"[?]" + MyRand + @"[?]" + ShowCode + @"[?]" + (PWidth - Hr - Div) + @"[?]" + HeightShowSub + @"[?]" + Hr + @"[?]");
            ReBack.Append(_GetCsCodeResultRun(ShowQuote, HT, Modules));
            ReBack.Append(@"</div>");
        }
        else
        {
            for (int i = 0; i < ShowPar.Length; i++)
            {
                HT[@"[?]"] = i;
                ReBack.Append(@"[?]" + MyRand + @"[?]" + i.ToString() + @"[?]" + ShowCode + @"[?]" + (PWidth - Hr - Div) + @"[?]" + HeightShowSub + (i == 0 ? string.Empty : @"[?]") + @"[?]" + Hr + @"[?]");
                ReBack.Append(_GetCsCodeResultRun(ShowQuote, HT, Modules));
                ReBack.Append(@"</div>");
            }
        }
        ReBack.Append(@"</div>");
        return ReBack.ToString();
    }
    //单项方式
    private string _GetCsCodeResultRun(bool IsPara, string ShowCode, string ShowPar, string ShowName, int PWidth, int PHeight, string HeightText, string MyRand, int LenSub, int Div, int Br, int Hr, string ShowQuote, Hashtable HT, Module Modules)
    {
        StringBuilder ReBack = new StringBuilder();
        LenSub = 0;
        HT[@"plus"] = LenSub + Br;
        string HeightShowSub = HeightText.ToLower() == @"all" ? HeightText : (PHeight - LenSub - Br) + @"[?]";
        ReBack.Append(@"<wi-code Name='" + ShowName + @"[?]" + ShowCode + @"[?]" + (PWidth - Div) + @"[?]" + (HeightText.ToLower() == @"all" ? HeightText : (PHeight - Br) + @"[?]") + @"[?]");
        if (ShowPar.Length <= 1 || IsPara || ShowQuote.ToLower() != @"[?]" && ShowQuote.ToLower() != @"[?]")
        {
            HT[@"[?]"] = 0;
            ReBack.Append(@"[?]" + MyRand + @"[?]" + ShowCode + @"[?]" + (PWidth - Hr - Div) + @"[?]" + HeightShowSub + @"[?]" + Hr + @"[?]");
            ReBack.Append(_GetCsCodeResultRun(ShowQuote, HT, Modules));
            ReBack.Append(@"</div>");
        }
        else
        {
            HT[@"[?]"] = 0;
            ReBack.Append(@"[?]" + MyRand + @"[?]" + ShowCode + @"[?]" + (PWidth - Hr - Div) + @"[?]" + HeightShowSub + @"[?]" + Hr + @"[?]");
            ReBack.Append(_GetCsCodeResultRun(ShowQuote, HT, Modules));
            ReBack.Append(@"</div>");
        }
        ReBack.Append(@"</div>");
        return ReBack.ToString();
    }
    //注解方式
    private string _GetCsCodeResultRun(bool IsPara, string ShowCode, string[] ShowPar, string ShowName, int PWidth, int PHeight, string HeightText, string MyRand, int LenSub, int Div, int Br, int Hr, string ShowQuote, Hashtable HT, Module Modules, string CheckPower, string Style)
    {
        StringBuilder ReBack = new StringBuilder();
        HT[@"plus"] = LenSub + Br;
        string HeightShow = HeightText.ToLower() == @"all" ? HeightText : (PHeight - Br) + @"[?]";
        string HeightShowSub = HeightText.ToLower() == @"all" ? HeightText : (PHeight - LenSub - Br) + @"[?]";
        ReBack.Append(@"<wi-code Name='" + ShowName + @"[?]" + ShowCode.Replace(@"[?]", @"[?]") + @"' PWidth='" + (PWidth - Div) + @"[?]" + HeightShow + @"[?]");
        ReBack.Append(@"[?]" + ShowCode.Replace(@"[?]", @"[?]") + @"' PWidth='" + (PWidth - Div) + @"[?]" + LenSub.ToString() + @"[?]");
        if (ShowPar.Length <= 1)
        {
            ReBack.Append(@"[?]" + ShowCode.Replace(@"[?]", @"[?]") + @""">");
            ReBack.Append(ShowPar[0]);
            ReBack.Append(@"</div>");
        }
        else
        {
            ReBack.Append(_Init._GetJsScript(@"[?]" + MyRand + @"[?]"));
            for (int i = 0; i < ShowPar.Length; i++)
            {
                string ClickCode = string.Empty;
                if (ShowQuote.ToLower() == @"[?]" || ShowQuote.ToLower() == @"[?]")
                {
                    ClickCode = ClickCode + @"[?]" + MyRand + @"[?]" + i.ToString() + @"[?]" + ShowCode + @"[?]";
                }
                ReBack.Append(@"[?]" + ShowCode.Replace(@"[?]", i == 0 ? @"[?]" : @"[?]") + @"[?]" + ClickCode + @"[?]" + MyRand + @"[?]" + i.ToString() + @""">");
                ReBack.Append(ShowPar[i]);
                ReBack.Append(@"</div>");
            }
        }
        ReBack.Append(@"</div>");
        if (ShowPar.Length <= 1 || IsPara || ShowQuote.ToLower() != @"[?]" && ShowQuote.ToLower() != @"[?]")
        {
            HT[@"[?]"] = 0;
            ReBack.Append(@"[?]" + MyRand + @"[?]" + ShowCode.Replace(@"[?]", @"[?]") + string.Empty + Style + @"' PWidth='" + (PWidth - Hr - Div) + @"[?]" + HeightShowSub + @"[?]" + Hr + @"[?]");
            ReBack.Append(_GetCsCodeResultRun(ShowQuote, HT, Modules));
            ReBack.Append(@"</div>");
        }
        else
        {
            for (int i = 0; i < ShowPar.Length; i++)
            {
                HT[@"[?]"] = i;
                ReBack.Append(@"[?]" + MyRand + @"[?]" + i.ToString() + @"[?]" + ShowCode.Replace(@"[?]", @"[?]") + string.Empty + Style + @"' PWidth='" + (PWidth - Hr - Div) + @"[?]" + HeightShowSub + (i == 0 ? string.Empty : @"[?]") + @"[?]" + Hr + @"[?]");
                ReBack.Append(_GetCsCodeResultRun(ShowQuote, HT, Modules));
                ReBack.Append(@"</div>");
            }
        }
        ReBack.Append(@"</div>");
        return ReBack.ToString();
    }
    //模块运行
    private string _GetCsCodeResultRun(string ShowQuote, Hashtable HT, Module Modules)
    {
        StringBuilder ReBack = new StringBuilder();
        if (ShowQuote.Substring(0, 1) != @"[?]")
        {
            InitBox mBox = new InitBox();
            ReBack.Append(mBox._GetSysBox(ShowQuote.ToLower(), HT));
        }
        else
        {
            int AssembleIndex = 0;
            for (int i = 0; i < Modules.Assemble.Length; i++)
            {
                if (Modules.Assemble[i].FullName.ToLower().IndexOf((@"[?]" + ShowQuote.Substring(1) + @"[?]").ToLower()) == 0)
                {
                    AssembleIndex = i;
                    break;
                }
            }
            Type ModType = Modules.Assemble[AssembleIndex].GetType(@"[?]" + ShowQuote.Substring(1));
            System.Reflection.MethodInfo ModMethod = ModType.GetMethod(@"[?]");
            object ModObject = Modules.Assemble[AssembleIndex].CreateInstance(@"[?]" + ShowQuote.Substring(1));
            try
            {
                WillHandler mHandler = new WillHandler(HandlerFunction);
                ReBack.Append((string)ModMethod.Invoke(ModObject, new object[] { HT, mHandler }));
            }
            catch
            {
                ReBack.Append(InitLanguage._GetLan(@"[?]"));
            }
        }
        return ReBack.ToString();
    }
    public string HandlerFunction(string ChildInput)
    {
        return TW.ToTW(ChildInput);
    }
    #endregion
    #region//===========自动备份实现
    /// <summary>
    /// 自动备份实现
    /// </summary>
    /// <returns></returns>
    public void _AutoBackUp(string PageName)
    {
        _AutoBackUp_Run(PageName);
    }
    private bool _AutoBackUp_Run(string PageName)
    {
        try
        {
            if (!Directory.Exists(_Init._GetFileLocalPath(ConfigurationManager.AppSettings["AttachmentDir"] + @"/Message/Bak")))
            {
                Directory.CreateDirectory(_Init._GetFileLocalPath(ConfigurationManager.AppSettings["AttachmentDir"] + @"/Message/Bak"));
            }
            File.Copy(_Init._GetFileLocalPath(PageName), _Init._GetFileLocalPath(ConfigurationManager.AppSettings["AttachmentDir"] + @"/Message/Bak/" + _Init._GetFileShortName(PageName) + @".webbackup"), true);
            return true;
        }
        catch
        {
            return false;
        }
    }
    #endregion
    #region//频道
    public void _ReloadWebDir()
    {
        _ReloadWebDir_Run();
    }
    private void _ReloadWebDir_Run()
    {
        Tree curTable = new Tree();
        curTable._ClearTree(TreeType.TreeTypeDefaultWeb);
        DataSet ds = _GetAllWebDir();
        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            ArrayList curArray = new ArrayList();
            foreach (DataRow mRow in ds.Tables[0].Rows)
            {
                curArray.Add(new string[]{
                    mRow[ContentDB.WebDirRID].ToString(),
                    mRow[ContentDB.WebDirName].ToString(),
                    mRow[ContentDB.WebDirENName].ToString(),
                    string.Empty,
                    mRow[ContentDB.WebDirImage].ToString(),//图像
                    mRow[ContentDB.WebDirImageEn].ToString(),//图像
                    mRow[ContentDB.WebDirDescription].ToString(),//
                    mRow[ContentDB.WebDirImageOff].ToString(),//图像
                    mRow[ContentDB.WebDirImageOffEn].ToString(),//图像
                    mRow[ContentDB.WebDirImageOff].ToString(),//
                    mRow[ContentDB.ArtCount].ToString(),//
                    mRow[ContentDB.ProCount].ToString(),//
                    mRow[ContentDB.NoShow].ToString(),//
                    mRow[ContentDB.Detail].ToString(),//
                    mRow[ContentDB.Detail2].ToString()//
                });
            }
            //设置
            _Tree._AddTree(TreeType.TreeTypeDefaultWeb, curArray);
        }
    }
    public string _LoadDefaultWebDir(string ReID)
    {
        StringBuilder ReBack = new StringBuilder();
        Hashtable myTable = Tree._GetTree(TreeType.TreeTypeDefaultWeb);
        //获得root
        ArrayList curArray = Tree._GetTreeRoot(TreeType.TreeTypeDefaultWeb);
        if (!_Init._IsEmpty(ReID))
        {
            ReBack.Append(@"<input type=""hidden"" id=""__ReIndex"" value=""" + ReID + @"""/>");
        }
        if (curArray == null)
        {
            ReBack.Append(@"<div no='no' class=""col-span-13"">");
            ReBack.Append(@"<ul><li><a>" + InitLanguage._GetLan(@"06BD3D3EBB6CF3BB").Replace(@"{!}", @"<i>").Replace(@"{!!}", @"</i>") + @"</a>&nbsp;&nbsp;</li></ul>");
            ReBack.Append(@"</div>");
            ReBack.Append(@"<div no='no' class=""col-span-1""></div>");
        }
        else
        {
            int iVRows = 0;
            ArrayList curSPara = new ArrayList();
            ReBack.Append(@"<div id=""__ReNavList"">");
            ReBack.Append(_LoadDefaultWebDir_Run(myTable, curArray, 0, ref iVRows, curSPara, ReID));
            ReBack.Append(@"</div>");
        }
        ReBack.Append(@"<div no='no' class=""col-span-1"">");
        string curTextAdd = InitLanguage._GetLan(@"AC2EAE288540E79E");
        string curTextSet = InitLanguage._GetLan(@"E8A4F318DBDBC783");
        InitCompany.CompanyStruct sys = InitCompany.Company;
        if (sys.LanOrder == @"CN")
        {
            curTextAdd = InitLanguage._GetLan(@"E8A4F318DBDBC783");
            curTextSet = InitLanguage._GetLan(@"AC2EAE288540E79E");
        }
        string wecTempPage = @"ChannelEdit.aspx";
        ReBack.Append(@"[?]");
        ReBack.Append(@"[?]" + curTextAdd + @"[?]");
        ReBack.Append(@"[?]" + curTextSet + @"[?]");
        ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
        ReBack.Append(@"</div>");
        ReBack.Append(@"[?]");
        ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + _Init.SysRelativePath + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
        ReBack.Append(InitLanguage._GetLan(@"[?]") + @"[?]" + _Init.SysRelativePath + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
        ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + _Init.SysRelativePath + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
        ReBack.Append(InitLanguage._GetLan(@"[?]") + @"[?]" + _Init.SysRelativePath + @"[?]" + InitLanguage._GetLan(@"[?]") + @"""/>");
        ReBack.Append(@"</div>");
        ReBack.Append(@"[?]");
        ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
        ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + wecTempPage + @"""/>");
        ReBack.Append(@"[?]");
        ReBack.Append(@"</div>");
        ReBack.Append(@"</div>");
        string wecCollectPage = @"[?]";
        ReBack.Append(@"[?]");
        ReBack.Append(@"[?]");
        ReBack.Append(@"[?]");
        ReBack.Append(@"</div>");
        ReBack.Append(@"[?]");
        ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
        ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + wecCollectPage + @"""/>");
        ReBack.Append(@"[?]");
        ReBack.Append(@"</div>");
        ReBack.Append(@"</div>");
        return ReBack.ToString();
    }
    private string _LoadDefaultWebDir_Run(Hashtable curTable, ArrayList curArray, int Index, ref int Rows, ArrayList curSPara, string ReID)
    {
        int curIndex = 0;
        StringBuilder ReBack = new StringBuilder();
        InitCompany.CompanyStruct _sys = InitCompany.Company;
        Will.User.UserStruct mUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
        foreach (string curWebDir in curArray)
        {
            //----
            Rows = Rows + 1;
            curIndex++;
            Tree.TreeStruct curChild = (Tree.TreeStruct)curTable[curWebDir];
            //====写单个操作
            ReBack.Append(@"[?]" + Rows + @"[?]" + Rows + @"[?]" + Rows + @"[?]" + Rows + @"[?]");
            ReBack.Append(@"[?]" + Rows + @"[?]");
            ReBack.Append(@"[?]");
            for (int i = 0; i < Index; i++)
            {
                ReBack.Append(curSPara[i]);
            }
            if (Index != 0 && curIndex == 1)
            {
                ReBack.Append(@"         <div no='no' class=""" + (curArray.Count == 1 ? (curChild.Child.Count == 0 ? _GetSkinUrl(@"/wip_interim") : _GetSkinUrl(@"/wip_interim2")) : (curChild.Child.Count == 0 ? _GetSkinUrl(@"/wip_interim3") : _GetSkinUrl(@"/wipd_interim2"))) + @""">–</div>");
            }
            else
            {
                ReBack.Append(@"         <div no='no' class=""" + (curChild.Child.Count == 0 ? (curIndex != 1 ? (curIndex != curArray.Count ? _GetSkinUrl(@"/wip_interim3") : _GetSkinUrl(@"/wip_interim")) : _GetSkinUrl(@"/wipd_interim3")) : (curIndex != 1 ? (curIndex != curArray.Count ? _GetSkinUrl(@"/wipd_interim2") : _GetSkinUrl(@"/wip_interim2")) : _GetSkinUrl(@"/wipd_interim6"))) + @""">–</div>");
            }
            string curName = string.Empty;
            string curClass = string.Empty;
            if (_sys.LanOrder == @"CN")
            {
                curName = curChild.EName;
            }
            else
            {
                curName = curChild.Name;
            }
            curName
                += (_Init._IsEmpty(curChild.Href) ? string.Empty : @"&nbsp;<a href=""" + _Init._GetFileRelativeUrl(curChild.Href) + @""" oncontextmenu=""return false"" ondragstart=""window.event.returnValue=false"" onselectstart=""event.returnValue=false"" onfocus=""javascript:this.blur();""><img border=""0"" title=""(" + curChild.Href + @")"" src=""" + _GetSkinUrl(@"/wi_browser.gif") + @"""/></a>");
            curName
                += (curChild.ArtCount == 0 ? string.Empty : @"(" + curChild.ArtCount.ToString() + @"&nbsp;<img src=""" + _GetSkinUrl(@"/wi_class_aline.gif") + @""" />)");
            curName
                += (curChild.ProCount == 0 ? string.Empty : @"(" + curChild.ProCount.ToString() + @"&nbsp;<img src=""" + _GetSkinUrl(@"/wi_class_pline.gif") + @""" />)");
            if (!_Init._IsEmpty(ReID))
            {
                ReBack.Append(@"<ul><li id=""" + ReID + @"[?]" + curChild.RID.ToUpper() + @""">" + curName + @"</li>");
            }
            else
            {
                ReBack.Append(@"<ul><li>" + curClass + @"</a>" + curName + @"</li>");
            }
			ReBack.Append(@"<li no='no' id=""divDefaultSysSet_Web" + Rows + @""">");
			//==============
			ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + Rows + @"[?]" + curChild.RID + @"[?]" + Index.ToString() + @"[?]");
			ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + Rows + @"[?]" + curChild.RID + @"[?]" + (Index + 1) + @"[?]");
            if (_sys.LanOrder == @"CN")
            {
                ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + Rows + @"[?]" + curChild.RID + @"[?]" + (Index + 1) + @"[?]" + curChild.EName + @"[?]" + curChild.Name + @"[?]" + curChild.NoShow + @"[?]" + curChild.CnImage + @"[?]" + curChild.EnImage + @"[?]" + curChild.CnImageOff + @"[?]" + curChild.EnImageOff + @"[?]");
            }
            else
            {
                ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + Rows + @"[?]" + curChild.RID + @"[?]" + (Index + 1) + @"[?]" + curChild.Name + @"[?]" + curChild.EName + @"[?]" + curChild.NoShow + @"[?]" + curChild.CnImage + @"[?]" + curChild.EnImage + @"[?]" + curChild.CnImageOff + @"[?]" + curChild.EnImageOff + @"[?]");
            }
            if (curIndex != 1)
            {
                ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + Rows + @"[?]" + curChild.RID + @"[?]" + Index.ToString() + @"[?]");
            }
            if (curIndex != curArray.Count)
            {
                ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + Rows + @"[?]" + curChild.RID + @"[?]" + Index.ToString() + @"[?]");
            }
            if (curChild.Child.Count == 0)
            {
                ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + Rows + @"[?]" + curChild.RID + @"[?]" + Index.ToString() + @"[?]");
                bool IsDelete = _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_Config_Global.ToString(), OperationType.Edit);
                IsDelete = IsDelete && _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_Info_Article.ToString(), OperationType.Delete);
                IsDelete = IsDelete && _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_Info_Product.ToString(), OperationType.Delete);
                IsDelete = IsDelete && _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.Modify);
                if (IsDelete)
                {
                    ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + Rows + @"[?]" + curChild.RID + @"[?]" + Index.ToString() + @"[?]");
                }
            }
            ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]" + Rows + @"[?]" + curChild.RID + @"[?]" + (Index - 1) + @"[?]");
			ReBack.Append(@"</li>");
			ReBack.Append(@"</div>");
			ReBack.Append(@"</div>");
            ReBack.Append(@"[?]" + Rows + @"[?]");
			//-------
            if (curChild.Child.Count != 0)
            {
                curSPara.Add(@"         <div no='no' class=""" + (curIndex != curArray.Count ? _GetSkinUrl(@"[?]") : _GetSkinUrl(@"[?]")) + @"""/></a></div>");
                ReBack.Append(_LoadDefaultWebDir_Run(curTable, curChild.Child, Index + 1, ref Rows, curSPara, ReID));
                curSPara.RemoveAt(curSPara.Count - 1);
            }
        }
        return ReBack.ToString();
    }
    public string _LoadDefaultPageCenter()
    {
        InitCompany.CompanyStruct SIC = InitCompany.Company;
        Will.User.UserStruct mUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
        bool IsPower = _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.Edit);
        StringBuilder ReBack = new StringBuilder();
        Hashtable myTable = Tree._GetTree(TreeType.TreeTypeDefaultWeb);
        //获得root
        ArrayList curArray = Tree._GetTreeRoot(TreeType.TreeTypeDefaultWeb);
        if (IsPower)
        {
            DataSet mDataSet = _GetSitePages();
            string NoPowerText = @"[?]" + InitLanguage._GetLan(@"2BB0981946EE233B") + @">";
            ReBack.Append(@"<div no='no' class=""col-span-13"">");
            if (curArray == null)
            {
                ReBack.Append(@"<ul><li><a>" + InitLanguage._GetLan(@"FE9A33A48D9CF60E") + @"</a></li>");
                ReBack.Append(@"[?]");
                ReBack.Append(@"<ul><li><a>" + InitLanguage._GetLan(@"06BD3D3EBB6CF3BB").Replace(@"{!}", @"<i>").Replace(@"{!!}", @"</i>") + @"</div>");
                ReBack.Append(@"</div>");
                ReBack.Append(@"[?]");
            }
            else
            {
                bool IsAllow = _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_Config_Global.ToString(), OperationType.Edit);
                var NoSet = new string[] { string.Empty, @"{IsDis2}" };
                if (!IsAllow)
                {
                    NoSet = new string[] { @"{IsDis} (" + InitLanguage._GetLan(@"43E2055EEE77B86F") + @")", @"{IsDis2}" };
                }
                bool IsAllow3 = _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.Modify);
                var NoSet3 = new string[] { string.Empty, @"{IsDis2}" };
                if (!IsAllow3)
                {
                    NoSet3 = new string[] { @"{IsDis} (" + InitLanguage._GetLan(@"43E2055EEE77B86F") + @")", @"{IsDis2}" };
                }
                ReBack.Append(@"<ul>" + InitLanguage._GetLan(@"E1A32C383E919AD7").Replace(@"{!}", @"[?]").Replace(@"{!!}", @"[?]").Replace(@"{NoSet}", NoSet[0]).Replace(@"{NoSet2}", NoSet[1]).Replace(@"[?]", NoSet3[0]).Replace(@"[?]", NoSet3[1]) + @"</div>");
                int iVRows = 0;
                ArrayList curSPara = new ArrayList();
                ReBack.Append(_LoadDefaultPageCenter_Run(myTable, curArray, 0, ref iVRows, curSPara, ref mDataSet));
            }
            ReBack.Append(@"</div>");
            ReBack.Append(@"[?]");
            ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
            ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + mDataSet.Tables[0].Rows.Count.ToString());
            StringBuilder ActionPages = new StringBuilder();
            StringBuilder ListPages = new StringBuilder();
            StringBuilder IndexPages = new StringBuilder();
            StringBuilder OtherPages = new StringBuilder();
            int ActionCount = 0;
            int ListCount = 0;
            int IndexCount = 0;
            int RowIndex = 0;
            foreach (DataRow mRow in mDataSet.Tables[0].Rows)
            {
                StringBuilder PageRow = new StringBuilder();
                string FilePath = mRow[ContentDB.FilePath].ToString();
                string LowPath = FilePath.ToLower();
                if (LowPath.LastIndexOf(@"en") != FilePath.Length - 7 || LowPath.LastIndexOf(@"en") == -1)
                {
                    string PageLinks = string.Empty;
                    if (LowPath.LastIndexOf(@"[?]") == FilePath.Length - 9 && LowPath.LastIndexOf(@"[?]") != -1)
                    {
                        ActionCount++;
                        PageLinks = InitLanguage._GetLan(@"[?]");
                    }
                    else if (LowPath.LastIndexOf(@"[?]") == FilePath.Length - 9 && LowPath.LastIndexOf(@"[?]") != -1)
                    {
                        ListCount++;
                        PageLinks = InitLanguage._GetLan(@"[?]");
                    }
                    else if (LowPath.LastIndexOf(@"[?]") == FilePath.Length - 10 && LowPath.LastIndexOf(@"[?]") != -1)
                    {
                        IndexCount++;
                        PageLinks = InitLanguage._GetLan(@"[?]");
                    }
                    PageRow.Append(@"[?]");
                    bool HasEn = false;
                    string EnTitle = string.Empty;
                    string EnPage = FilePath.Substring(0, FilePath.Length - 5) + @"en";
                    foreach (DataRow mEnRow in mDataSet.Tables[0].Rows)
                    {
                        if (EnPage.ToLower() == mEnRow[ContentDB.FilePath].ToString().ToLower())
                        {
                            EnTitle = mEnRow[@"[?]"].ToString().ToLower();
                            HasEn = true;
                            break;
                        }
                    }
                    bool IsManage = _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.MultiDelete);
                    if (HasEn)
                    {
                        string EnText = InitLanguage._GetLan(@"[?]");
                        if (SIC.LanOrder == @"CN")
                        {
                            EnText = InitLanguage._GetLan(@"[?]");
                        }
                        if (IsManage)
                        {
                            PageLinks = PageLinks + @"[?]" + _Init._GetFileRelativeUrl(FilePath) + @"[?]" + mRow[@"[?]"].ToString().ToLower() + @"[?]" + FilePath + @"</a>";
                            PageLinks = PageLinks + @"[?]" + _Init._GetFileRelativeUrl(EnPage) + @"[?]" + EnPage + @"[?]" + EnTitle + @"[?]" + EnText + @"[?]";
                        }
                        else
                        {
                            PageLinks = PageLinks + @"[?]" + InitLanguage._GetLan(@"2BB0981946EE233B") + @"[?]" + mRow[@"[?]"].ToString().ToLower() + @"[?]" + FilePath + @"</a>";
                            PageLinks = PageLinks + @"[?]" + InitLanguage._GetLan(@"2BB0981946EE233B") + @"[?]" + EnPage + @"[?]" + EnTitle + @"[?]" + EnText + @"[?]";
                        }
                    }
                    else if (IsManage)
                    {
                        PageLinks = PageLinks + @"[?]" + _Init._GetFileRelativeUrl(FilePath) + @"[?]" + mRow[@"[?]"].ToString().ToLower() + @"[?]" + FilePath + @"[?]";
                    }
                    else
                    {
                        PageLinks = PageLinks + @"[?]" + InitLanguage._GetLan(@"2BB0981946EE233B") + @"[?]" + mRow[@"[?]"].ToString().ToLower() + @"[?]" + FilePath + @"[?]";
                    }
                    PageRow.Append(@"[?]" + RowIndex.ToString() + @"[?]" + RowIndex.ToString() + @"[?]" + RowIndex.ToString() + @"[?]" + RowIndex.ToString() + @"[?]");
                    PageRow.Append(@"[?]" + RowIndex.ToString() + @"[?]");
                    PageRow.Append(@"[?]" + _GetSkinUrl(@"/wip_interim3") + @"[?]");
                    PageRow.Append(@"[?]" + PageLinks + @"[?]");
                    PageRow.Append(@"[?]" + RowIndex.ToString() + @"[?]");
                    if (_IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.Modify))
                    {
                        PageRow.Append(@"[?]" + FilePath + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
                    }
                    else
                    {
                        PageRow.Append(NoPowerText + InitLanguage._GetLan(@"[?]") + @"[?]");
                    }
                    if (_IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.Publish))
                    {
                        PageRow.Append(@"[?]" + FilePath + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
                    }
                    else
                    {
                        PageRow.Append(NoPowerText + InitLanguage._GetLan(@"[?]") + @"[?]");
                    }
                    if (_IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.Delete))
                    {
                        PageRow.Append(@"[?]" + FilePath + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
                    }
                    else
                    {
                        PageRow.Append(NoPowerText + InitLanguage._GetLan(@"[?]") + @"[?]");
                    }
                    PageRow.Append(@"[?]");
                    PageRow.Append(@"</div>");
                    if (LowPath.LastIndexOf(@"[?]") == FilePath.Length - 9 && LowPath.LastIndexOf(@"[?]") != -1)
                    {
                        ActionPages.Append(PageRow.ToString());
                    }
                    else if (LowPath.LastIndexOf(@"[?]") == FilePath.Length - 9 && LowPath.LastIndexOf(@"[?]") != -1)
                    {
                        ListPages.Append(PageRow.ToString());
                    }
                    else if (LowPath.LastIndexOf(@"[?]") == FilePath.Length - 10 && LowPath.LastIndexOf(@"[?]") != -1)
                    {
                        IndexPages.Append(PageRow.ToString());
                    }
                    else
                    {
                        OtherPages.Append(PageRow.ToString());
                    }
                    RowIndex++;
                }
            }
            ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]") + ActionCount.ToString() + @"[?]" + InitLanguage._GetLan(@"[?]") + ListCount.ToString());
            if (IndexCount == 0)
            {
                ReBack.Append(@"[?]" + InitLanguage._GetLan(@"[?]").Replace(@"[?]", @"[?]").Replace(@"{!!}", @"</a>"));
            }
            ReBack.Append(@"[?]");
            ReBack.Append(IndexPages.ToString() + ActionPages.ToString() + ListPages.ToString() + OtherPages.ToString());
            ReBack.Append(@"</div>");
        }
        else
        {
            ReBack.Append(_GetMesIcon(false) + @"&nbsp;" + InitLanguage._GetLan(@"4A611F4289D9DA33") + @"</div>");
        }
        return ReBack.ToString();
    }
    private string _LoadDefaultPageCenter_Run(Hashtable curTable, ArrayList curArray, int Index, ref int Rows, ArrayList curSPara, ref DataSet Pages)
    {
        int curIndex = 0;
        StringBuilder ReBack = new StringBuilder();
        InitCompany.CompanyStruct _sys = InitCompany.Company;
        Will.User.UserStruct mUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
        string NoPowerText = @"[?]" + InitLanguage._GetLan(@"2BB0981946EE233B") + @">";
        foreach (string curWebDir in curArray)
        {
            Rows = Rows + 1;
            curIndex++;
            Tree.TreeStruct curChild = (Tree.TreeStruct)curTable[curWebDir];
            ReBack.Append(@"[?]");
            ReBack.Append(@"[?]" + Rows + @"[?]" + Rows + @"[?]" + Rows + @"[?]" + Rows + @"[?]");
            ReBack.Append(@"[?]" + Rows + @"[?]");
            for (int i = 0; i < Index; i++)
            {
                ReBack.Append(curSPara[i]);
            }
            if (Index != 0 && curIndex == 1)
            {
                ReBack.Append(@"         <div no='no' class=""" + (curArray.Count == 1 ? (curChild.Child.Count == 0 ? _GetSkinUrl(@"/wip_interim") : _GetSkinUrl(@"/wip_interim2")) : (curChild.Child.Count == 0 ? _GetSkinUrl(@"/wip_interim3") : _GetSkinUrl(@"/wipd_interim2"))) + @"[?]");
            }
            else
            {
                ReBack.Append(@"         <div no='no' class=""" + (curChild.Child.Count == 0 ? (curIndex != 1 ? (curIndex != curArray.Count ? _GetSkinUrl(@"/wip_interim3") : _GetSkinUrl(@"/wip_interim")) : _GetSkinUrl(@"/wipd_interim3")) : (curIndex != 1 ? (curIndex != curArray.Count ? _GetSkinUrl(@"/wipd_interim2") : _GetSkinUrl(@"/wip_interim2")) : _GetSkinUrl(@"/wipd_interim6"))) + @"[?]");
            }
            string curName = string.Empty;
            if (_sys.LanOrder == @"CN")
            {
                curName = curChild.EName;
            }
            else
            {
                curName = curChild.Name;
            }
            ReBack.Append(@"[?]" + curName + @"[?]");
            bool HasEn = false;
            string EnTitle = string.Empty;
            string EnPage = string.Empty;
            if (curChild.Href.ToLower().IndexOf(@"http://") == -1 && !_Init._IsEmpty(curChild.Href))
            {
                string PagePath = curChild.Href.Split('?')[0];
                EnPage = PagePath.Substring(0, PagePath.Length - 5) + @"en";
                foreach (DataRow mEnRow in Pages.Tables[0].Rows)
                {
                    if (EnPage.ToLower() == mEnRow[ContentDB.FilePath].ToString().ToLower())
                    {
                        EnTitle = mEnRow[@"[?]"].ToString().ToLower();
                        HasEn = true;
                        break;
                    }
                }
            }
            DataRow curRow = null;
            foreach (DataRow mRow in Pages.Tables[0].Rows)
            {
                if (curChild.Href.ToLower().IndexOf(mRow[ContentDB.FilePath].ToString().ToLower()) == 0)
                {
                    string PageUrl = _Init._GetFileRelativeUrl(curChild.Href.ToLower());
                    if (curChild.Href.ToLower().IndexOf(@"[?]") != -1)
                    {
                        PageUrl += @"[?]";
                    }
                    else
                    {
                        PageUrl += @"[?]";
                    }
                    bool IsManage = _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.MultiDelete);
                    if (HasEn)
                    {
                        string EnText = InitLanguage._GetLan(@"[?]");
                        if (_sys.LanOrder == @"CN")
                        {
                            EnText = InitLanguage._GetLan(@"[?]");
                        }
                        if (IsManage)
                        {
                            ReBack.Append(@"[?]" + PageUrl + @"[?]" + mRow[@"[?]"].ToString().ToLower() + @"[?]" + curChild.Href.ToLower() + @"</a>");
                            ReBack.Append(@"[?]" + _Init._GetFileRelativeUrl(EnPage) + @"[?]" + EnPage + @"[?]" + EnTitle + @"[?]" + EnText + @"[?]");
                        }
                        else
                        {
                            ReBack.Append(@"[?]" + InitLanguage._GetLan(@"2BB0981946EE233B") + @"[?]" + mRow[@"[?]"].ToString().ToLower() + @"[?]" + curChild.Href.ToLower() + @"</a>");
                            ReBack.Append(@"[?]" + InitLanguage._GetLan(@"2BB0981946EE233B") + @"[?]" + EnPage + @"[?]" + EnTitle + @"[?]" + EnText + @"[?]");
                        }
                    }
                    else if (IsManage)
                    {
                        ReBack.Append(@"[?]" + PageUrl + @"[?]" + mRow[@"[?]"].ToString().ToLower() + @"[?]" + curChild.Href.ToLower() + @"[?]");
                    }
                    else
                    {
                        ReBack.Append(@"[?]" + InitLanguage._GetLan(@"2BB0981946EE233B") + @"[?]" + mRow[@"[?]"].ToString().ToLower() + @"[?]" + curChild.Href.ToLower() + @"[?]");
                    }
                    curRow = mRow;
                    break;
                }
            }
            if (curRow == null)
            {
                if (!_Init._IsEmpty(curChild.Href))
                {
                    bool IsManage = _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.MultiDelete);
                    string HrefShort = curChild.Href.Length > 20 ? curChild.Href.Substring(0, 20) + @"[?]" : curChild.Href;
                    if (IsManage)
                    {
                        if (curChild.Href.ToLower().IndexOf(@"[?]") != -1 || curChild.Href.ToLower().IndexOf(@"http://") != -1)
                        {
                            ReBack.Append(@"[?]" + curChild.Href + @"[?]" + InitLanguage._GetLan(@"[?]") + @""">" + curChild.Href.ToLower() + @"[?]");
                        }
                        else
                        {
                            string PageUrl = _Init._GetFileRelativeUrl(curChild.Href) + @"[?]";
                            if (curChild.Href.ToLower().IndexOf(@"[?]") != -1)
                            {
                                if (curChild.Href.ToLower().IndexOf(@"[?]") == -1)
                                {
                                    PageUrl = curChild.Href.Split('.')[0];
                                }
                                else
                                {
                                    PageUrl = curChild.Href.Split('_')[0];
                                }
                                PageUrl = _Init._GetFileRelativeUrl(PageUrl + @"[?]");
                                if (!File.Exists(_Init._GetFileLocalPath(PageUrl)))
                                {
                                    PageUrl = _Init._GetFileRelativeUrl(curChild.Href);
                                }
                                else
                                {
                                    PageUrl += @"[?]";
                                }
                            }
                            ReBack.Append(@"[?]" + PageUrl + @"[?]" + curChild.Href + @""">" + HrefShort + @"[?]");
                        }
                    }
                    else
                    {
                        ReBack.Append(@"[?]" + InitLanguage._GetLan(@"2BB0981946EE233B") + @"[?]" + curChild.Href + @""">" + HrefShort + @"[?]");
                    }
                }
                else
                {
                    ReBack.Append(@"[?]");
                }
            }
            ReBack.Append(@"[?]");
            ReBack.Append(@"<li no='no' id=""divDefaultSysSet_Web" + Rows + @"[?]");
            bool IsPublish = _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.Publish);
            if (curRow == null)
            {
                if (IsPublish)
                {
                    try
                    {
                        ReBack.Append(@"[?]" + _GetAutoPageName(curChild.Name).ToLower() + @"[?]" + curChild.RID + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
                    }
                    catch
                    {
                    }
                }
                else
                {
                    ReBack.Append(NoPowerText + InitLanguage._GetLan(@"[?]") + @"[?]");
                }
            }
            if (IsPublish)
            {
                ReBack.Append(@"[?]" + curChild.RID + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
            }
            else
            {
                ReBack.Append(NoPowerText + InitLanguage._GetLan(@"[?]") + @"[?]");
            }
            if (curRow != null)
            {
                string PagePath = curChild.Href.ToLower().Split('?')[0];
                if (_IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.Modify))
                {
                    ReBack.Append(@"[?]" + PagePath + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
                }
                else
                {
                    ReBack.Append(NoPowerText + InitLanguage._GetLan(@"[?]") + @"[?]");
                }
                if (IsPublish)
                {
                    ReBack.Append(@"[?]" + PagePath + @"[?]" + InitLanguage._GetLan(@"[?]") + @"[?]");
                }
                else
                {
                    ReBack.Append(NoPowerText + InitLanguage._GetLan(@"[?]") + @"[?]");
                }
            }
            ReBack.Append(@"[?]");
            ReBack.Append(@"</div>");
            ReBack.Append(@"[?]" + Rows + @"[?]");
            if (curChild.Child.Count != 0)
            {
                curSPara.Add(@"         <div no='no' class=""" + (curIndex != curArray.Count ? _GetSkinUrl(@"[?]") : _GetSkinUrl(@"[?]")) + @"""/></a></div>");
                ReBack.Append(_LoadDefaultPageCenter_Run(curTable, curChild.Child, Index + 1, ref Rows, curSPara, ref Pages));
                curSPara.RemoveAt(curSPara.Count - 1);
            }
        }
        return ReBack.ToString();
    }
    #endregion
    #region//===========本地访问判断
    public bool _IsLocal()
    {
        return _IsLocal(_GetDomainAndPort());
    }
    public bool _IsLocal(string webdomain)
    {
        bool IsLocal = false;
        string Domain = webdomain.ToLower();
        string[] LocalPrefix = new string[] {
            @"[?]", @"[?]", @"[?]", @"[?]", @"[?]", @"[?]", @"[?]", @"[?]", @"[?]", @"[?]",
            @"[?]", @"[?]", @"[?]", @"[?]", @"[?]", @"[?]", @"[?]", @"[?]", @"[?]"
        };
        if (Domain.IndexOf(@"[?]") != -1)
        {
            IsLocal = true;
        }
        if (Domain == @"[?]" || Domain.IndexOf(@"[?]") == 0)
        {
            IsLocal = true;
        }
        else
        {
            foreach (string Prefix in LocalPrefix)
            {
                if (Domain.IndexOf(Prefix) == 0)
                {
                    IsLocal = true;
                    break;
                }
            }
        }
        try
        {
            int.Parse(webdomain.Replace(@"[?]", string.Empty));
            IsLocal = true;
        }
        catch
        {
        }
        return IsLocal;
    }
    #endregion
    #region//===========HTML标签检查
    public string[] _CheckHtml(string HtmlCode)
    {
        Will.Text mText = new Will.Text();
        string Code = HtmlCode.ToLower();
        //开始标签,结束标签,错误标识,错误信息
        string[][] TagPairs = new string[][] {
            new string[] { @"[?]", @"</div>", @"[?]", @"[?]" },
            new string[] { @"[?]", @"[?]", @"[?]", @"[?]" },
            new string[] { @"[?]", @"</a>", @"[?]", @"[?]" },
            new string[] { @"[?]", @"[?]", @"[?]", @"[?]" },
            new string[] { @"[?]", @"[?]", @"[?]", @"[?]" },
            new string[] { @"[?]", @"[?]", @"[?]", @"[?]" },
            new string[] { @"[?]", @"[?]", @"[?]", @"[?]" },
            new string[] { @"[?]", @"[?]", @"[?]", @"[?]" },
            new string[] { @"[?]", @"[?]", @"[?]", @"[?]" },
            new string[] { @"[?]", @"[?]", @"[?]", @"[?]" },
            new string[] { @"[?]", @"[?]", @"[?]", @"[?]" },
            new string[] { @"[?]", @"[?]", @"[?]", @"[?]" },
            new string[] { @"[?]", @"[?]", @"[?]", @"[?]" }
        };
        foreach (string[] TagPair in TagPairs)
        {
            int OpenCount = mText.CountAnyOccurrences(Code, new string[] { TagPair[0] });
            int CloseCount = mText.CountAnyOccurrences(Code, new string[] { TagPair[1] });
            if (OpenCount != CloseCount)
            {
                return new string[] { TagPair[2], TagPair[3] };
            }
        }
        return new string[] { string.Empty, string.Empty };
    }
    #endregion
    #region//===========服务器登录
    public bool _SeverLogin(ref Will.User.UserStruct sUse, string CookieID, string Passport, string Name, string Team, string Role, string Face, string Email, string Sex, string City, DateTime LastLoginTime, DateTime CreateTime, bool IsPass, bool IsExpertEdit, string PassKey)
    {
        try
        {
            Will.User.UserStruct mUser = new Will.User.UserStruct();
            mUser.Domain = _Init.SysDomain;
            mUser.CookieID = CookieID;
            mUser.Passport = Passport;
            mUser.Name = Name;
            mUser.Team = Team;
            mUser.Role = Role;
            mUser.Face = Face;
            mUser.Email = Email;
            mUser.Sex = Sex;
            mUser.City = City;
            mUser.LastLoginTime = LastLoginTime;
            mUser.CreateTime = CreateTime;
            mUser.IsPass = IsPass;
            mUser.IsExpertEdit = IsExpertEdit;
            string[] OSAndBrowse = _GetOSAndBrowse();
            mUser.OS = OSAndBrowse[0];
            mUser.Browse = OSAndBrowse[1];
            mUser.LastIp = _GetIp();
            mUser.ActionTime = DateTime.Now;
            Power mPower = new Power();
            DataSet Teams = _GetAllTeams();
            foreach (DataRow mRow in Teams.Tables[0].Rows)
            {
                mPower._AddPower(mRow[@"[?]"].ToString(), mRow[@"[?]"].ToString(), mRow[@"[?]"].ToString(), false);
            }
            mPower.IsInit2 = true;
            string DiskSize = Power._GetRange(mUser.Team, mUser.Role, InitPower.RangeType.System_Disk_Size.ToString());
            string DiskRange = Power._GetRange(mUser.Team, mUser.Role, InitPower.RangeType.System_Disk_Range.ToString());
            mUser.DiskSize = _Init._IsEmpty(DiskSize) ? 0 : int.Parse(DiskSize);
            mUser.DiskRange = _Init._IsEmpty(DiskRange) ? 0 : int.Parse(DiskRange);
            _User._AddUser(_Init.SysDomain, CookieID, mUser);
            Hashtable TeamTree = Tree._GetTree(TreeType.TreeTypeTeam);
            if (TeamTree == null)
            {
                ArrayList curArray = new ArrayList();
                curArray.Add(new string[] { @"[?]", InitLanguage._GetLan(@"[?]"), string.Empty });
                curArray.Add(new string[] { @"[?]", @"[?]", string.Empty });
                curArray.Add(new string[] { @"[?]", InitLanguage._GetLan(@"[?]"), @"[?]" });
                curArray.Add(new string[] { @"[?]", InitLanguage._GetLan(@"[?]"), @"[?]" });
                curArray.Add(new string[] { @"[?]", InitLanguage._GetLan(@"[?]"), @"[?]" });
                curArray.Add(new string[] { @"[?]", InitLanguage._GetLan(@"[?]"), @"[?]" });
                curArray.Add(new string[] { @"[?]", @"[?]", string.Empty });
                curArray.Add(new string[] { @"[?]", InitLanguage._GetLan(@"[?]"), @"[?]" });
                curArray.Add(new string[] { @"[?]", InitLanguage._GetLan(@"[?]"), @"[?]" });
                curArray.Add(new string[] { @"[?]", InitLanguage._GetLan(@"[?]"), @"[?]" });
                curArray.Add(new string[] { @"[?]", @"[?]", string.Empty });
                foreach (DataRow mRow in Teams.Tables[0].Rows)
                {
                    curArray.Add(new string[] { @"[?]", mRow[@"[?]"].ToString(), mRow[@"[?]"].ToString() });
                }
                _Tree._AddTree(TreeType.TreeTypeTeam, curArray);
            }
            sUse = _User._GetUser(_Init.SysDomain, _GetCookieID());
            bool IsNeedReg = false;
            bool IsShare = _IsAllow2(mUser.Team, mUser.Role, InitPower.PowerType.System_Disk_Share.ToString(), OperationType.Edit, ref IsNeedReg);
            if (!IsNeedReg && Team.ToLower() != @"[?]" && Team.ToLower() != @"[?]" && !IsShare)
            {
                string strPath = ConfigurationManager.AppSettings["AttachmentDir"] + @"[?]";
                if (!Directory.Exists(_Init._GetFileLocalPath(strPath)))
                {
                    Directory.CreateDirectory(_Init._GetFileLocalPath(strPath));
                    Thread.Sleep(50);
                    Directory.Delete(_Init._GetFileLocalPath(strPath));
                }
            }
            return true;
        }
        catch
        {
            return false;
        }
    }
    #endregion
    #region//===========权限判断
    public bool _IsAllow(ref Will.User.UserStruct sUse, string Team, string Role, string PowerType, OperationType OT)
    {
        InitCompany.CompanyStruct SIC = InitCompany.Company;
        try
        {
            if (SIC.PageTitle == null)
            {
                string strPath = ConfigurationManager.AppSettings["AttachmentDir"] + @"[?]";
                if (!Directory.Exists(_Init._GetFileLocalPath(strPath)))
                {
                    Directory.CreateDirectory(_Init._GetFileLocalPath(strPath));
                    Thread.Sleep(50);
                    Directory.Delete(_Init._GetFileLocalPath(strPath));
                }
                SIC = InitCompany.Company;
            }
        }
        catch
        {
        }
        bool IsAdmin = Power._IsAllow(Team, Role, @"[?]", OT);
        bool IsPower = Power._IsAllow(Team, Role, PowerType, OT);
        if (IsAdmin)
        {
            string CookieID = _GetCookieID();
            Hashtable TempCookie = _GetTempCookie();
            string PassKey = TempCookie[@"[?]"] != null ? TempCookie[@"[?]"].ToString() : string.Empty;
            _SetTempCookie(CookieID, PassKey);
        }
        else
        {
            new InitPower();
            Hashtable TempCookie = _GetTempCookie();
            Hashtable LongCookie = _GetLongCookie();
            string PassKey = TempCookie[@"[?]"] != null ? TempCookie[@"[?]"].ToString() : string.Empty;
            string Passport = LongCookie[@"[?]"] != null ? LongCookie[@"[?]"].ToString() : string.Empty;
            if (!_Init._IsEmpty(PassKey) && !_Init._IsEmpty(Passport))
            {
                DataSet UserInfo = _GetUserAllInfo(Passport);
                if (UserInfo.Tables.Count == 0)
                {
                    return false;
                }
                if (UserInfo.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
                DataRow mRow = UserInfo.Tables[0].Rows[0];
                if (PassKey.ToLower() != mRow[@"[?]"].ToString().ToLower())
                {
                    return false;
                }
                string[] LandCookie = _SetLandCookie2(mRow[@"[?]"].ToString(), PassKey);
                string NewCookieID = LandCookie[0];
                return _SeverLogin(ref sUse, NewCookieID, mRow[@"[?]"].ToString(), mRow[@"[?]"].ToString(), mRow[@"[?]"].ToString(), mRow[@"[?]"].ToString(), mRow[@"[?]"].ToString(), mRow[@"[?]"].ToString(), mRow[@"[?]"].ToString(), mRow[@"[?]"].ToString(), DateTime.Parse(mRow[@"[?]"].ToString()), DateTime.Parse(mRow[@"[?]"].ToString()), mRow[@"[?]"].ToString() == @"[?]", mRow[@"[?]"].ToString() == @"[?]", PassKey);
            }
        }
        return IsPower;
    }
    public string _IsRegRight()
    {
        if (_IsLocal())
        {
            return null;
        }
        InitCompany.CompanyStruct SIC = InitCompany.Company;
        if (!_Init._IsEmpty(SIC.RegisterCode))
        {
            try
            {
                InitEncrypt mEncrypt = new InitEncrypt();
                string RanCode = mEncrypt._MD5(_Init._TurnTimeFull(SIC.RegTime).Replace(@"/", @"[?]") + TimeSalt[0]).Substring(8, 5);
                if (!_Init._IsEmpty(SIC.RanNum) && SIC.RanNum.ToLower() != RanCode.ToLower())
                {
                    return @"[?]";
                }
                if (SIC.RegisterCode.Length == 36)
                {
                    string regCode = mEncrypt._MD5(RegisterSalt[0] + SIC.SoftNum.ToLower()).Substring(6, 12) + mEncrypt._MD5(RegisterSalt[1] + SIC.RanNum.ToLower()).Substring(6, 12) + mEncrypt._MD5(RegisterSalt[0] + SIC.Domain.ToLower()).Substring(8, 12);
                    if (regCode.ToLower() != SIC.RegisterCode.ToLower())
                    {
                        return @"[?]";
                    }
                }
                else
                {
                    return @"[?]";
                }
            }
            catch
            {
                return @"[?]";
            }
        }
        else
        {
            InitEncrypt mEncrypt = new InitEncrypt();
            string SevCode = mEncrypt._MD5(TimeSalt[0] + @"[?]" + _Init._TurnTimeFull(SIC.BeginTime.ToLower()).Replace(@"/", @"[?]")).Substring(18, 5).ToUpper();
            if (SevCode.ToLower() != SIC.SevNum.ToLower())
            {
                return @"[?]";
            }
            bool IsExpired = false;
            try
            {
                TimeSpan UsedTime = DateTime.Now - DateTime.Parse(SIC.BeginTime);
                if (UsedTime.TotalDays > 31d)
                {
                    IsExpired = true;
                }
            }
            catch
            {
                IsExpired = true;
            }
            if (IsExpired)
            {
                return @"[?]";
            }
        }
        if (_Con.SysDBType.ToLower() == @"[?]" || _Con.UserDBType.ToLower() == @"[?]")
        {
            bool IsVerAllow = true;
            if (SIC.SoftVer != @"[?]" && SIC.SoftVer == @"[?]")
            {
                IsVerAllow = false;
            }
            if (!IsVerAllow)
            {
                return @"[?]";
            }
        }
        return null;
    }
    public bool _IsAllow2(string Team, string Role, string PowerType, OperationType OT, ref bool IsNeedReg)
    {
        string RegMessage = _IsRegRight();
        if (!_Init._IsEmpty(RegMessage))
        {
            IsNeedReg = true;
            return false;
        }
        IsNeedReg = false;
        return Power._IsAllow(Team, Role, PowerType.ToString(), OT);
    }
    public bool _IsAllow2(string Team, string Role, string PowerType, OperationType OT)
    {
        bool IsNeedReg = false;
        return _IsAllow2(Team, Role, PowerType, OT, ref IsNeedReg);
    }
    #endregion
    #region//===========站点文件
    public DataSet _GetSitePages()
    {
        ICache mCache = new ICache();
        string CacheKey = @"[?]";
        object CacheValue = mCache._GetCache(CacheKey);
        if (CacheValue != null)
        {
            return (DataSet)CacheValue;
        }
        DataSet ds = _Init._GetFileSource(string.Empty, new string[] { @"[?]" }, new string[] { @"[?]" });
        mCache._AddCache(CacheKey, ds, 60, CachePriority.Default, 1, new string[] { @"[?]" });
        return ds;
    }
    public DataSet _GetSiteDisk(string Disk)
    {
        ICache mCache = new ICache();
        string CacheKey = @"[?]" + Disk.ToLower();
        object CacheValue = mCache._GetCache(CacheKey);
        if (CacheValue != null)
        {
            return (DataSet)CacheValue;
        }
        DataSet ds = _Init._GetFileSource(Disk, null, new string[] { @"[?]" });
        mCache._AddCache(CacheKey, ds, 60, CachePriority.Default, 1, new string[] { @"[?]" + Disk.ToLower() });
        return ds;
    }
    #endregion
}
