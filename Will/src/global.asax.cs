using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Timers;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Collections.Generic;
using System.Web.Services;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Management;
using JRO;
using Will;
using WILL_RWS;
public class global_asax : System.Web.HttpApplication
{
    //授权识别
    private string[] ServiceHeader = new string[] { "YOUR_SERVICE_USER", "YOUR_SERVICE_PASSWORD" };
    private string[] CheckKeys = new string[] { "YOUR_CHECK_KEY_1", "YOUR_CHECK_KEY_2", "YOUR_CHECK_KEY_3", "YOUR_CHECK_KEY_4", "YOUR_CHECK_KEY_5", "YOUR_CHECK_KEY_6" };
    private string[] AdminSalt = new string[] { "YOUR_ADMIN_SALT" };
    private string MailPasswordDefault = "YOUR_MAIL_PASSWORD";
    // The registration, update and share services' addresses: the settings of the same names, when the site has them.
    private string[] ServerInfo = new string[] { ConfigurationManager.AppSettings["RegSerSysInfo"] ?? "0021003", ConfigurationManager.AppSettings["UpdateSerSysInfo"] ?? "021003", ConfigurationManager.AppSettings["ShareSerSysInfo"] ?? "wab" };
    private string[] ShopServerInfo = new string[] { ConfigurationManager.AppSettings["RegSerSysInfo"] ?? "0021003", ConfigurationManager.AppSettings["UpdateSerSysInfo"] ?? "021003", ConfigurationManager.AppSettings["ShareSerSysInfo"] ?? "wab" };
    private string[] ShopFlag = new string[] { "1" };
    private string[] LicenseSalt = new string[] { "YOUR_LICENSE_KEY" };

    public void Application_Start(object sender, EventArgs e)
    {
        Application_Start_Run();
    }

    private void Application_Start_Run()
    {
        try
        {
            //版本信息
            Info Info = new Info();
            Info.SetVer(3, 2, 1, 2208, "201210");
            if (System.Configuration.ConfigurationManager.AppSettings["IsSShop"] != null && System.Configuration.ConfigurationManager.AppSettings["IsSShop"].ToString() == ShopFlag[0])
            {
                Info.SetServer(ShopServerInfo[0], ShopServerInfo[1], ShopServerInfo[2]);
            }
            else
            {
                Info.SetServer(ServerInfo[0], ServerInfo[1], ServerInfo[2]);
            }
            //基本参数赋值
            Init Init = new Init();
            Init.SysRootPath = System.Web.HttpRuntime.AppDomainAppPath.ToString();
            Init.SysRelativePath = System.Web.HttpRuntime.AppDomainAppVirtualPath.ToString().Length == 1 ? System.Web.HttpRuntime.AppDomainAppVirtualPath.ToString().ToLower() : System.Web.HttpRuntime.AppDomainAppVirtualPath.ToString().ToLower() + "/";
            Init.SysDomain = _GetDomainAndPort();
            Init.SysRootUrl = Init.SysDomain + Init.SysRelativePath;
            //获取连接串
            Will.Con Con = new Will.Con();
            Con.UserDBType = System.Configuration.ConfigurationManager.AppSettings["DBType"];
            Con.UserDB = Con.UserDBType != "diymdb" ? System.Configuration.ConfigurationManager.AppSettings["DB"] : System.Configuration.ConfigurationManager.AppSettings["DB"].Replace("|DataDirectory|", "|DataDirectory|" + Init.SysRootPath + System.Configuration.ConfigurationManager.AppSettings["DBPath"] + @"\");
            Con.SysDBType = System.Configuration.ConfigurationManager.AppSettings["SysDBType"];
            Con.SysDB = Con.SysDBType != "diymdb" ? System.Configuration.ConfigurationManager.AppSettings["SysDB"] : System.Configuration.ConfigurationManager.AppSettings["SysDB"].Replace("|DataDirectory|", "|DataDirectory|" + Init.SysRootPath + System.Configuration.ConfigurationManager.AppSettings["DBPath"] + @"\");

            //自定义MDB数据库类型添加
            if (Con.UserDBType == "diymdb")
            {
                if (File.Exists(Init._GetFileLocalPath("/" + System.Configuration.ConfigurationManager.AppSettings["DBPath"].ToString() + ".mdb")))
                {
                    Con.UserDB = Con.UserDB.Replace("diymdb", "mdb");
                    Con.UserDBType = "diymdblp";
                }
                else
                {
                    Con.UserDBType = "accdb";
                }
            }
            if (Con.SysDBType == "diymdb")
            {
                if (File.Exists(Init._GetFileLocalPath("/" + System.Configuration.ConfigurationManager.AppSettings["SysDBPath"].ToString() + ".mdb")))
                {
                    Con.SysDB = Con.SysDB.Replace("diymdb", "mdb");
                    Con.SysDBType = "diymdblp";
                }
                else
                {
                    Con.SysDBType = "accdb";
                }
            }

            //开放缓存及过期缓存清除任务设置
            double TTime = 0;
            try
            {
                TTime = double.Parse(System.Configuration.ConfigurationManager.AppSettings["CTime"].ToString());
                TTime = TTime < 900000 ? 900000 : TTime;
            }
            catch
            {
                TTime = 900000;
            }

            System.Timers.Timer t = new System.Timers.Timer(TTime);
            t.Elapsed += new System.Timers.ElapsedEventHandler(TaskRun);
            t.AutoReset = true;    //设置是执行一次（false）还是一直执行(true)
            t.Enabled = true;      //是否执行System.Timers.Timer.Elapsed事件 

            //注册信息验证
            string VerCode = string.Empty;
            string webdomain = string.Empty;
            bool IsOrder = false;

            InitCompany.CompanyStruct Company_Set;
            Company_Set = new InitCompany.CompanyStruct();
            DataSet Dataset = Con._ExecuteDataset(DBSource.Local, "Select * From [Company] where Flag=1 order by autoid");
            if (Dataset.Tables.Count > 0 && Dataset.Tables[0].Rows.Count > 0)
            {
                Company_Set.WebID = Dataset.Tables[0].Rows[0]["WebID"].ToString();
                Company_Set.Name = Dataset.Tables[0].Rows[0]["Name"].ToString();
                Company_Set.EName = Dataset.Tables[0].Rows[0]["EName"].ToString();
                Company_Set.Domain = Dataset.Tables[0].Rows[0]["Domain"].ToString();
                Company_Set.Language = Dataset.Tables[0].Rows[0]["Language"].ToString();
                Company_Set.LanOrder = Dataset.Tables[0].Rows[0]["Language2"].ToString();
                Company_Set.AdminUser = Dataset.Tables[0].Rows[0]["Admin"].ToString();
                Company_Set.Step = Dataset.Tables[0].Rows[0]["Step"].ToString();
                Company_Set.PageTitle = Dataset.Tables[0].Rows[0]["Title"].ToString();
                Company_Set.PageDescription = Dataset.Tables[0].Rows[0]["Description"].ToString();
                Company_Set.PageKeywords = Dataset.Tables[0].Rows[0]["Keywords"].ToString();
                Company_Set.EPageTitle = Dataset.Tables[0].Rows[0]["ETitle"].ToString();
                Company_Set.EPageDescription = Dataset.Tables[0].Rows[0]["EDescription"].ToString();
                Company_Set.EPageKeywords = Dataset.Tables[0].Rows[0]["EKeywords"].ToString();
                Company_Set.PageWidth = Dataset.Tables[0].Rows[0]["PageWidth"].ToString();
                Company_Set.PageBackground = Dataset.Tables[0].Rows[0]["PageBackground"].ToString();
                Company_Set.DivBackground = Dataset.Tables[0].Rows[0]["TableBackground"].ToString();
                Company_Set.SkinPath = Dataset.Tables[0].Rows[0]["SkinPath"].ToString();
                Company_Set.FootInformation = Dataset.Tables[0].Rows[0]["FootInformation"].ToString();
                Company_Set.JsVersion = Dataset.Tables[0].Rows[0]["JsVersion"].ToString();
                Company_Set.CookieTimeOut = int.Parse(Dataset.Tables[0].Rows[0]["CookieTimeOut"].ToString());
                Company_Set.ImageCutSize = int.Parse(Dataset.Tables[0].Rows[0]["ImageCutSize"].ToString());
                Company_Set.ImageCutWidth = int.Parse(Dataset.Tables[0].Rows[0]["ImageCutWidth"].ToString());
                Company_Set.ImageQuality = int.Parse(Dataset.Tables[0].Rows[0]["ImageQuality"].ToString());
                Company_Set.IsMustUpdate = string.Empty;
                Company_Set.RegisterCode = Dataset.Tables[0].Rows[0]["RegisterCode"].ToString();
                Company_Set.MasterEmail = Dataset.Tables[0].Rows[0]["MasterEmail"].ToString();
                Company_Set.MasterBelong = Dataset.Tables[0].Rows[0]["MasterBelong"].ToString();
                Company_Set.MasterName = Dataset.Tables[0].Rows[0]["MasterName"].ToString();
                Company_Set.MasterTel = Dataset.Tables[0].Rows[0]["MasterTel"].ToString();
                string SevNum = string.Empty;
                //20100330最新兼容
                try
                {
                    Company_Set.RanNum = Dataset.Tables[0].Rows[0]["RanNum"].ToString();
                    Company_Set.SoftNum = Dataset.Tables[0].Rows[0]["SoftNum"].ToString();
                    Company_Set.Step2 = Dataset.Tables[0].Rows[0]["Step2"].ToString();
                    VerCode = Dataset.Tables[0].Rows[0]["SoftVer"].ToString();
                    Company_Set.VerNum = Dataset.Tables[0].Rows[0]["SoftVer"].ToString();
                    Company_Set.BeginTime = Init._TurnTimeFull(Dataset.Tables[0].Rows[0]["BeginTime"].ToString()).Replace("/0", "/");
                    Company_Set.RegTime = Init._TurnTimeFull(Dataset.Tables[0].Rows[0]["RegTime"].ToString()).Replace("/0", "/");
                    SevNum = Dataset.Tables[0].Rows[0]["SevNum"].ToString();
                }
                catch
                {
                    Company_Set.RanNum = string.Empty;
                    Company_Set.SoftNum = string.Empty;
                    Company_Set.Step2 = string.Empty;
                    VerCode = string.Empty;
                    Company_Set.VerNum = string.Empty;
                    Company_Set.BeginTime = System.DateTime.Now.ToString();
                    Company_Set.RegTime = System.DateTime.Now.ToString();
                }
                //20100424
                try
                {
                    Company_Set.NeedUpdateTest = System.Configuration.ConfigurationManager.AppSettings["NeedUpdate"].ToLower() == "on" ? true : false;
                    Company_Set.ReWriteOn = Dataset.Tables[0].Rows[0]["DomainDir"].ToString() == "1" ? true : false;
                    Company_Set.Outlink = Dataset.Tables[0].Rows[0]["Outlink"].ToString() == "1" ? true : false;
                    Company_Set.City1 = Dataset.Tables[0].Rows[0]["City1"].ToString();
                    Company_Set.City2 = Dataset.Tables[0].Rows[0]["City2"].ToString();
                    Company_Set.ArticleMain = Dataset.Tables[0].Rows[0]["Article"].ToString();
                    Company_Set.ProductMain = Dataset.Tables[0].Rows[0]["Product"].ToString();
                    Company_Set.WebIP = Dataset.Tables[0].Rows[0]["WebIP"].ToString();
                    Company_Set.FeedbackEmail = Dataset.Tables[0].Rows[0]["FeedbackEmail"].ToString();
                    Company_Set.SevNum = Dataset.Tables[0].Rows[0]["SevNum"].ToString();
                    Company_Set.RegTxt = Dataset.Tables[0].Rows[0]["RegTxt"].ToString();
                    Company_Set.AlertTxt = Dataset.Tables[0].Rows[0]["AlertTxt"].ToString();
                    Company_Set.OrderTxt = Dataset.Tables[0].Rows[0]["OrderTxt"].ToString();
                    Company_Set.PassTxt = Dataset.Tables[0].Rows[0]["PassTxt"].ToString();
                    Company_Set.Logo = Dataset.Tables[0].Rows[0]["Logo"].ToString();
                    Company_Set.R301 = Dataset.Tables[0].Rows[0]["R301"].ToString();
                    Company_Set.DefaultPage = Dataset.Tables[0].Rows[0]["DefaultPage"].ToString();
                }
                catch
                {
                    Company_Set.NeedUpdateTest = false;
                    Company_Set.ReWriteOn = false;
                    Company_Set.Outlink = false;
                    Company_Set.City1 = string.Empty;
                    Company_Set.City2 = string.Empty;
                    Company_Set.ArticleMain = string.Empty;
                    Company_Set.ProductMain = string.Empty;
                    Company_Set.WebIP = string.Empty;
                    Company_Set.FeedbackEmail = string.Empty;
                    Company_Set.SevNum = string.Empty;
                    Company_Set.RegTxt = string.Empty;
                    Company_Set.AlertTxt = string.Empty;
                    Company_Set.OrderTxt = string.Empty;
                    Company_Set.PassTxt = string.Empty;
                    Company_Set.Logo = string.Empty;
                    Company_Set.R301 = string.Empty;
                    Company_Set.DefaultPage = string.Empty;
                }

                //处理默认后台
                InitEncrypt InitEncrypt = new InitEncrypt();
                string DefaultSvrNum = InitEncrypt._MD5(Company_Set.AdminUser.ToLower() + Company_Set.WebID.ToLower() + AdminSalt[0]).Substring(18, 5);
                if (DefaultSvrNum.ToLower() != SevNum.ToLower())
                {
                    Company_Set.AdminUser = string.Empty;
                }
                //处理升级
                try
                {
                    string MustVerInfo = Dataset.Tables[0].Rows[0]["MustVer"].ToString();
                    if (MustVerInfo.ToLower() != Will.Info.SysInfo.FullVer.ToLower())
                    {
                        Company_Set.IsMustUpdate = MustVerInfo;
                    }
                }
                catch
                {
                    Company_Set.IsMustUpdate = "01072";//默认需要强制升级
                }
                InitCompany.SetCompany(Company_Set);
            }

            if (!_IsLocal())
            {
                //取得域名
                webdomain = string.Empty;
                RWS RWS = new RWS();
                RWS.Url = Will.Info.SysInfo.RegSerSysInfo;
                WillHeader WillHeader = new WillHeader();
                WillHeader.Username = ServiceHeader[0];
                WillHeader.Password = ServiceHeader[1];
                RWS.WillHeaderValue = WillHeader;

                //20100426
                string NewDomain = _GetDomainAndPort().ToLower();
                string CurDomain = Company_Set.Domain.ToLower();
                string SysDomain = NewDomain.ToLower();

                bool SysFlag = false;
                if (CurDomain == SysDomain)
                {
                    SysFlag = true;
                }
                else if (CurDomain.Length > SysDomain.Length)
                {
                    if (CurDomain.ToLower() == "www." + SysDomain.ToLower())
                    {
                        SysFlag = true;
                        NewDomain = CurDomain;
                    }
                }
                else
                {
                    if (SysDomain.ToLower() == "www." + CurDomain.ToLower())
                    {
                        SysFlag = true;
                        NewDomain = CurDomain;
                    }
                }

                //begin 校正版本
                bool UpDomain = false;
                if (Company_Set.Step2 == null)
                {
                    UpDomain = true;
                }
                else if (Company_Set.Step2 == "false")
                {
                    UpDomain = true;
                }

                if (UpDomain)
                {
                    try
                    {
                        bool Online = true;
                        string[] Data = RWS.New310SetInfo2(NewDomain, Company_Set.WebIP,
                            Company_Set.PageTitle, Company_Set.AdminUser, Company_Set.MasterEmail, Will.Info.SysInfo.FullEnName, Company_Set.PageDescription, Company_Set.PageKeywords, Company_Set.FootInformation, Online);

                        if (Data[0] == "True")
                        {
                            string SevCard = Data[2].ToUpper();
                            Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set WebID='" + SqlText(Data[3].ToLower()) + "',SevNum='" + SqlText(SevCard) + "',BeginTime='" + SqlText(Init._TurnTimeFull(Data[1]).Replace("/0", "/")) + "'");
                            Company_Set.Step2 = "True";
                            Company_Set.BeginTime = Init._TurnTimeFull(Data[1]).Replace("/0", "/");
                            webdomain = Data[3].ToLower();
                            Company_Set.SevNum = SevCard;
                            InitCompany.SetCompany(Company_Set);
                        }
                    }
                    catch
                    {
                    }
                }

                if (Company_Set.Step2 != "Draft" && Init._IsEmpty(Company_Set.RegisterCode) && !Init._IsEmpty(Company_Set.SoftNum))
                {
                    try
                    {
                        string[] Data2 = RWS.New310SetRegist(Company_Set.SoftNum, NewDomain, Company_Set.MasterBelong, Company_Set.City1, Company_Set.City2,
                            Company_Set.MasterName, Company_Set.MasterTel);

                        if (Data2[0] == "True" && !Init._IsEmpty(Data2[1]))
                        {
                            if (!Init._IsEmpty(Data2[6]))
                            {
                                Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set WebID='" + SqlText(Data2[6].ToLower()) + "',RegisterCode='" + SqlText(Data2[1].ToUpper()) + "',SoftVer='" +
                                         SqlText(Data2[2].ToUpper()) + "',RegTime='" + SqlText(Data2[3]) + "',RanNum='" + SqlText(Data2[4].ToUpper()) + "'");
                                webdomain = Data2[6].ToLower();
                            }
                            else
                            {
                                Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set RegisterCode='" + SqlText(Data2[1].ToUpper()) + "',SoftVer='" +
                                        SqlText(Data2[2].ToUpper()) + "',RegTime='" + SqlText(Data2[3]) + "',RanNum='" + SqlText(Data2[4].ToUpper()) + "'");
                            }
                            Company_Set.Step2 = "Draft";
                            Company_Set.RegisterCode = Data2[1].ToUpper();
                            Company_Set.VerNum = Data2[2].ToUpper();
                            VerCode = Data2[2];
                            Company_Set.RegTime = Init._TurnTimeFull(Data2[3]);
                            Company_Set.RanNum = Data2[4].ToUpper();
                            Company_Set.RegTxt = string.Empty;
                            Company_Set.OrderTxt = string.Empty;
                            InitCompany.SetCompany(Company_Set);
                        }
                    }
                    catch
                    {
                    }
                }

                //开始检测
                bool DomainCheck = false;
                try
                {
                    if (!SysFlag)
                    {
                        //20100410调整更新缓存
                        if (!_IsLocal(Company_Set.Domain))
                        {
                            Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set RegisterCode='',Step2='false',SoftNum='',VerNum='',OrderTxt='SOFTERROR',RegTxt='systemmmmm'");
                            Company_Set.RegisterCode = string.Empty;
                            Company_Set.Step2 = "false";
                            Company_Set.SoftNum = string.Empty;
                            Company_Set.VerNum = string.Empty;
                            Company_Set.OrderTxt = "SOFTERROR";
                            DomainCheck = true;

                            Company_Set.RegTxt = "systemmmmm";
                            InitCompany.SetCompany(Company_Set);
                        }
                    }
                }
                catch
                {
                }
                //授权码验证
                try
                {
                    string TestCode = Init._GetRandomNum(1);
                    if (int.Parse(TestCode) > 8 || Company_Set.OrderTxt == "SOFTERROR")
                    {
                        if (!DomainCheck)
                        {
                            IsOrder = true;
                            string MNum = string.Empty;
                            //重新激活
                            DataSet Dataset2 = RWS.New310GetDomainInfo(NewDomain, ref MNum);

                            if (Dataset2.Tables[0].Rows.Count > 0)
                            {
                                if (Dataset2.Tables[0].Rows[0]["Step"].ToString() == "false" && !Init._IsEmpty(Dataset2.Tables[0].Rows[0]["RegTxt"].ToString()))
                                {
                                    Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set RegisterCode='',Step2='Draft',RanNum='',OrderTxt='SOFTERROR',RegTxt='" + SqlText(Dataset2.Tables[0].Rows[0]["RegTxt"].ToString()) + "'");
                                    Company_Set.RegisterCode = string.Empty;
                                    Company_Set.Step2 = "Draft";
                                    Company_Set.RanNum = string.Empty;
                                    Company_Set.OrderTxt = "SOFTERROR";
                                    Company_Set.RegTxt = Dataset2.Tables[0].Rows[0]["RegTxt"].ToString();
                                    InitCompany.SetCompany(Company_Set);
                                }
                                else if (!Init._IsEmpty(Dataset2.Tables[0].Rows[0]["RegisterCode"].ToString()))
                                {
                                    InitEncrypt InitEncrypt = new InitEncrypt();
                                    string SevCard = InitEncrypt._MD5(LicenseSalt[0] + "YOUR_LICENSE_SALT" + Init._TurnTimeFull(
                                        Dataset2.Tables[0].Rows[0]["BeginTime"].ToString().ToLower()).Replace("/0", "/")).Substring(18, 5).ToUpper();
                                    if (Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set WebID='" + SqlText(Dataset2.Tables[0].Rows[0]["Domain"].ToString().ToUpper()) + "', SevNum='" + SqlText(SevCard) + "', RegisterCode='" +
                                            SqlText(Dataset2.Tables[0].Rows[0]["RegisterCode"].ToString().ToUpper()) + "', SoftNum='" +
                                            SqlText(Dataset2.Tables[0].Rows[0]["SoftNum"].ToString().ToUpper()) + "', SoftVer='" +
                                            SqlText(Dataset2.Tables[0].Rows[0]["SoftVer"].ToString().ToUpper()) + "',BeginTime='" +
                                            SqlText(Init._TurnTimeFull(Dataset2.Tables[0].Rows[0]["BeginTime"].ToString()).Replace("/0", "/")) + "',RegTime='" +
                                            SqlText(Init._TurnTimeFull(Dataset2.Tables[0].Rows[0]["RegTime"].ToString()).Replace("/0", "/")) + "',RanNum='" +
                                            SqlText(Dataset2.Tables[0].Rows[0]["RanNum"].ToString().ToUpper()) + "'"))
                                    {
                                        Company_Set.Step2 = "Draft";
                                        webdomain = Dataset2.Tables[0].Rows[0]["Domain"].ToString().ToUpper();
                                        Company_Set.RegisterCode = Dataset2.Tables[0].Rows[0]["RegisterCode"].ToString().ToUpper();
                                        Company_Set.SoftNum = Dataset2.Tables[0].Rows[0]["SoftNum"].ToString().ToUpper();
                                        Company_Set.VerNum = Dataset2.Tables[0].Rows[0]["SoftVer"].ToString().ToUpper();
                                        Company_Set.BeginTime = Init._TurnTimeFull(Dataset2.Tables[0].Rows[0]["BeginTime"].ToString()).Replace("/0", "/");
                                        Company_Set.RegTime = Init._TurnTimeFull(Dataset2.Tables[0].Rows[0]["RegTime"].ToString()).Replace("/0", "/");
                                        Company_Set.RanNum = Dataset2.Tables[0].Rows[0]["RanNum"].ToString().ToUpper();
                                        Company_Set.SevNum = SevCard;
                                        Company_Set.RegTxt = string.Empty;
                                        Company_Set.OrderTxt = string.Empty;
                                        InitCompany.SetCompany(Company_Set);
                                    }
                                }
                                else
                                {
                                    if (!Init._IsEmpty(Company_Set.RegisterCode))
                                    {
                                        //重续数据
                                        Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set RegisterCode='',Step2='Draft',SoftNum='',RegTxt='PLEASEERROR'");
                                        Company_Set.RegisterCode = string.Empty;
                                        Company_Set.Step2 = "True";
                                        Company_Set.SoftNum = string.Empty;
                                        Company_Set.RegTxt = "PLEASEERROR";
                                        InitCompany.SetCompany(Company_Set);
                                    }
                                    InitEncrypt InitEncrypt = new InitEncrypt();
                                    string SevCard222 = InitEncrypt._MD5(LicenseSalt[0] + "YOUR_LICENSE_SALT" + Init._TurnTimeFull(
                                        Dataset2.Tables[0].Rows[0]["BeginTime"].ToString().ToLower()).Replace("/0", "/")).Substring(18, 5).ToUpper();
                                    if (SevCard222.ToLower() != Company_Set.SevNum.ToLower())
                                    {
                                        if (Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set SevNum='" + SqlText(SevCard222) + "',BeginTime='" +
                                             SqlText(Init._TurnTimeFull(Dataset2.Tables[0].Rows[0]["BeginTime"].ToString()).Replace("/0", "/")) + "'"))
                                        {
                                            Company_Set.BeginTime = Init._TurnTimeFull(Dataset2.Tables[0].Rows[0]["BeginTime"].ToString()).Replace("/0", "/");
                                            Company_Set.SevNum = SevCard222;
                                            InitCompany.SetCompany(Company_Set);
                                        }
                                    }
                                }
                                if (Company_Set.Step2 == "Draft")
                                {
                                    Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set RegTxt='" + SqlText(Dataset2.Tables[0].Rows[0]["RegTxt"].ToString()) + "',AlertTxt='" + SqlText(Dataset2.Tables[0].Rows[0]["AlertTxt"].ToString()) + "'");
                                    Company_Set.RegTxt = Dataset2.Tables[0].Rows[0]["RegTxt"].ToString();
                                    Company_Set.AlertTxt = Dataset2.Tables[0].Rows[0]["AlertTxt"].ToString();
                                    InitCompany.SetCompany(Company_Set);
                                }
                            }
                            else
                            {
                                //重试
                                try
                                {
                                    bool Online22 = true;
                                    string[] Data = RWS.New310SetInfo2(NewDomain, Company_Set.WebIP,
                                        Company_Set.PageTitle, Company_Set.AdminUser, Company_Set.MasterEmail, Will.Info.SysInfo.FullEnName, Company_Set.PageDescription, Company_Set.PageKeywords, Company_Set.FootInformation, Online22);

                                    if (Data[0] == "True")
                                    {
                                        string SevCard = Data[2].ToUpper();
                                        Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set WebID='" + SqlText(Data[3].ToLower()) + "',SevNum='" + SqlText(SevCard) + "',BeginTime='" + SqlText(Init._TurnTimeFull(Data[1]).Replace("/0", "/")) + "'");
                                        Company_Set.Step2 = "True";
                                        Company_Set.BeginTime = Init._TurnTimeFull(Data[1]).Replace("/0", "/");
                                        webdomain = Data[3].ToLower();
                                        Company_Set.SevNum = SevCard;
                                    }
                                    else
                                    {
                                        Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set WebIP=''");
                                        Company_Set.Step2 = "false";
                                    }

                                    Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set RegisterCode='',SoftNum='',RegTxt='retry'");
                                    Company_Set.RegisterCode = string.Empty;
                                    Company_Set.SoftNum = string.Empty;
                                    Company_Set.RegTxt = "retry";
                                    InitCompany.SetCompany(Company_Set);
                                }
                                catch
                                {
                                    Con._ExecuteNonQuery(DBSource.Local, "Update [Company] set RegisterCode='',SoftNum='',Step2='false',RegTxt='systemerror'");
                                    Company_Set.RegisterCode = string.Empty;
                                    Company_Set.SoftNum = string.Empty;
                                    Company_Set.Step2 = "false";
                                    Company_Set.RegTxt = "systemerror";
                                    InitCompany.SetCompany(Company_Set);
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                if (!Init._IsEmpty(webdomain))
                {
                    Company_Set.Domain = webdomain.ToLower();
                    InitCompany.SetCompany(Company_Set);
                }

            }

            //下面是对授权再确认------------------------------------
            try
            {
                if (_IsLocal())
                {
                    if (!Init._IsEmpty(VerCode))
                    {
                        if (Init._IsEmpty(Company_Set.RegisterCode))
                        {
                            InitEncrypt InitEncrypt = new InitEncrypt();
                            string X2 = InitEncrypt._MD5(CheckKeys[4].ToUpper()).Substring(12, 5);
                            string X3 = InitEncrypt._MD5(CheckKeys[5].ToUpper()).Substring(12, 5);
                            if (X3.ToLower() == VerCode.ToLower())
                            {
                                Company_Set.SoftVer = "01574031";
                            }
                            else
                            {
                                Company_Set.SoftVer = "01545161";
                            }
                        }
                        else
                        {
                            InitEncrypt InitEncrypt = new InitEncrypt();
                            string X2 = InitEncrypt._MD5(CheckKeys[2].ToUpper() + Company_Set.SoftNum.ToUpper()).Substring(6, 5);
                            string X3 = InitEncrypt._MD5(CheckKeys[3].ToUpper() + Company_Set.SoftNum.ToUpper()).Substring(6, 5);
                            if (X3.ToLower() == VerCode.ToLower())
                            {
                                Company_Set.SoftVer = "01574031";
                            }
                            else
                            {
                                Company_Set.SoftVer = "01545161";
                            }
                        }
                    }
                    else
                    {
                        Company_Set.SoftVer = "01545161";
                    }
                }
                else
                {
                    InitEncrypt InitEncrypt = new InitEncrypt();
                    string X2 = InitEncrypt._MD5(CheckKeys[2].ToUpper() + Company_Set.SoftNum.ToUpper()).Substring(6, 5);
                    string X3 = InitEncrypt._MD5(CheckKeys[3].ToUpper() + Company_Set.SoftNum.ToUpper()).Substring(6, 5);
                    if (X3.ToLower() == VerCode.ToLower())
                    {
                        Company_Set.SoftVer = "01574031";
                    }
                    else
                    {
                        Company_Set.SoftVer = "01545161";
                    }
                }
                InitCompany.SetCompany(Company_Set);
            }
            catch
            {
                Company_Set.SoftVer = "01545161";
                InitCompany.SetCompany(Company_Set);
            }

            if (IsOrder)
            {
                //提交本地升级情况
                try
                {
                    RWS RWS = new RWS();
                    RWS.Url = Will.Info.SysInfo.RegSerSysInfo;
                    WillHeader WillHeader = new WillHeader();
                    WillHeader.Username = ServiceHeader[0];
                    WillHeader.Password = ServiceHeader[1];
                    RWS.WillHeaderValue = WillHeader;

                    string UUU = "update";
                    if (Company_Set.SoftVer == "01574031")
                    {
                        UUU = "new";
                    }
                    RWS.New310UpdateVer2(_GetDomainAndPort(), Will.Info.SysInfo.FullEnName, UUU);
                }
                catch
                {
                }
            }

            //设置缓存长度
            ICache ICache = new ICache();
            if (Company_Set.SoftVer == "01574031")
            {
                ICache.MaxLength = 38000;
            }
            else
            {
                ICache.MaxLength = 5120;
            }


            //如果设置为空自动创建
            if (Init._IsEmpty(Company_Set.Domain))
            {
                Company_Set.Language = "Chinese";
                Company_Set.SkinPath = "Default";
                Company_Set.JsVersion = "js2009040101";
                InitCompany.SetCompany(Company_Set);
            }

            //创建缓存树形结构
            Company_Set.Language = "Chinese";
            Tree Tree = new Tree();
            ArrayList AL2 = new ArrayList();

            AL2.Add(new string[4] { "False", InitLanguage._GetLan("GB_Index"), string.Empty, string.Empty });
            AL2.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_About"), Init.SysRelativePath + "/about/", "aboutus" });

            AL2.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Contact"), Init.SysRelativePath + "/contact/", "contactus" });

            AL2.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Companyinfo"), Init.SysRelativePath + "/companyinfo/", "companyinfo" });

            AL2.Add(new string[4] { "False", InitLanguage._GetLan("GB_MI_News"), string.Empty, string.Empty });
            AL2.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Company"), Init.SysRelativePath + "/article/?rt=lis_comn", "news" });

            AL2.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Study"), Init.SysRelativePath + "/article/?rt=lis_lear", "news" });

            AL2.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Baike"), Init.SysRelativePath + "/article/?rt=lis_item", "news" });

            AL2.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Rule"), Init.SysRelativePath + "/article/?rt=lis_pric", "news" });

            AL2.Add(new string[4] { "False", InitLanguage._GetLan("GB_MI_Product"), string.Empty, string.Empty });
            AL2.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Newpro"), Init.SysRelativePath + "/product/?rt=lis_new", "product" });

            AL2.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Hotpro"), Init.SysRelativePath + "/product/?rt=lis_hot", "product" });

            AL2.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Tuipro"), Init.SysRelativePath + "/product/?rt=lis_recom", "product" });

            Tree._AddTree(TreeType.Top, AL2);


            ArrayList AL3 = new ArrayList();
            AL3.Add(new string[3] { "False", InitLanguage._GetLan("GB_MI_Guestbook"), string.Empty });

            AL3.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Addguestbook"), Server.UrlEncode(ConfigurationManager.AppSettings["SysPath"].ToString() + "system_guestbook_edit.aspx?type=add") });
            AL3.Add(new string[3] { "False", InitLanguage._GetLan("GB_MI_Feedback"), string.Empty });

            AL3.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Addfeedback"), Server.UrlEncode(ConfigurationManager.AppSettings["SysPath"].ToString() + "system_feedback_edit.aspx?type=add") });
            AL3.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Sendmail"), Server.UrlEncode(ConfigurationManager.AppSettings["SysPath"].ToString() + "system_sendmail_list.aspx?type=member") });

            AL3.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Readme"), Server.UrlEncode(ConfigurationManager.AppSettings["SysPath"].ToString() + "system_document_list.aspx?Type=16002") });

            AL3.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Myinfomation"), Server.UrlEncode(ConfigurationManager.AppSettings["SysPath"].ToString() + "system_member_edit.aspx?Type=edit&Mode=self") });

            AL3.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Freemsg"), Server.UrlEncode(ConfigurationManager.AppSettings["SysPath"].ToString() + "system_smsto_edit.aspx") });

            AL3.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Cart"), Server.UrlEncode(ConfigurationManager.AppSettings["SysPath"].ToString() + "system_cart_list.aspx") });

            AL3.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Order"), Server.UrlEncode(ConfigurationManager.AppSettings["SysPath"].ToString() + "system_order_list.aspx?Comefrom=bottom") });

            AL3.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Preorder2"), Server.UrlEncode(ConfigurationManager.AppSettings["SysPath"].ToString() + "system_order_edit.aspx?Type=quickorder&AutoID=upups") });

            Tree._AddTree(TreeType.Center, AL3);

            ArrayList AL4 = new ArrayList();
            AL4.Add(new string[3] { "False", InitLanguage._GetLan("GB_VipCenter"), string.Empty });
            AL4.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Myinfomation"), Init.SysRelativePath + "/members/config.aspx", "membercenter" });

            AL4.Add(new string[4] { "True", InitLanguage._GetLan("Member菜单-我的预定"), Init.SysRelativePath + "/members/book.aspx", "membercenter" });

            AL4.Add(new string[4] { "True", "我的订单", Init.SysRelativePath + "/members/order.aspx", "membercenter" });

            AL4.Add(new string[4] { "True", InitLanguage._GetLan("Member菜单-购物车"), Init.SysRelativePath + "/members/cart.aspx", "membercenter" });

            AL4.Add(new string[4] { "True", InitLanguage._GetLan("Member菜单-我的收藏"), Init.SysRelativePath + "/members/favorite.aspx", "membercenter" });

            AL4.Add(new string[3] { "False", InitLanguage._GetLan("GB_MGR_Userinfomation"), string.Empty });

            AL4.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Changepass"), Init.SysRelativePath + "/members/changepass.aspx" });

            AL4.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Freemsg"), Init.SysRelativePath + "/members/sms.aspx" });

            AL4.Add(new string[3] { "True", InitLanguage._GetLan("Member菜单-额度使用情况"), Init.SysRelativePath + "/members/fins.aspx" });

            Tree._AddTree(TreeType.TopBar, AL4);


            ArrayList AL5 = new ArrayList();
            AL5.Add(new string[3] { "False", InitLanguage._GetLan("GB_MGR_Userinfomation"), string.Empty });

            AL5.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Changepass"), Init.SysRelativePath + "/members/changepass.aspx" });

            AL5.Add(new string[3] { "True", InitLanguage._GetLan("GB_MI_Freemsg"), Init.SysRelativePath + "/members/sms.aspx" });

            AL5.Add(new string[3] { "True", InitLanguage._GetLan("Member菜单-额度使用情况"), Init.SysRelativePath + "/members/fins.aspx" });

            Tree._AddTree(TreeType.LeftDepart, AL5);

            ArrayList AL6 = new ArrayList();
            AL6.Add(new string[3] { "False", InitLanguage._GetLan("GB_MI_ProductClass"), string.Empty });
            AL6.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_New"), Init.SysRelativePath + "/product/", "product" });

            AL6.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Hot"), Init.SysRelativePath + "/product/", "product" });

            Tree._AddTree(TreeType.LeftDepart2, AL6);

            ArrayList AL7 = new ArrayList();
            AL7.Add(new string[3] { "False", InitLanguage._GetLan("GB_MI_ArticleClass"), string.Empty });
            AL7.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Company"), Init.SysRelativePath + "/article/lis_comn/", "news" });

            AL7.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Study"), Init.SysRelativePath + "/article/lis_lear/", "news" });

            AL7.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Baike"), Init.SysRelativePath + "/article/lis_item/", "news" });

            AL7.Add(new string[4] { "True", "价格说明", Init.SysRelativePath + "/article/lis_pric/", "news" });

            Tree._AddTree(TreeType.LeftDepart3, AL7);


            ArrayList AL9 = new ArrayList();
            AL9.Add(new string[3] { "False", InitLanguage._GetLan("GB_MI_SearchClass"), string.Empty });
            AL9.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Product"), Init.SysRelativePath + "/search/?Type=product", "search" });

            AL9.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Article"), Init.SysRelativePath + "/search/?Type=article", "search" });

            AL9.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Download"), Init.SysRelativePath + "/search/?Type=download", "search" });

            AL9.Add(new string[4] { "True", InitLanguage._GetLan("GB_MI_Document"), Init.SysRelativePath + "/search/?Type=document", "search" });

            Tree._AddTree(TreeType.LeftDepart5, AL9);

            ArrayList AL10 = new ArrayList();
            AL10.Add(new string[3] { "False", InitLanguage._GetLan("GB_MI_OrderClass"), string.Empty });
            AL10.Add(new string[4] { "True", InitLanguage._GetLan("GB_MGR_Forme"), Init.SysRelativePath + "/orders/forme.aspx?page=1", "orders" });

            Tree._AddTree(TreeType.LeftDepartOrder, AL10);

            DataSet Dic_DataSet = Con._ExecuteDataset(DBSource.System, "Select AutoID,Name,EName,CChild,CCChild,EEChild,ECChild,Child,Child1,Child2,Child3,Child4,Child5 From [Dic] where ClassID1=0 order by AutoID asc");

            if (Dic_DataSet.Tables.Count > 0 && Dic_DataSet.Tables[0].Rows.Count > 0)
            {
                ArrayList AL11 = new ArrayList();
                foreach (DataRow DataRow in Dic_DataSet.Tables[0].Rows)
                {
                    AL11.Add(new string[15] { DataRow["AutoID"].ToString(), 
                DataRow["Name"].ToString(), 
                DataRow["CChild"].ToString(), 
                string.Empty,
                DataRow["CCChild"].ToString(),
                DataRow["EName"].ToString(),
                DataRow["EEChild"].ToString(),
                DataRow["ECChild"].ToString(),
                DataRow["Child"].ToString(),
                DataRow["ECChild"].ToString(),
                DataRow["Child1"].ToString(),
                DataRow["Child2"].ToString(),
                DataRow["Child3"].ToString(),
                DataRow["Child4"].ToString(),
                DataRow["Child5"].ToString()
                });
                }
                Tree._AddTree(TreeType.LeftClass, AL11);
            }

            Tree._GetTree(TreeType.LeftClass);
            Tree._GetTreeRoot(TreeType.LeftClass);

            //定义模版识别方法
            Module Mode = new Module();
            Mode.CBox = new ArrayList();
            Mode.CBox.Add(new string[8] { "UploadForm", "UploadForm", Will.InitLanguage._GetLan("Mode_UploadForm_Name"), Will.InitLanguage._GetLan("Mode_UploadForm_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_UploadForm_Popup").Replace("<br>", string.Empty), "False", "True" });

            Mode.CBox.Add(new string[8] { "PickSingle", "PickSub", Will.InitLanguage._GetLan("Mode_PickSingle_Name"), Will.InitLanguage._GetLan("Mode_PickSingle_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PickSingle_Popup").Replace("<br>", string.Empty), "False", "False" });

            Mode.CBox.Add(new string[8] { "PickMulit", "PickSub", Will.InitLanguage._GetLan("Mode_PickMulit_Name"), Will.InitLanguage._GetLan("Mode_PickMulit_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PickMulit_Popup").Replace("<br>", string.Empty), "True", "False" });

            Mode.CBox.Add(new string[8] { "PickPerson", "PickSub", Will.InitLanguage._GetLan("Mode_PickPerson_Name"), Will.InitLanguage._GetLan("Mode_PickPerson_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PickPerson_Popup").Replace("<br>", string.Empty), "False", "True" });

            Mode.CBox.Add(new string[8] { "PickSys", "PickSub", Will.InitLanguage._GetLan("Mode_PickSys_Name"), Will.InitLanguage._GetLan("Mode_PickSys_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PickSys_Popup").Replace("<br>", string.Empty), "False", "True" });

            Mode.CBox.Add(new string[8] { "PMulitList", "Pick", Will.InitLanguage._GetLan("Mode_PMulitList_Name"), Will.InitLanguage._GetLan("Mode_PMulitList_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PMulitList_Popup").Replace("<br>", string.Empty), "True", "False" });

            Mode.CBox.Add(new string[8] { "PSingleList", "Pick", Will.InitLanguage._GetLan("Mode_PSingleList_Name"), Will.InitLanguage._GetLan("Mode_PSingleList_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PSingleList_Popup").Replace("<br>", string.Empty), "False", "False" });

            Mode.CBox.Add(new string[8] { "PSingleArticle", "Pick", Will.InitLanguage._GetLan("Mode_PSingleArticle_Name"), Will.InitLanguage._GetLan("Mode_PSingleArticle_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PSingleArticle_Popup").Replace("<br>", string.Empty), "False", "False" });

            Mode.CBox.Add(new string[8] { "PMulitArticle", "Pick", Will.InitLanguage._GetLan("Mode_PMulitArticle_Name"), Will.InitLanguage._GetLan("Mode_PMulitArticle_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PMulitArticle_Popup").Replace("<br>", string.Empty), "True", "False" });

            Mode.CBox.Add(new string[8] { "PSingleProduct", "Pick", Will.InitLanguage._GetLan("Mode_PSingleProduct_Name"), Will.InitLanguage._GetLan("Mode_PSingleProduct_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PSingleProduct_Popup").Replace("<br>", string.Empty), "True", "False" });

            Mode.CBox.Add(new string[8] { "PMulitProduct", "Pick", Will.InitLanguage._GetLan("Mode_PMulitProduct_Name"), Will.InitLanguage._GetLan("Mode_PMulitProduct_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PMulitProduct_Popup").Replace("<br>", string.Empty), "True", "False" });

            Mode.CBox.Add(new string[8] { "PProductClass", "Pick", Will.InitLanguage._GetLan("Mode_PProductClass_Name"), Will.InitLanguage._GetLan("Mode_PProductClass_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PProductClass_Popup").Replace("<br>", string.Empty), "False", "True" });

            Mode.CBox.Add(new string[8] { "PSingleSmsAdmin", "Pick", Will.InitLanguage._GetLan("Mode_PSingleSmsAdmin_Name"), Will.InitLanguage._GetLan("Mode_PSingleSmsAdmin_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PSingleSmsAdmin_Popup").Replace("<br>", string.Empty), "True", "True" });

            Mode.CBox.Add(new string[8] { "PDocument", "Pick", Will.InitLanguage._GetLan("Mode_PDocument_Name"), Will.InitLanguage._GetLan("Mode_PDocument_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_PDocument_Popup").Replace("<br>", string.Empty), "True", "True" });

            Mode.CBox.Add(new string[8] { "MSelectM", "Master", Will.InitLanguage._GetLan("Mode_MSelectM_Name"), Will.InitLanguage._GetLan("Mode_MSelectM_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_MSelectM_Popup").Replace("<br>", string.Empty), "True", "False" });

            Mode.CBox.Add(new string[8] { "MSingleImage", "Master", Will.InitLanguage._GetLan("Mode_MSingleImage_Name"), Will.InitLanguage._GetLan("Mode_MSingleImage_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_MSingleImage_Popup").Replace("<br>", string.Empty), "False", "True" });

            Mode.CBox.Add(new string[8] { "MMulitImage", "Master", Will.InitLanguage._GetLan("Mode_MMulitImage_Name"), Will.InitLanguage._GetLan("Mode_MMulitImage_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_MMulitImage_Popup").Replace("<br>", string.Empty), "True", "True" });

            Mode.CBox.Add(new string[8] { "MExplain", "Master", Will.InitLanguage._GetLan("Mode_MExplain_Name"), Will.InitLanguage._GetLan("Mode_MExplain_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_MExplain_Popup").Replace("<br>", string.Empty), "True", "False" });

            Mode.CBox.Add(new string[8] { "MCountry8", "Master", Will.InitLanguage._GetLan("Mode_MCountry8_Name"), Will.InitLanguage._GetLan("Mode_MCountry8_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_MCountry8_Popup").Replace("<br>", string.Empty), "False", "True" });

            Mode.CBox.Add(new string[8] { "MAllCountry", "Master", Will.InitLanguage._GetLan("Mode_MAllCountry_Name"), Will.InitLanguage._GetLan("Mode_MAllCountry_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_MAllCountry_Popup").Replace("<br>", string.Empty), "False", "True" });

            Mode.CBox.Add(new string[8] { "MOperate", "Master", Will.InitLanguage._GetLan("Mode_MOperate_Name"), Will.InitLanguage._GetLan("Mode_MOperate_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_MOperate_Popup").Replace("<br>", string.Empty), "False", "True" });

            Mode.CBox.Add(new string[8] { "MHTML", "Master", Will.InitLanguage._GetLan("Mode_MHTML_Name"), Will.InitLanguage._GetLan("Mode_MHTML_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_MHTML_Popup").Replace("<br>", string.Empty), "False", "True" });

            Mode.CBox.Add(new string[8] { "NVedio", "Normal", Will.InitLanguage._GetLan("Mode_NVedio_Name"), Will.InitLanguage._GetLan("Mode_NVedio_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_NVedio_Popup").Replace("<br>", string.Empty), "False", "False" });

            Mode.CBox.Add(new string[8] { "NLabel", "Normal", Will.InitLanguage._GetLan("Mode_NLabel_Name"), Will.InitLanguage._GetLan("Mode_NLabel_Info"), string.Empty, Will.InitLanguage._GetLan("Mode_NLabel_Popup").Replace("<br>", string.Empty), "False", "False" });

            try
            {
                //读取DLL
                UserBox.Init Init22 = new UserBox.Init();
                if (Init22.BoxArr.Count != 0)
                {
                    System.Reflection.Assembly[] Abs = new System.Reflection.Assembly[Init22.BoxArr.Count];
                    for (int i = 0; i < Init22.BoxArr.Count; i++)
                    {
                        Will.Box.PopStruct Pop = (Will.Box.PopStruct)Init22.BoxArr[i];
                        string ListAll = string.Empty;
                        int c = 0;
                        foreach (Will.Box.PopParaStruct Box in Pop.Paras)
                        {
                            c++;

                            switch (Box.Channel)//editbox类型
                            {
                                case Will.Box.PopChannel.Normal://文本
                                    ListAll += "好好";
                                    break;
                                case Will.Box.PopChannel.Tiny:
                                    ListAll += "好好";
                                    break;
                                case Will.Box.PopChannel.Big://大图
                                    ListAll += "好好";
                                    break;
                                default://无
                                    ListAll += "好好";
                                    break;
                            }

                            ListAll += Box.ID.Replace("||宽||", "##@!&").Replace("§", "&opcb;") + "||宽||";


                            ListAll += Box.Name.Replace("||宽||", "##@!&").Replace("§", "&opcb;") + "||宽||";


                            ListAll += Box.Editor + "||宽||";

                            ListAll += Box.Info.Replace("||宽||", "##@!&").Replace("§", "&opcb;") + "||宽||";


                            ListAll += Box.MaxLength + "||宽||";

                            ListAll += Box.Size + "||宽||";

                            ListAll += (Box.IsEnable == true ? "true" : "false") + "||宽||";

                            ListAll += (Box.IsVisible == true ? "g" : "false") + "||宽||";

                            ListAll += (Box.IsMust == true ? "f" : "false") + "||宽||";

                            ListAll += Box.Rule + "||宽||";

                            ListAll += Box.Value.Replace("||宽||", "##@!&").Replace("§", "&opcb;") + "||宽||";

                            ListAll += Box.DefaultSelect.Replace("||宽||", "##@!&").Replace("§", "&opcb;") + "||宽||";

                            if (c != Pop.Paras.Length)
                            {
                                ListAll += "§";
                            }
                        }

                        Mode.CBox.Add(new string[8] { 
                Pop.ID.ToString(), 
                "+" + Pop.Name, 
                Pop.Title, 
                Pop.Info, 
                Pop.Icon, 
                ListAll, 
                Pop.AutoHeight == true ? "true" : "false",
                "true"
                });

                        //装载

                        try
                        {
                            FileStream DllFs = null;
                            byte[] DllBt = null;
                            try
                            {
                                DllFs = System.IO.File.OpenRead(Init.SysRootPath + System.Configuration.ConfigurationManager.AppSettings["UserBoxPathJs"].ToString() + "/" + Pop.Name + ".dll");
                                DllBt = Mode._Read2Buffer(DllFs, 1024);
                                DllFs.Close();
                            }
                            catch
                            {
                                if (DllFs != null)
                                {
                                    DllFs.Close();
                                }
                            }
                            Abs[i] = System.Reflection.Assembly.Load(DllBt);
                        }
                        catch
                        {
                        }
                    }
                    Mode.Assemble = Abs;
                }
            }
            catch
            {
            }

        }
        catch
        {
        }

    }

    public void TaskRun(object source, ElapsedEventArgs e)
    {
        try
        {
            Init Init = new Init();
            Will.Con Con = new Will.Con();
            InitCompany.CompanyStruct Company_Set = InitCompany.Company;
            StringBuilder sb = new StringBuilder();
            if (Init._IsEmpty(Company_Set.FeedbackEmail))
            {
                return;
            }

            DataSet Dataset = Con._ExecuteDataset(DBSource.Local, "select count(*) from CacheID Where Type in('New','Mod')");
            // Row 1 of the counts is that of the form letters, which the code below reads beside the new content's.
            Dataset.Merge(Con._ExecuteDataset(DBSource.Local, "select count(*) from [Cache] Where Flag=1 and Type='Download'"));
            if (Dataset.Tables.Count > 0)
            {
                //有新内容时发送通知邮件
                if (Dataset.Tables[0].Rows[0]["Expr1000"].ToString() != "0" || Dataset.Tables[0].Rows[1]["Expr1000"].ToString() != "0")
                {
                    if (Dataset.Tables[0].Rows[0]["Expr1000"].ToString() != "0")
                    {
                        //处理更新缓存
                        System.Threading.Thread.Sleep(888);
                        DataSet Tables_DataSet = Con._ExecuteDataset(DBSource.Local, "Select * From CacheID Where Type in('New','Mod')");
                        foreach (DataRow Table_Rows in Tables_DataSet.Tables[0].Rows)
                        {
                            sb.Append("<table width='96%' border='0' align='center' cellpadding='3' cellspacing='1' bgcolor='#C5CC4E'><tr><td height='23' bgcolor='#FFFFFF' align='left'>");
                            sb.Append("<strong>类型：</strong>" + Table_Rows["Type"].ToString());
                            sb.Append("<br /><strong>编号：</strong>" + HttpUtility.HtmlEncode(Table_Rows["CID"].ToString()));
                            sb.Append("<br /><strong>分类：</strong>" + HttpUtility.HtmlEncode(Table_Rows["Category"].ToString()));
                            sb.Append("<br /><strong>姓名：</strong>" + HttpUtility.HtmlEncode(Table_Rows["Name"].ToString()));
                            sb.Append("<br /><strong>邮箱：</strong>" + HttpUtility.HtmlEncode(Table_Rows["Email"].ToString()));
                            sb.Append("<br /><strong>电话：</strong>" + HttpUtility.HtmlEncode(Table_Rows["Tel"].ToString()));
                            sb.Append("<br /><strong>内容：</strong>" + HttpUtility.HtmlEncode(Table_Rows["Content"].ToString()));
                            sb.Append("<br /><strong>日期：</strong>" + HttpUtility.HtmlEncode(Table_Rows["AddDate"].ToString()));
                            sb.Append("<br /><strong>时间：</strong>" + HttpUtility.HtmlEncode(Table_Rows["AddTime"].ToString()));
                            sb.Append("</td></tr></table><table width='96%' align='center'><tr><td height='21'></td></tr></table>");
                        }
                        Con._ExecuteNonQuery(DBSource.Local, new string[2] { "Delete From CacheID Where Type='New'", "Delete From CacheID Where Type='Mod'" });
                    }
                    if (Dataset.Tables[0].Rows[1]["Expr1000"].ToString() != "0")
                    {
                        //处理表单信件
                        System.Threading.Thread.Sleep(888);
                        DataSet RCache_DataSet = Con._ExecuteDataset(DBSource.Local, "Select Dir,AutoID From [Cache] Where Flag=1 and Type='Download'");
                        System.Threading.Thread.Sleep(888);
                        DataSet Cache_DataSet = Con._ExecuteDataset(DBSource.System, "Select Dir,PageNow,Collect From [Cache] Where Flag=0 and Type='Download'");
                        System.Threading.Thread.Sleep(888);
                        DataSet EMail_DataSet = Con._ExecuteDataset(DBSource.Local, "Select Dir,Collect,Value,SelectType,AddDate,AddTime From [SendMail] Order By AutoID");
                        System.Collections.IEnumerator myEnumerator = RCache_DataSet.Tables[0].Rows.GetEnumerator();
                        while (myEnumerator.MoveNext())
                        {
                            DataRow ERow = (DataRow)myEnumerator.Current;
                            string PageNow = string.Empty;
                            string Collect = string.Empty;
                            foreach (DataRow CRows in Cache_DataSet.Tables[0].Rows)
                            {
                                if (CRows["Dir"].ToString().ToLower() == ERow["Dir"].ToString().ToLower())
                                {
                                    PageNow = CRows["PageNow"].ToString();
                                    Collect = CRows["Collect"].ToString();
                                }
                            }
                            if (!Init._IsEmpty(Collect))
                            {
                                ArrayList AL = GetAllEmail(Collect);

                                foreach (DataRow ERows in EMail_DataSet.Tables[0].Rows)
                                {
                                    if (ERows["Dir"].ToString().ToLower() == ERow["Dir"].ToString().ToLower())
                                    {
                                        sb.Append("<table width='96%' border='0' align='center' cellpadding='3' cellspacing='1' bgcolor='#C5CC4E'><tr><td height='23' bgcolor='#E6ED73' align='left'><strong>" + PageNow + "</strong></td></tr><tr><td height='23' bgcolor='#FFFFFF' align='left'>");
                                        int c = 0;
                                        int cc = 0;
                                        int ccc = 0;
                                        Text Text = new Text();

                                        string[] FValues = ERows["Value"].ToString().Split(',');
                                        string[] FTypes = ERows["SelectType"].ToString().Split(',');
                                        string[] FNames = ERows["Collect"].ToString().Split(',');

                                        foreach (string ar in AL)
                                        {
                                            string ARC = ar + "&";

                                            string ARC1 = Text.ExtractBetween(ARC, "{*filedname*}", "&");
                                            string ARC2 = Text.ExtractBetween(ARC, "{*filedtype*}", "&");
                                            string ARC3 = Text.ExtractBetween(ARC, "{*filedselect*}", "&");
                                            string ARC4 = Text.ExtractBetween(ARC, "{*filedselect2*}", "&");
                                            sb.Append("<br /><strong>" + Init._TurnStrNoHtml(HttpUtility.HtmlDecode(HttpUtility.UrlDecode(ARC1))) + "</strong>：");

                                            if (HttpUtility.HtmlDecode(HttpUtility.UrlDecode(ARC2)) == "select" ||
                                                HttpUtility.HtmlDecode(HttpUtility.UrlDecode(ARC2)) == "radio")
                                            {
                                                if (HttpUtility.HtmlDecode(HttpUtility.UrlDecode(ARC2)) == "select")
                                                {
                                                    sb.Append(HttpUtility.HtmlEncode(FValues[c]));
                                                }
                                                else if (HttpUtility.HtmlDecode(HttpUtility.UrlDecode(ARC2)) == "radio")
                                                {
                                                    if (!Init._IsEmpty(ARC3))
                                                    {
                                                        string[] ArcFValues = HttpUtility.HtmlDecode(HttpUtility.UrlDecode(ARC3)).Replace("`!Will****!`", "|").Split(',');
                                                        if (Init._IsEmpty(FValues[c]))
                                                        {
                                                            sb.Append(string.Empty);
                                                        }
                                                        else
                                                        {
                                                            sb.Append(HttpUtility.HtmlEncode(ArcFValues[int.Parse(FValues[c]) - 1]));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sb.Append(HttpUtility.HtmlEncode(FValues[c]));
                                                    }
                                                }
                                                c++;
                                            }
                                            else if (HttpUtility.HtmlDecode(HttpUtility.UrlDecode(ARC2)) == "checkbox")
                                            {
                                                if (!Init._IsEmpty(ARC4))
                                                {
                                                    string[] ArcFValues = HttpUtility.HtmlDecode(HttpUtility.UrlDecode(ARC4)).Replace("`!Will****!`", "|").Split(',');
                                                    string[] AllSelect = FTypes[ccc].Split(';');
                                                    foreach (string S1 in AllSelect)
                                                    {
                                                        if (!Init._IsEmpty(S1))
                                                        {
                                                            sb.Append(HttpUtility.HtmlEncode(ArcFValues[int.Parse(S1) - 1]) + "|");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(HttpUtility.HtmlEncode(FTypes[ccc]));
                                                }
                                                ccc++;
                                            }
                                            else
                                            {
                                                sb.Append(HttpUtility.HtmlEncode(_GetFromBase64(FNames[cc])));
                                                cc++;
                                            }

                                        }
                                        sb.Append("<br /><br />");
                                        sb.Append(HttpUtility.HtmlEncode(ERows["AddDate"].ToString()) + "&nbsp;" + HttpUtility.HtmlEncode(ERows["AddTime"].ToString()));
                                        sb.Append("</td></tr></table><table width='96%' align='center'><tr><td height='21'></td></tr></table>");
                                    }
                                }
                            }
                            else
                            {
                                sb.Append("<table width='96%' align='center'><tr><td height='21'></td></tr></table>");
                            }
                        }

                        Con._ExecuteNonQuery(DBSource.Local, new string[2] { "Delete From [Cache] Where Flag=1 and Type='Download'", "Delete From [SendMail]" });
                    }
                    //底
                    int AllEmailNum = int.Parse(Dataset.Tables[0].Rows[0]["Expr1000"].ToString()) + int.Parse(Dataset.Tables[0].Rows[1]["Expr1000"].ToString());

                    string CompanyName = Init._IsEmpty(Company_Set.MasterBelong) ? Company_Set.MasterName : Company_Set.MasterBelong;
                    string MailTo = Company_Set.FeedbackEmail;
                    string MailBody = "您有 " + AllEmailNum + " 封信件";
                    string Domain = Init.SysDomain;

                    _SendEmail(MailTo, Domain, MailBody, "<tt id=ttt>" + CompanyName + "</tt>" +
                        "<tt id=tt> 新内容：" + Dataset.Tables[0].Rows[0]["Expr1000"] + "</tt>" +
                        "<tt id=tt> 新信件：" + Dataset.Tables[0].Rows[1]["Expr1000"] + "</tt>" +
                        sb.ToString() + "<table width=96% align=center><tr><td height=21 align=right><tt id=ttt>" +
                        "<a href=http://" + Init.SysDomain + ">Powered by !Will3</a>" +
                        "</tt></td></tr></table>");
                }
            }
        }
        catch
        {
        }
    }


    public string _GetDomainAndPort()
    {
        return GetHostAndPort();
    }

    private string GetHostAndPort()
    {
        try
        {
            if (System.Web.HttpContext.Current.Request.ServerVariables["SERVER_PORT"] != null &&
                System.Web.HttpContext.Current.Request.ServerVariables["SERVER_PORT"].ToString() != "80")
            {
                return System.Web.HttpContext.Current.Request.Url.Host.ToString().ToLower() + ":" + System.Web.HttpContext.Current.Request.ServerVariables["SERVER_PORT"].ToString().ToLower();
            }
            else
            {
                return System.Web.HttpContext.Current.Request.Url.Host.ToString().ToLower();
            }

        }
        catch
        {
            return null;
        }
    }

    public void Application_End(object sender, EventArgs e)
    {
        //  在应用程序关闭时运行的代码
    }

    public void Application_Error(object sender, EventArgs e)
    {
        // 在出现未处理的错误时运行的代码

    }

    public void Session_Start(object sender, EventArgs e)
    {
        // 在新会话启动时运行的代码
        try
        {
            Will.Con Con = new Will.Con();
            Con._ExecuteNonQuery(DBSource.Local, "Update [WillHead] set Online=Online+1,LastTime='" + System.DateTime.Now.ToString() + "'");
        }
        catch { }

    }

    public void Session_End(object sender, EventArgs e)
    {
        // 在会话结束时运行的代码。 
        // 注意: 只有在 Web.config 文件中的 sessionstate 模式设置为
        // InProc 时，才会引发 Session_End 事件。如果会话模式
        // 设置为 StateServer 或 SQLServer，则不会引发该事件。

    }
    public void _SendEmail(string ToEmail, string Domain, string ToTitle, string ToBody)
    {
        SendMail(ToEmail, Domain, ToTitle, ToBody);
    }

    private void SendMail(string toEmail, string domain, string toTitle, string toBody)
    {
        InitCompany.CompanyStruct Company_Set = InitCompany.Company;
        SmtpClient SmtpClient = new SmtpClient(ConfigurationManager.AppSettings["MailSmtp"].ToString(),
            int.Parse(ConfigurationManager.AppSettings["MailPort"].ToString()));
        MailMessage MailMessage = new MailMessage();
        Init Init = new Init();
        SmtpClient.Credentials = new System.Net.NetworkCredential(ConfigurationManager.AppSettings["MailUserName"].ToString(),
        Init._IsEmpty(ConfigurationManager.AppSettings["MailPassword"].ToString()) ? MailPasswordDefault : ConfigurationManager.AppSettings["MailPassword"].ToString());
        SmtpClient.EnableSsl = ConfigurationManager.AppSettings["MailEnableSsl"].ToString().ToLower() == "true" ? true : false;

        MailAddress SenderMailAddress = new MailAddress(ConfigurationManager.AppSettings["MailSender"].ToString(), "网站通知");
        MailAddress ReceverMailAddress = new MailAddress(toEmail, "尊敬的会员");
        MailMessage.To.Add(ReceverMailAddress);
        MailMessage.From = SenderMailAddress;
        MailMessage.Subject = toTitle + " - " + Company_Set.PageTitle + " 发往『" + domain + "』";
        MailMessage.Body = toBody;
        MailMessage.IsBodyHtml = true;
        MailMessage.Priority = MailPriority.Normal;
        SmtpClient.Send(MailMessage);

    }

    private static string SqlText(string value)
    {
        return value == null ? string.Empty : value.Replace("'", "''");
    }

    private ArrayList GetAllEmail(string strInfo)
    {
        InitEncrypt InitEncrypt = new InitEncrypt();
        Will.Init Init = new Init();
        ArrayList AL3 = new ArrayList();
        try
        {
            Will.Text Text = new Will.Text();
            //读取Form首尾
            int irow = 0;
            int jrow = 0;
            int lrow = -1;
            int length = strInfo.Length;
            string StrFormAll = string.Empty;
            while (irow != -1)
            {
                irow = Text.FindIndex(strInfo.ToLower(), "&ee=", false);

                if (irow != -1)
                {
                    StrFormAll = strInfo.Substring(irow, length - irow);

                    jrow = Text.FindIndex(StrFormAll.ToLower(), "||form||", false);

                    if (irow != -1)
                    {
                        lrow = Text.FindIndex(StrFormAll.Substring(jrow + 8, StrFormAll.Length - jrow - 8), "&ss:", false);
                        StrFormAll = lrow > 0 ? StrFormAll.Substring(jrow + 8, lrow) : string.Empty;

                        string[] sp = StrFormAll.Split('&');
                        if (sp.Length > 2)
                        {
                            AL3.Add(StrFormAll);
                        }
                    }
                    if (Init._IsEmpty(StrFormAll))
                    {
                        break;
                    }
                    else
                    {
                        strInfo = strInfo.Substring(irow + jrow + 8 + lrow, length - lrow - irow - jrow - 8);
                        length = strInfo.Length;
                    }

                }
            }
            return AL3;
        }
        catch
        {
            return null;
        }
    }

    public string _GetBase64(string text)
    {
        byte[] bytes = Encoding.Default.GetBytes(Server.UrlEncode(text));
        return Convert.ToBase64String(bytes);
    }

    public string _GetFromBase64(string text)
    {
        try
        {
            byte[] s = Convert.FromBase64String(text);
            string s2 = Encoding.UTF8.GetString(s);
            return HttpUtility.UrlDecode(s2);
        }
        catch
        {
            return text;
        }
    }

    public bool _IsLocal()
    {
        string IsWebDomain = _GetDomainAndPort();
        bool IsLocal = false;
        if (IsWebDomain.ToLower().IndexOf("localhost") != -1)
        {
            IsLocal = true;
        }
        if (IsWebDomain.ToLower() == "127.0.0.1" || IsWebDomain.ToLower().IndexOf("127.0.0.1:") == 0)
        {
            IsLocal = true;
        }
        else if (IsWebDomain.ToLower().IndexOf("10.42") == 0)
        {
            IsLocal = true;
        }
        else if (IsWebDomain.ToLower().IndexOf("10.42.201.222") == 0)
        {
            IsLocal = true;
        }
        else if (IsWebDomain.ToLower().IndexOf("172.16") == 0 || IsWebDomain.ToLower().IndexOf("172.17") == 0 || IsWebDomain.ToLower().IndexOf("172.18") == 0 ||
            IsWebDomain.ToLower().IndexOf("172.19") == 0 || IsWebDomain.ToLower().IndexOf("172.20") == 0 || IsWebDomain.ToLower().IndexOf("172.21") == 0 ||
            IsWebDomain.ToLower().IndexOf("172.22") == 0 || IsWebDomain.ToLower().IndexOf("172.23") == 0 || IsWebDomain.ToLower().IndexOf("172.24") == 0 ||
            IsWebDomain.ToLower().IndexOf("172.25") == 0 || IsWebDomain.ToLower().IndexOf("172.26") == 0 || IsWebDomain.ToLower().IndexOf("172.27") == 0 ||
            IsWebDomain.ToLower().IndexOf("172.28") == 0 || IsWebDomain.ToLower().IndexOf("172.29") == 0 || IsWebDomain.ToLower().IndexOf("172.30") == 0 ||
            IsWebDomain.ToLower().IndexOf("172.31") == 0)
        {
            IsLocal = true;
        }
        else if (IsWebDomain.ToLower().IndexOf("192.168") == 0)
        {
            IsLocal = true;
        }

        try
        {
            int.Parse(IsWebDomain.Replace(":80", string.Empty));
            IsLocal = true;
        }
        catch
        {
        }

        return IsLocal;
    }

    public bool _IsLocal(string webdomain)
    {
        string IsWebDomain = webdomain;
        bool IsLocal = false;
        if (IsWebDomain.ToLower().IndexOf("localhost") != -1)
        {
            IsLocal = true;
        }
        if (IsWebDomain.ToLower() == "127.0.0.1" || IsWebDomain.ToLower().IndexOf("127.0.0.1:") == 0)
        {
            IsLocal = true;
        }
        else if (IsWebDomain.ToLower().IndexOf("10.42") == 0)
        {
            IsLocal = true;
        }
        else if (IsWebDomain.ToLower().IndexOf("10.42.201.222") == 0)
        {
            IsLocal = true;
        }
        else if (IsWebDomain.ToLower().IndexOf("172.16") == 0 || IsWebDomain.ToLower().IndexOf("172.17") == 0 || IsWebDomain.ToLower().IndexOf("172.18") == 0 ||
            IsWebDomain.ToLower().IndexOf("172.19") == 0 || IsWebDomain.ToLower().IndexOf("172.20") == 0 || IsWebDomain.ToLower().IndexOf("172.21") == 0 ||
            IsWebDomain.ToLower().IndexOf("172.22") == 0 || IsWebDomain.ToLower().IndexOf("172.23") == 0 || IsWebDomain.ToLower().IndexOf("172.24") == 0 ||
            IsWebDomain.ToLower().IndexOf("172.25") == 0 || IsWebDomain.ToLower().IndexOf("172.26") == 0 || IsWebDomain.ToLower().IndexOf("172.27") == 0 ||
            IsWebDomain.ToLower().IndexOf("172.28") == 0 || IsWebDomain.ToLower().IndexOf("172.29") == 0 || IsWebDomain.ToLower().IndexOf("172.30") == 0 ||
            IsWebDomain.ToLower().IndexOf("172.31") == 0)
        {
            IsLocal = true;
        }
        else if (IsWebDomain.ToLower().IndexOf("192.168") == 0)
        {
            IsLocal = true;
        }

        try
        {
            int.Parse(IsWebDomain.Replace(":80", string.Empty));
            IsLocal = true;
        }
        catch
        {
        }

        return IsLocal;
    }

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)Context.Profile;
        }
    }
}
