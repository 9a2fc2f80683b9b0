using System.Collections;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Configuration;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Services;
using System.Web.Caching;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Newtonsoft.Json;
using Will;

public partial class Admin_Box_CBox : InitControl
{
    //==[系统栏参数
    public string Language;
    public string CallBox;
    public string Width;
    public string Height;
    public string AStyle;
    public string BStyle;
    public string Name;
    public string Des;
    public string Skin;
    public string BoxHeight;
    public string BoxScrollStyle;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    protected global_asax ApplicationInstance
    {
        get { return (global_asax)Context.ApplicationInstance; }
    }
    public void Page_Load(object sender, EventArgs e)
    {
        if (CallBox == CallBoxType.CbNavigate)
        {
            //----重写页面标题
            InitCompany.CompanyStruct Info = InitCompany.Company;
            string ThisFullName = _GetThisPageName();
            string FullName = Request.QueryString.Get("FullName") == null ? ThisFullName : Request.QueryString.Get("FullName").ToString();
            FullName = _Init._GetFileFullName(FullName);
            string OldUrl = System.Web.HttpContext.Current.Request.Url.ToString().ToLower();

            //[当固定系统默认路径未写的情况
            try
            {
                if (!_Init._IsEmpty(Info.R301)
                && OldUrl.IndexOf(("http://" + Info.R301.ToLower()).ToLower()) == -1)
                {
                    Response.Status = "301 Moved Permanently";//_301状态
                    string tempDomain = OldUrl.Replace("http://", string.Empty);
                    tempDomain = tempDomain.Substring(0, tempDomain.IndexOf("/"));
                    string tempHistoryURL = _GetJumpUrl(OldUrl.Replace("http://" + tempDomain.ToLower() + "/", string.Empty));
                    string NewUrl = "http://" + Info.R301.ToLower() + (_Init._IsEmpty(tempHistoryURL) ? string.Empty : "/" + tempHistoryURL);
                    string[] DpArr = Info.DefaultPage.Split('|');
                    foreach (string Dp in DpArr)
                    {
                        if (NewUrl.ToLower() == "http://" + Info.R301.ToLower() + "/" + Dp.ToLower())
                        {
                            NewUrl = "http://" + Info.R301.ToLower();
                            break;
                        }
                    }
                    Response.AddHeader("Location", NewUrl);
                }
            }
            catch { }

            try
            {
                string KeyWord = Request.QueryString.Get("KeyWord") == null ? string.Empty : Request.QueryString.Get("KeyWord").ToString();
                string ClassID = Request.QueryString.Get("ClassID")== null ? string.Empty : Request.QueryString.Get("ClassID").ToString();
                string Jump = string.Empty;
                if (FullName.ToLower().IndexOf(ExtendName.Design_Admin) != FullName.Length - 7
                    || FullName.Length <= 6)//admin
                {
                    if (FullName.ToLower().IndexOf(ExtendName.HTML_NoLanguage) == FullName.Length - 7
                        && FullName.Length > 6)
                    {
                        //html
                        Jump = LanStyle.En;
                    }
                }

                if (Info.LanOrder == Will.Language.Blank)
                {
                    //低版本兼容
                    if (Jump == LanStyle.En)
                        Jump = string.Empty;
                    else if (Jump == string.Empty)
                        Jump = LanStyle.En;
                }

                if (!_Init._IsEmpty(KeyWord))
                {
                    ICache c = new ICache();
                    string Key = ICacheKey.WillCMSWebPageKeyWord + KeyWord.ToLower() + "+" + Jump.ToLower();
                    object oKeyWord = c._GetCache(Key);
                    DataSet dsKeyWord = new DataSet();
                    if (oKeyWord != null)
                        dsKeyWord = (DataSet)oKeyWord;
                    else
                    {
                        string select = "select * from [Will_Web_Tb" + Jump + "] where FullName=@FullName";
                        IDataParameter[] ParaK = new IDataParameter[1] {
                            Con.OleParam("@FullName", OleDbType.VarChar, 6, _Check(KeyWord)),
                        };
                        dsKeyWord = _Con._ExecuteDataset(DBSource.System, select, ParaK);
                        if (dsKeyWord.Tables[0].Rows.Count == 0)
                        {
                            select = "select * from [Will_Web_Tb" + Jump + "] where FullName=@FullName";
                            dsKeyWord = _Con._ExecuteDataset(DBSource.System, select, ParaK);
                        }
                        //添加缓存对象,只能这么写
                        c._AddCache(Key, dsKeyWord, 60, CachePriority.Default, 1, new string[] { SqlSysDataBase.WillCMSWeb, SqlSysDataBase.WillCMSWebCategory });
                    }
                    if (dsKeyWord.Tables[0].Rows.Count != 0)
                    {
                        Control meta0 = new Control();
                        Control meta1 = new Control();
                        foreach (Control control in this.Page.Header.Controls)
                        {
                            string tname = control.GetType().Name;
                            if (tname == HtmlElementType.HtmlMeta)
                            {
                                if (((System.Web.UI.HtmlControls.HtmlMeta)control).Name.ToLower() == TBField.Web.KeyWords)
                                    meta0 = control;
                                if (((System.Web.UI.HtmlControls.HtmlMeta)control).Name.ToLower() == TBField.Web.Title)
                                    meta1 = control;
                            }
                        }
                        this.Page.Header.Controls.Remove(meta0);
                        this.Page.Header.Controls.Remove(meta1);
                        //重写网页标题
                        this.Page.Title = dsKeyWord.Tables[0].Rows[0][TBField.Web.Title].ToString() + NavSplitString + this.Page.Title;

                        //重写网页关键字
                        HtmlMeta metaKeyWord = new HtmlMeta();

                        metaKeyWord.Name = TBField.Web.KeyWords;
                        metaKeyWord.Content = dsKeyWord.Tables[0].Rows[0][TBField.Web.KeyWords].ToString();
                        this.Page.Header.Controls.Add(metaKeyWord);

                        HtmlMeta metaTitle = new HtmlMeta();

                        metaTitle.Name = TBField.Web.Title;
                        metaTitle.Content = dsKeyWord.Tables[0].Rows[0][TBField.Web.Title].ToString()
                            + (_Init._IsEmpty(dsKeyWord.Tables[0].Rows[0][TBField.Web.SubTitle].ToString()) ? string.Empty : SplitString.Comma
                            + dsKeyWord.Tables[0].Rows[0][TBField.Web.SubTitle].ToString());
                        this.Page.Header.Controls.Add(metaTitle);
                    }
                }
                else if (!_Init._IsEmpty(ClassID))
                {
                    string className = string.Empty;
                    Hashtable TreeTable = Tree._GetTree(TreeType.WebCategory);
                    foreach (object Key in TreeTable.Keys)
                    {
                        Tree.TreeStruct TreeInfo = (Tree.TreeStruct)TreeTable[Key];
                        if (TreeInfo.RID.ToLower() == ClassID.ToLower())
                            className = TreeInfo.Name.ToString();
                    }
                    this.Page.Title = className + NavSplitString + this.Page.Title;
                }
            }
            catch { }
        }
    }

    //显示系统栏
    public void Show()
    {
        ShowBox();
    }
    //Box入口函数
    private void ShowBox()
    {
        try
        {
            #region--读取信息


            StringBuilder sb = new StringBuilder();
            //--读取信息


            InitCompany.CompanyStruct Info = InitCompany.Company;
            try
            {
                //检查是否存在下载目录.不存在则创建
                if (Info.PageTitle == null)
                {
                    string tempDir = ConfigurationManager.AppSettings[WillTable.WillCMSData] + "/" + SqlSysDataBase.WillWebCompanyInfo;
                    if (!Directory.Exists(_Init._GetFileLocalPath(tempDir)))
                    {
                        Directory.CreateDirectory(_Init._GetFileLocalPath(tempDir));
                        System.Threading.Thread.Sleep(50);
                        Directory.Delete(_Init._GetFileLocalPath(tempDir));
                    }

                    Info = InitCompany.Company;
                }
            }
            catch { }

            //--SysAlert
            string SysAlert = Request.QueryString.Get("SysAlert") == null ? string.Empty : Request.QueryString.Get("SysAlert").ToString();
            if (!_Init._IsEmpty(SysAlert))
                sb.Append(_GetJsScript("top.$.dialog.alert('" + HttpUtility.JavaScriptStringEncode(SysAlert) + "');"));

            //--查询管理员(预览模式)(管理员不存在)(管理员没有修改密码)(跳出预览模式)
            string AdminPreview = Request.QueryString.Get("AdminPreview") == null ? "false" : Request.QueryString.Get("AdminPreview").ToString();
            bool AP = (AdminPreview == "false" ? false : true);

            //---------------键盘左移及右移事件或者浏览器前进及后退事件
            bool blIsAdminPreview;
            if (Request.QueryString.Get("IsMove") != null)
            {
                if (Request.QueryString.Get("IsMove").ToString().ToLower() == "true")
                    blIsAdminPreview = true;
                else
                    blIsAdminPreview = false;
            }
            else
                blIsAdminPreview = AP;

            AP = blIsAdminPreview;
            User.UserStruct UserInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());

            bool blIsAllow = _IsAllow(ref UserInfo, UserInfo.Team, UserInfo.Role, InitPower.PowerType.System.ToString(), OperationType.Read);

            if (!blIsAllow)
            {
                if (blIsAdminPreview)
                {
                    Response.Redirect(_Init.SysRelativePath + "/" + ExtendName.Will_Aspx);
                    return;
                }
            }

            //--URL参数
            string ThisFullName = _GetThisPageName();
            string FullName = Request.QueryString.Get("FullName") == null ? ThisFullName : Request.QueryString.Get("FullName").ToString();
            FullName = _Init._GetFileFullName(FullName);
            #endregion--读取信息
            CallBox = _Init._IsEmpty(CallBox) ? Title.Blank : CallBox;


            #region--判断动态或者静态
            if (CallBox == CallBoxType.CbNavigate)
            {
                if (FullName.ToLower().IndexOf(ExtendName.AspxExtendName) != -1
                    || FullName.ToLower().IndexOf(ExtendName.HtmlExtendName) != -1
                    || (ThisFullName.ToLower().IndexOf(ExtendName.AspxExtendName) == -1
                    && ThisFullName.ToLower().IndexOf(ExtendName.HtmlExtendName) == -1
                    && FullName.ToLower().IndexOf(ExtendName.AspxExtendName) == -1
                    && FullName.ToLower().IndexOf(ExtendName.HtmlExtendName) == -1))//静态面
                {
                    string RegRight = _IsRegRight();
                    if (!_Init._IsEmpty(RegRight))
                    {
                        //不合法的访问需要进行页面重定向
                        if (!blIsAllow)
                        {
                            Response.Redirect("/ErrorPage/404_1.htm");
                        }
                        else
                        {
                            Response.Redirect("/ErrorPage/403_3.htm");

                        }
                    }

                    //---Run
                    ICache c = new ICache();
                    string Key = ICacheKey.WillCMSWebHelp;
                    object oHelp = c._GetCache(Key);
                    DataSet dsHelp = new DataSet();

                    if (oHelp != null)
                        dsHelp = (DataSet)oHelp;
                    else
                    {
                        dsHelp = _Con._ExecuteDataset(DBSource.File, "select * from [" + SqlSysDataBase.WillCMSWebHelp + "]");
                        //添加缓存对象,只能这么写
                        c._AddCache(Key, dsHelp, 60, CachePriority.Default, 1, new string[] { SqlSysDataBase.WillCMSWebHelp });
                    }
                    if (!AP && dsHelp.Tables[0].Rows.Count != 0)
                    {
                        DataRow HelpRow = dsHelp.Tables[0].Rows[0];
                        if (!_Init._IsEmpty(HelpRow["AName"].ToString())
                            || !_Init._IsEmpty(HelpRow["AURL"].ToString())
                            || !_Init._IsEmpty(HelpRow["AStyle"].ToString())
                            || !_Init._IsEmpty(HelpRow["BName"].ToString())
                            || !_Init._IsEmpty(HelpRow["BURL"].ToString())
                            || !_Init._IsEmpty(HelpRow["BStyle"].ToString())
                            || !_Init._IsEmpty(HelpRow["CName"].ToString())
                            || !_Init._IsEmpty(HelpRow["CURL"].ToString()))
                        {
                            sb.Append("<div title=\"" + (HelpRow["Style"].ToString() == AStyleType.BlueConsole ? AStyleString.BlueConsole : AStyleString.Default) + "使用帮助\">");
                            sb.Append("<div class=\"help_list\">");
                            if (!_Init._IsEmpty(HelpRow["AName"].ToString()))
                                sb.Append("<div>" + HelpRow["AName"].ToString() + "</div>");
                            if (!_Init._IsEmpty(HelpRow["AURL"].ToString()))
                                sb.Append("<div>" + HelpRow["AURL"].ToString() + "</div>");
                            if (!_Init._IsEmpty(HelpRow["AStyle"].ToString()))
                                sb.Append("<div>" + HelpRow["AStyle"].ToString() + "</div>");
                            if (!_Init._IsEmpty(HelpRow["BName"].ToString()))
                                sb.Append("<div>" + HelpRow["BName"].ToString() + "</div>");
                            if (!_Init._IsEmpty(HelpRow["BURL"].ToString()))
                                sb.Append("<div>" + HelpRow["BURL"].ToString() + "</div>");
                            if (!_Init._IsEmpty(HelpRow["BStyle"].ToString()))
                                sb.Append("<div>" + HelpRow["BStyle"].ToString() + "</div>");
                            if (!_Init._IsEmpty(HelpRow["CName"].ToString()))
                                sb.Append("<div>" + HelpRow["CName"].ToString() + "</div>");
                            if (!_Init._IsEmpty(HelpRow["CURL"].ToString()))
                                sb.Append("<div>" + HelpRow["CURL"].ToString() + "</div>");
                            sb.Append("</div>");
                            sb.Append("<div class=\"" + (HelpRow["Style"].ToString() == AStyleType.BlueConsole ? AStyleString.BlueConsoleBar : AStyleString.DefaultBar) + "\">");
                            sb.Append("<span class=\"help_close\"></span>");
                            sb.Append("</div>");
                        }
                    }

                    if (!blIsAllow)
                    {
                        sb.Append(_GetJsScript("websys_RedirectUrl='" + _Init.SysRelativePath + "/Login.aspx?RedirectUrl=" + HttpUtility.JavaScriptStringEncode(FullName) + "';websys_IsLogin=false;"));
                    }
                    else
                    {
                        sb.Append(_GetJsScript("websys_RedirectUrl='" + _Init.SysRelativePath + "/Login.aspx?RedirectUrl=" + HttpUtility.JavaScriptStringEncode(FullName) + "';websys_IsLogin=true;"));
                    }
                    sb.Append(_GetJsScriptCall("sys_redirect"));
                }
                if (AP)
                {
                    sb.Append(_GetJsScript("        HelpBarHeight='" + _GetSkinUrl("/Help.htm") + "'"));
                    sb.Append(_GetJsScriptCall("sys_check_position", true));
                    sb.Append("<script type=\"text/javascript\" src=\"" + _GetSkinUrl("/Skin/v1.1/Basic/rContext.js") + "\"></script>\r\n");
                    if (FullName.ToLower().IndexOf(ExtendName.AspxExtendName) != -1
                    || FullName.ToLower().IndexOf(ExtendName.HtmlExtendName) != -1
                    || (ThisFullName.ToLower().IndexOf(ExtendName.AspxExtendName) == -1
                    && ThisFullName.ToLower().IndexOf(ExtendName.HtmlExtendName) == -1
                    && FullName.ToLower().IndexOf(ExtendName.AspxExtendName) == -1
                    && FullName.ToLower().IndexOf(ExtendName.HtmlExtendName) == -1))
                    {
                        sb.Append(_GetDesignPage(FullName));
                        Response.Write(sb.ToString());
                        return;
                    }
                }
                else
                {
                    sb.Append(_GetPreviewBar(FullName));
                    Response.Write(sb.ToString());
                    return;
                }
            }
            else if (CallBox == CallBoxType.CbAdmind)//前台
            {
                if (!AP) return;
                return;//如果是后台强制返回
            }
            #endregion--判断动态或者静态
            //分部视图通用属性(名字,width,height,style)
            string ID = _Init._IsEmpty(this.ID) ? String.Empty : this.ID;
            BStyle = _Init._IsEmpty(BStyle) ? String.Empty : BStyle;
            Language = _Init._IsEmpty(Language) ? String.Empty : Language;
            AStyle = _Init._IsEmpty(AStyle) ? String.Empty : AStyle;

            int boxWidth = _Init._IsEmpty(Width) ? 0 : Int32.Parse(Width.Trim().ToLower().Replace(ExtendName.Px, string.Empty).Replace("\"", string.Empty));
            int boxHeight = _Init._IsEmpty(Height) ? 0 : Int32.Parse(Height.Trim().ToLower().Replace(ExtendName.Px, string.Empty).Replace("\"", string.Empty));
            Name = _Init._IsEmpty(Name) ? String.Empty : Name;
            Des = _Init._IsEmpty(Des) ? String.Empty : Des;
            Des = Des.Replace(SplitString.PercentSixTwo, SplitString.Comma);
            Skin = _Init._IsEmpty(Skin) ? String.Empty : Skin;
            BoxHeight = _Init._IsEmpty(BoxHeight) ? String.Empty : BoxHeight;
            BoxScrollStyle = _Init._IsEmpty(BoxScrollStyle) ? String.Empty : BoxScrollStyle;
            if (CallBox == String.Empty)
            {
                sb.Append(String.Empty);
            }
            else
            {
                #region--应用主程序段
                Hashtable htable = new Hashtable();

                Will.Text HtText = new Will.Text();
                htable[HashTableField.BoxPowerType] = blIsAllow.ToString().ToLower();
                htable[HashTableField.BoxAdd] = ID.ToString();
                htable[HashTableField.BoxAutoList] = AP.ToString().ToLower();
                htable[HashTableField.BoxFullName] = FullName;
                htable[HashTableField.BoxAbsoluteUrl] = System.Web.HttpContext.Current.Request.Url.ToString();
                if (!AP && CallBox.ToLower() == CallBoxType.CbCalendar)
                {
                    htable[HashTableField.BoxCallBoxLong] = _GetLongCookie();
                }

                //----url rewrite
                InitEncrypt Enc = new InitEncrypt();
                string RandomCache = Enc._MD5(_Init._GetRandomNumFromDate(RandomLength.Five)).Substring(8, 6);

                htable[HashTableField.BoxRandomCache] = RandomCache;
                htable[HashTableField.BoxSkinDoctype] = Title.Blank;

                if (FullName.ToLower().IndexOf(ExtendName.Design_Admin) == FullName.Length - 7 && FullName.Length > 6)
                {
                    //admin
                    htable[HashTableField.BoxSkinEditor] = LanStyle.Ch;
                }
                else if (FullName.ToLower().IndexOf(ExtendName.HTML_NoLanguage) == FullName.Length - 7 && FullName.Length > 6)
                {
                    //html
                    htable[HashTableField.BoxSkinEditor] = LanStyle.En;
                }
                else if (FullName.ToLower().IndexOf(ExtendName.Will_Aspx) == FullName.Length - 7 && FullName.Length > 6)
                {
                    //aspx
                    htable[HashTableField.BoxSkinEditor] = LanStyle.Tw;
                }
                else if (htable[HashTableField.BoxSkinEditor] == null)
                {
                    //index.aspx
                    htable[HashTableField.BoxSkinEditor] = LanStyle.Tw;
                }

                if (Info.LanOrder == Will.Language.Blank)
                {
                    //低版本兼容
                    if (htable[HashTableField.BoxSkinEditor].ToString() == LanStyle.En)
                        htable[HashTableField.BoxSkinEditor] = LanStyle.Tw;
                    else if (htable[HashTableField.BoxSkinEditor].ToString() == LanStyle.Tw)
                        htable[HashTableField.BoxSkinEditor] = LanStyle.En;
                }
                htable[HashTableField.BoxSkinLanguage] = Info.LanOrder;
                htable[HashTableField.BoxSkinPath] = _Init.SysRootPath;
                htable[HashTableField.BoxAdminPath] = ConfigurationManager.AppSettings[WillTable.WillCMSData] == null ? WillTable.WillCMSAdminText : ConfigurationManager.AppSettings[WillTable.WillCMSData].ToString();
                htable[HashTableField.BoxUserId] = _GetCookieID();
                htable[HashTableField.BoxWidth] = boxWidth;
                htable[HashTableField.BoxHeight] = boxHeight;

                string sKeyWord = Request.QueryString.Get("KeyWord") == null ? string.Empty : Request.QueryString.Get("KeyWord").ToString();
                string sPage = Request.QueryString.Get("Page") == null ? string.Empty : Request.QueryString.Get("Page").ToString();
                string sClassID = Request.QueryString.Get("ClassID") == null ? string.Empty : Request.QueryString.Get("ClassID").ToString();
                string sDate = Request.QueryString.Get("Date") == null ? string.Empty : Request.QueryString.Get("Date").ToString();
                string sTop = Request.QueryString.Get("Top") == null ? string.Empty : Request.QueryString.Get("Top").ToString();
                string sRoofPlacement = Request.QueryString.Get("RoofPlacement") == null ? string.Empty : Request.QueryString.Get("RoofPlacement").ToString();
                string sRemark = Request.QueryString.Get("Remark") == null ? string.Empty : Request.QueryString.Get("Remark").ToString();
                string sType = Request.QueryString.Get("Type") == null ? string.Empty : Request.QueryString.Get("Type").ToString();

                if (!_Init._IsEmpty(sKeyWord)) htable[HashTableField.BoxKeyword] = sKeyWord;
                if (!_Init._IsEmpty(sPage)) htable[HashTableField.BoxPage] = sPage;
                if (!_Init._IsEmpty(sClassID)) htable[HashTableField.BoxClassID] = sClassID;
                if (!_Init._IsEmpty(sDate)) htable[HashTableField.BoxDate] = sDate;
                if (!_Init._IsEmpty(sTop)) htable[HashTableField.BoxTop] = sTop;
                if (!_Init._IsEmpty(sRoofPlacement)) htable[HashTableField.BoxRoofPlacement] = sRoofPlacement;
                if (!_Init._IsEmpty(sRemark)) htable[HashTableField.BoxRemark] = sRemark;
                if (!_Init._IsEmpty(sType)) htable[HashTableField.BoxType] = sType;

                if (CallBox.ToLower() == CallBoxType.CbSkinJs)
                {
                    sb.Append("<script type=\"text/javascript\" src=\"" + _GetSkinUrl("/Skin/v1.1/Basic/rContext.js") + "\"></script>\r\n");
                }

                if (CallBox.ToLower() == CallBoxType.CbDefaultPage)
                {
                    string jumpedUrl = HtText.ExtractBetween(AStyle, DataGroup.JumpUrl, SplitString.Semicolon);
                    htable[HashTableField.BoxJumpedUrl] = (_Init._IsEmpty(jumpedUrl) ? string.Empty : jumpedUrl);
                    sb.Append("<div id=\"" + this.ID + "\" style=\"width:" + Width + ";height:" + Height + ";\">");
                    if (!_Init._IsEmpty(htable[HashTableField.BoxJumpedUrl].ToString()))
                    {
                        if (File.Exists((_Init.SysRootPath + htable[HashTableField.BoxJumpedUrl].ToString())))
                        {
                            StringWriter sw = new StringWriter();
                            Server.Execute(_Init.SysRelativePath + htable[HashTableField.BoxJumpedUrl].ToString()
                                + "?keyword="
                                + sKeyWord
                                + "&page="
                                + sPage
                                + "&classid="
                                + sClassID
                                + "&date="
                                + sDate
                                + "&top="
                                + sTop
                                + "&roofplacement="
                                + sRoofPlacement
                                + "&remark="
                                + sRemark
                                + "&type="
                                + sType
                                + "&box.boxfullname="
                                + FullName
                                + "&box.boxstatichtml="
                                + AP.ToString().ToLower(), sw);
                            string[] SObj = _GetCodeHeadAndFootAndBody(sw.ToString());
                            if (AP)
                            {
                                //json回调
                                sb.Append(SObj[(int)CodeArea.Body].Replace("callback=?", "callback=websys"));
                            }
                            else
                            {
                                sb.Append(SObj[(int)CodeArea.Body]);
                            }
                        }
                        else
                        {
                            sb.Append(Will.InitLanguage._GetLan("Page404"));
                        }
                    }
                    else
                    {
                        sb.Append(Will.InitLanguage._GetLan("PageError"));
                    }
                    sb.Append("</div>");

                }
                else if (CallBox.ToLower() == CallBoxType.CbCurrentPosition)
                {
                    string IRPosition = HtText.ExtractBetween(AStyle, DataGroup.IRPosition, SplitString.Semicolon);
                    htable[HashTableField.BoxIRPosition] = (_Init._IsEmpty(IRPosition) ? string.Empty : Server.UrlDecode(Server.HtmlDecode(IRPosition)));
                    if (AP)
                    {
                        sb.Append("<div id=\"" + this.ID + "\" style=\"width:" + Width + ";height:" + Height + ";\">");
                    }
                    else
                    {
                        sb.Append("<div style=\"width:" + Width + ";height:" + Height + ";\">");
                    }
                    sb.Append("<div class=\"" + htable[HashTableField.BoxIRPosition] + "\">");
                    sb.Append("</div>");
                    sb.Append("</div>");
                }
                else if (!_Init._IsEmpty(CallBox))//load DLL
                {
                    Will.Module oWillModule = new Will.Module();

                    string OrderType = string.Empty;

                    foreach (string[] fl in oWillModule.CBox)
                    {
                        if (CallBox.ToLower() == CBoxType.Quote.ToLower()
                            || "+" + CallBox.ToLower() == CBoxType.Quote.ToLower())
                        {
                            string JumpedUrl = HtText.ExtractBetween(AStyle, SortType.FullName, SplitString.Semicolon);
                            htable[HashTableField.BoxQuoteFullName] = (_Init._IsEmpty(JumpedUrl) ? string.Empty : Server.UrlDecode(Server.HtmlDecode(JumpedUrl)));
                            JumpedUrl = HtText.ExtractBetween(AStyle, "ClassID", SplitString.Semicolon);
                            htable["ClassID"] = (_Init._IsEmpty(JumpedUrl) ? string.Empty : Server.UrlDecode(Server.HtmlDecode(JumpedUrl)));
                            JumpedUrl = HtText.ExtractBetween(AStyle, "PicUrl", SplitString.Semicolon);
                            htable["PicUrl"] = (_Init._IsEmpty(JumpedUrl) ? string.Empty : Server.UrlDecode(Server.HtmlDecode(JumpedUrl)));
                        }
                        if (CallBox.ToLower() == fl[1].ToLower()
                            || "+" + CallBox.ToLower() == fl[1].ToLower())
                        {
                            OrderType = fl[6];
                            string[] MatchTest = fl[5].Split('|');
                            foreach (string fx in MatchTest)
                            {
                                string[] AA = fx.Split(';');
                                string D = HtText.ExtractBetween(AStyle, AA[1] + "=", SplitString.Semicolon);
                                htable[AA[1]] = (_Init._IsEmpty(D) ? string.Empty : Server.UrlDecode(Server.HtmlDecode(D)));
                            }
                            break;
                        }
                    }
                    {
                        string PowerZ = "auto";
                        if (_Init._IsEmpty(BoxHeight))
                        {
                            Height = !AP ? (OrderType == LanStyle.Ch ? "688px" : Height) : Height;
                        }
                        else
                        {
                            if (BoxHeight.ToLower() == "688px") Height = "688px";
                            else
                                if (BoxHeight.ToLower() == "parent") PowerZ = "parent";
                        }


                        BoxScrollStyle = Server.UrlDecode(Server.HtmlDecode(BoxScrollStyle));
                        Des = Server.UrlDecode(Server.HtmlDecode(Des));
                        string[] Argument = Des.Split(',');

                        {
                            bool blBlank = true;
                            if (htable[HashTableField.BoxLoopType] != null && !AP)
                            {
                                if (htable[HashTableField.BoxLoopType].ToString() == LoopType.BlockRecursive)
                                {
                                    if (blIsAllow)
                                    {
                                        blBlank = false;
                                    }
                                }
                            }
                            if (blBlank)
                            {
                                if (_Init._IsEmpty(Skin))
                                {
                                    if (AP)
                                    {
                                        sb.Append("<div id=\"" + ID + "\" class=\"" + BoxScrollStyle + "\" style=\"width:" + Width + ";height:" + Height + ";overflow:" + PowerZ + "\">");
                                    }
                                    else
                                    {
                                        sb.Append("<div class=\"" + BoxScrollStyle + "\" style=\"width:" + Width + ";height:" + Height + ";overflow:" + PowerZ + "\">");
                                    }
                                    sb.Append(_GetBoxContent(CallBox, htable, oWillModule));
                                    sb.Append("</div>");
                                }
                                else if (Skin == LanStyle.Ch)
                                {
                                    //--图片---左图片右文章分离式
                                    sb.Append(_GetSplitBox(AP, Skin, Argument, ID, boxWidth, boxHeight, Height, RandomCache, 28, 2, 2, 5, CallBox, htable, oWillModule, PowerZ, BoxScrollStyle));
                                }
                                else if (Skin == LanStyle.En)
                                {
                                    //--图片---上面图片下面文章分离式
                                    sb.Append(_GetSingleBox(AP, Skin, Argument[0], ID, boxWidth, boxHeight, Height, RandomCache, 28, 2, 2, 5, CallBox, htable, oWillModule, PowerZ, BoxScrollStyle));
                                }
                                else
                                {
                                    //--视图
                                    sb.Append(_GetFrameBox(AP, Skin, Argument, ID, boxWidth, boxHeight, Height, RandomCache, 28, 2, 2, 5, CallBox, htable, oWillModule, PowerZ, BoxScrollStyle));
                                }
                            }
                        }
                    }
                }
                #endregion--应用主程序段

            }
            Response.Write(sb.ToString());
            return;
        }
        catch
        {
            Response.Write("页面加载错误");
        }

    }

    //标题栏Box框架代码
    private string _GetFrameBox(bool AP, string skin, string[] siteframe, string name,
        int BW, int BH, string iFrameHeight, string RandomCache, int outWidth, int outHeight,
        int JumpWidth, int JumpHeight, string CallBox, Hashtable hash, Will.Module oWillModule, string PowerZ, string BoxScrollStyle)
    {
        StringBuilder sb = new StringBuilder();
        hash[HashTableField.BoxSkinDoctype] = outWidth + JumpWidth;
        sb.Append("<div id=\"" + name + "\" class=\"" + skin + "\" style=\"width:" + (BW - outHeight) + "px;height:"
            + (iFrameHeight.ToLower() == "688px" ? iFrameHeight : (BH - JumpWidth) + "px;overflow:") + "\">");
        sb.Append("<div class=\"" + skin.Replace("_all", "_top") + "\" style=\"width:" + (BW - outHeight) + "px;height:" + outWidth.ToString() + "px;\">");
        if (siteframe.Length <= 1)
        {
            sb.Append("<div class=\"" + skin.Replace("_all", "_title") + "\">");
            sb.Append(siteframe[0]);
            sb.Append("</div>");
        }
        else
        {
            sb.Append(_Init._GetJsScript("box_tab_init('" + RandomCache + "');"));
            for (int i = 0; i < siteframe.Length; i++)
            {
                string TabEvent = string.Empty;
                if (CallBox.ToLower() == CallBoxType.CbArticleTab
                    || CallBox.ToLower() == CallBoxType.CbProductTab
                    || CallBox.ToLower() == CallBoxType.CbPictureTab)
                {
                    TabEvent = TabEvent + " onmouseover=\"box_tab_show('" + RandomCache + "'," + i.ToString() + ",'" + skin + "')\"";
                }
                if (i == 0)
                {
                    sb.Append("<div class=\"" + skin.Replace("_all", "_title") + "\"" + TabEvent + " id=\"" + RandomCache + "+" + i.ToString() + "\">");
                }
                else
                {
                    sb.Append("<div class=\"" + skin.Replace("_all", "_title_off") + "\"" + TabEvent + " id=\"" + RandomCache + "+" + i.ToString() + "\">");
                }
                sb.Append(siteframe[i]);
                sb.Append("</div>");
            }
        }
        sb.Append("</div>");
        if (siteframe.Length <= 1 || AP
            || (CallBox.ToLower() != CallBoxType.CbArticleTab
            && CallBox.ToLower() != CallBoxType.CbProductTab
            && CallBox.ToLower() != CallBoxType.CbPictureTab))
        {
            hash[HashTableField.BoxTabIndex] = 0;
            sb.Append("<div id=\"box_" + RandomCache + "+0\" class=\"" + skin.Replace("_all", "_body") + " " + BoxScrollStyle
                + "\" style=\"width:" + (BW - JumpHeight - outHeight) + "px;height:"
                + (iFrameHeight.ToLower() == "688px" ? iFrameHeight : (BH - outWidth - JumpWidth) + "px;overflow:")
                + PowerZ + ";margin-top:" + JumpHeight + "px;\">");
            sb.Append(_GetBoxContent(CallBox, hash, oWillModule));
            sb.Append("</div>");
        }
        else
        {
            for (int i = 0; i < siteframe.Length; i++)
            {
                hash[HashTableField.BoxTabIndex] = i;
                sb.Append("<div id=\"box_" + RandomCache + "+" + i.ToString() + "\" class=\"" + skin.Replace("_all", "_body") + " " + BoxScrollStyle
                    + "\" style=\"width:" + (BW - JumpHeight - outHeight) + "px;height:"
                    + (iFrameHeight.ToLower() == "688px" ? iFrameHeight + ";overflow:" : (BH - outWidth - JumpWidth) + "px;overflow:")
                    + (i == 0 ? string.Empty : "hidden;display:none;overflow:")
                    + PowerZ + ";margin-top:" + JumpHeight + "px;\">");
                sb.Append(_GetBoxContent(CallBox, hash, oWillModule));
                sb.Append("</div>");
            }
        }
        sb.Append("</div>");
        return sb.ToString();
    }

    //左右分离式Box框架代码
    private string _GetSplitBox(bool AP, string skin, string[] siteframe, string name,
        int BW, int BH, string iFrameHeight, string RandomCache, int outWidth, int outHeight,
        int JumpWidth, int JumpHeight, string CallBox, Hashtable hash, Will.Module oWillModule, string PowerZ, string BoxScrollStyle)
    {
        StringBuilder sb = new StringBuilder();
        hash[HashTableField.BoxSkinDoctype] = outWidth + JumpWidth;
        sb.Append("<div id=\"" + name + "\" class=\"box_split " + skin + "\" style=\"float:left;width:" + (BW - outHeight) + "px;height:"
            + (iFrameHeight.ToLower() == "688px" ? iFrameHeight : (BH - JumpWidth) + "px;overflow:") + "\">");
        sb.Append("<div class=\"box_split_top " + skin + "_top\" style=\"width:" + (BW - outHeight) + "px;height:" + outWidth.ToString() + "px;\">");
        if (siteframe.Length <= 1)
        {
            sb.Append("<div class=\"box_split_top " + skin + "_title\">");
            sb.Append(siteframe[0]);
            sb.Append("</div>");
        }
        else
        {
            sb.Append(_Init._GetJsScript("box_tab_init('" + RandomCache + "');"));
            for (int i = 0; i < siteframe.Length; i++)
            {
                string TabEvent = string.Empty;
                if (CallBox.ToLower() == CallBoxType.CbArticleTab
                    || CallBox.ToLower() == CallBoxType.CbProductTab
                    || CallBox.ToLower() == CallBoxType.CbPictureTab)
                {
                    TabEvent = TabEvent + " onmouseover=\"box_tab_show('" + RandomCache + "'," + i.ToString() + ",'" + skin + "')\"";
                }
                if (i == 0)
                {
                    sb.Append("<div class=\"box_split_top " + skin + "_title\"" + TabEvent + " id=\"" + RandomCache + "+" + i.ToString() + "\">");
                }
                else
                {
                    sb.Append("<div class=\"box_split_top " + skin + "_title_off\"" + TabEvent + " id=\"" + RandomCache + "+" + i.ToString() + "\">");
                }
                sb.Append(siteframe[i]);
                sb.Append("</div>");
            }
        }
        sb.Append("</div>");
        if (siteframe.Length <= 1 || AP
            || (CallBox.ToLower() != CallBoxType.CbArticleTab
            && CallBox.ToLower() != CallBoxType.CbProductTab
            && CallBox.ToLower() != CallBoxType.CbPictureTab))
        {
            hash[HashTableField.BoxTabIndex] = 0;
            sb.Append("<div id=\"box_" + RandomCache + "+0\" class=\"box_split " + skin + "_body " + BoxScrollStyle
                + "\" style=\"width:" + (BW - JumpHeight - outHeight) + "px;height:"
                + (iFrameHeight.ToLower() == "688px" ? iFrameHeight : (BH - outWidth - JumpWidth) + "px;overflow:")
                + PowerZ + ";margin-top:" + JumpHeight + "px;\">");
            sb.Append(_GetBoxContent(CallBox, hash, oWillModule));
            sb.Append("</div>");
        }
        else
        {
            for (int i = 0; i < siteframe.Length; i++)
            {
                hash[HashTableField.BoxTabIndex] = i;
                sb.Append("<div id=\"box_" + RandomCache + "+" + i.ToString() + "\" class=\"box_split " + skin + "_body " + BoxScrollStyle
                    + "\" style=\"width:" + (BW - JumpHeight - outHeight) + "px;height:"
                    + (iFrameHeight.ToLower() == "688px" ? iFrameHeight + ";overflow:" : (BH - outWidth - JumpWidth) + "px;overflow:")
                    + (i == 0 ? string.Empty : "hidden;display:none;overflow:")
                    + PowerZ + ";margin-top:" + JumpHeight + "px;\">");
                sb.Append(_GetBoxContent(CallBox, hash, oWillModule));
                sb.Append("</div>");
            }
        }
        sb.Append("</div>");
        return sb.ToString();
    }

    //无标题栏Box框架代码
    private string _GetSingleBox(bool AP, string skin, string siteframe, string name,
        int BW, int BH, string iFrameHeight, string RandomCache, int outWidth, int outHeight,
        int JumpWidth, int JumpHeight, string CallBox, Hashtable hash, Will.Module oWillModule, string PowerZ, string BoxScrollStyle)
    {
        StringBuilder sb = new StringBuilder();
        outWidth = 0;
        hash[HashTableField.BoxSkinDoctype] = outWidth + JumpWidth;
        sb.Append("<div id=\"" + name + "\" class=\"box_split " + skin + "\" style=\"float:left;width:" + (BW - outHeight) + "px;height:"
            + (iFrameHeight.ToLower() == "688px" ? iFrameHeight : (BH - JumpWidth) + "px;overflow:") + "\">");
        if (siteframe.Length <= 1 || AP
            || (CallBox.ToLower() != CallBoxType.CbArticleTab
            && CallBox.ToLower() != CallBoxType.CbProductTab
            && CallBox.ToLower() != CallBoxType.CbPictureTab))
        {
            hash[HashTableField.BoxTabIndex] = 0;
            sb.Append("<div id=\"box_" + RandomCache + "+0\" class=\"box_split " + skin + "_body " + BoxScrollStyle
                + "\" style=\"width:" + (BW - JumpHeight - outHeight) + "px;height:"
                + (iFrameHeight.ToLower() == "688px" ? iFrameHeight : (BH - outWidth - JumpWidth) + "px;overflow:")
                + PowerZ + ";margin-top:" + JumpHeight + "px;\">");
            sb.Append(_GetBoxContent(CallBox, hash, oWillModule));
            sb.Append("</div>");
        }
        else
        {
            hash[HashTableField.BoxTabIndex] = "false";
            sb.Append("<div id=\"box_" + RandomCache + "+0\" class=\"box_split " + skin + "_body " + BoxScrollStyle
                + "\" style=\"width:" + (BW - JumpHeight - outHeight) + "px;height:"
                + (iFrameHeight.ToLower() == "688px" ? iFrameHeight + ";overflow:" : (BH - outWidth - JumpWidth) + "px;overflow:")
                + PowerZ + ";margin-top:" + JumpHeight + "px;\">");
            sb.Append(_GetBoxContent(CallBox, hash, oWillModule));
            sb.Append("</div>");
        }
        sb.Append("</div>");
        return sb.ToString();
    }

    //加载系统Box或者模块Box
    private string _GetBoxContent(string CallBox, Hashtable hash, Will.Module oWillModule)
    {
        StringBuilder sb = new StringBuilder();
        if (CallBox.Substring(0, 1) != "+")
        {
            InitBox Box = new InitBox();
            sb.Append(Box._GetSysBox(CallBox.ToLower(), hash));
        }
        else
        {
            int Index = 0;
            for (int I = 0; I < oWillModule.Assemble.Length; I++)
            {
                if (oWillModule.Assemble[I].FullName.ToLower().IndexOf((CallBox.Substring(1) + SplitString.Comma).ToLower()) == 0)
                {
                    Index = I;
                    break;
                }
            }
            Type BoxType = oWillModule.Assemble[Index].GetType("UserBox." + CallBox.Substring(1));
            System.Reflection.MethodInfo BoxMethod = BoxType.GetMethod("Show");
            object BoxObject = oWillModule.Assemble[Index].CreateInstance("UserBox." + CallBox.Substring(1));
            try
            {
                WillHandler Handler = new WillHandler(HandlerFunction);
                sb.Append((string)BoxMethod.Invoke(BoxObject, new object[] { hash, Handler }));
            }
            catch (Exception ex)
            {
                sb.Append(Will.InitLanguage._GetLan("ModuleError") + ":" + ex.Message.ToString());
            }
        }
        return sb.ToString();
    }

    //定制化页面设计代码
    private string _GetDesignPage(string FullName)
    {
        StringBuilder sb = new StringBuilder();
        InitCompany.CompanyStruct Info = InitCompany.Company;
        User.UserStruct UserInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());
        bool blIsAuth = Power._IsAllow(UserInfo.Team, UserInfo.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.B);
        if (!blIsAuth)
        {
            Response.Redirect(_Init._GetFileRelativeUrl(ExtendName.Admin_Per_Main_Aspx));
            return string.Empty;
        }
        sb.Append("<script type=\"text/javascript\" src=\"" + _GetSkinUrl("/Box_JS_STYLE19/Tree.js") + "\"></script>\r\n");
        sb.Append(_GetJsScript("websys_IsEditable('" + UserInfo.IsExpertEdit + "');"));
        sb.Append(_GetJsScriptCall("sys_check_position"));
        sb.Append(_GetJsScriptCall("page_table_construct"));
        sb.Append("<!-- WEBCATALOG的加载BODY区块 -->\r\n");
        sb.Append("    <div style=\"font-size:1px; line-height:5px\">&nbsp;</div>\r\n");
        sb.Append("    <div id=\"MyTable\" class=\"all\">\r\n");
        sb.Append("<!--*********************************************************************-->\r\n");
        sb.Append("<!--      Build Table Fm Tree                                            -->\r\n");
        sb.Append("\r\n");
        sb.Append("    <div id=\"MyTableBody\">\r\n");
        //循环标记
        StringBuilder BodyBlank = new StringBuilder();
        StringBuilder BodyBlock = new StringBuilder();
        StringBuilder BodyBlend = new StringBuilder();
        Will.Module oWillModule = new Will.Module();
        string BlankishScroll = "BlankishScroll=\"auto";
        string BlackishScroll = "BlackishScroll=\"auto";
        if (FullName.ToLower().IndexOf(ExtendName.Admin) != -1)//admin
        {
            sb.Append("<script type=\"text/javascript\" src=\"" + _GetSkinUrl("/Skin/v1.1/Basic/rContext.js") + "\"></script>\r\n");
            //纵向(admin.aspx)
            BlankishScroll = "AdminBlankishScroll=\"auto";
            BlackishScroll = "AdminBlackishScroll=\"auto";
            foreach (string[] fx in oWillModule.CBox)
            {
                BlankishScroll = BlankishScroll + "," + fx[0] + "|";
                BlackishScroll = BlackishScroll + "," + fx[2] + "|";

                if (fx[0].Substring(0, 1).ToLower() == "a")
                {
                    BodyBlank.Append("<div name=\"" + fx[0] + "\" class=\"" + (fx[2].Length > 2 ? "wide" : "auto") + "\">");
                    if (_Init._IsEmpty(fx[4]))
                    {
                        BodyBlank.Append("<div class=\"box_item\" id=\"" + fx[3] + "\">" + fx[2] + "</div>\r\n");
                    }
                    else
                    {
                        BodyBlank.Append("<iframe src=\"" + _Init._GetFileRelativeUrl(fx[4]) + "\" scrolling=\"auto\" frameborder=\"0\" width=\"100%\" height=\"100%\"></iframe>");
                    }
                    BodyBlank.Append("</div>");
                }
            }
            BlankishScroll += "\";\r\n";
            BlackishScroll += "\";\r\n";
        }
        else
        {
            //横向
            BodyBlank.Append("<div class=\"da3\">\r\n");
            BodyBlank.Append("<div class=\"da3_row\">\r\n");
            foreach (string[] fx in oWillModule.CBox)
            {
                BlankishScroll = BlankishScroll + "," + fx[0] + "|";
                BlackishScroll = BlackishScroll + "," + fx[2] + "|";

                if (fx[0].Substring(0, 1).ToLower() == "a")
                {
                    BodyBlank.Append("<div name=\"" + fx[0] + "\" class=\"" + (fx[2].Length > 2 ? "wide" : "auto") + "\">");
                    if (_Init._IsEmpty(fx[4]))
                    {
                        BodyBlank.Append("<div class=\"box_item\" id=\"" + fx[3] + "\">" + fx[2] + "</div>\r\n");
                    }
                    else
                    {
                        BodyBlank.Append("<iframe src=\"" + _Init._GetFileRelativeUrl(fx[4]) + "\" scrolling=\"auto\" frameborder=\"0\" width=\"100%\" height=\"100%\"></iframe>");
                    }
                    BodyBlank.Append("</div>");
                }
                else if (fx[0].Substring(0, 1).ToLower() == "b")
                {
                    BodyBlock.Append("<div name=\"" + fx[0] + "\" class=\"" + (fx[2].Length > 2 ? "wide" : "auto") + "\">");
                    if (_Init._IsEmpty(fx[4]))
                    {
                        BodyBlock.Append("<div class=\"box_item\" id=\"" + fx[3] + "\">" + fx[2] + "</div>\r\n");
                    }
                    else
                    {
                        BodyBlock.Append("<iframe src=\"" + _Init._GetFileRelativeUrl(fx[4]) + "\" scrolling=\"auto\" frameborder=\"0\" width=\"100%\" height=\"100%\"></iframe>");
                    }
                    BodyBlock.Append("</div>");
                }
                else if (fx[0].Substring(0, 1).ToLower() == "c")
                {
                    BodyBlend.Append("<div name=\"" + fx[0] + "\" class=\"" + (fx[2].Length > 2 ? "wide" : "auto") + "\">");
                    if (_Init._IsEmpty(fx[4]))
                    {
                        BodyBlend.Append("<div class=\"box_item\" id=\"" + fx[3] + "\">" + fx[2] + "</div>\r\n");
                    }
                    else
                    {
                        BodyBlend.Append("<iframe src=\"" + _Init._GetFileRelativeUrl(fx[4]) + "\" scrolling=\"auto\" frameborder=\"0\" width=\"100%\" height=\"100%\"></iframe>");
                    }
                    BodyBlend.Append("</div>");
                }
            }
            BlankishScroll += "\";\r\n";
            BlackishScroll += "\";\r\n";
        }
        sb.Append("<!-- ULLI|[ULLI]<MyJSReads>(^_^) -->\r\n");
        sb.Append("<div id=\"Blank\" class=\"Blank\">\r\n");
        sb.Append("<div id=\"MyTable1\" class=\"Black\">\r\n");
        sb.Append("<!-- (DIV|SPAN)作为载体主程序 -->\r\n");
        sb.Append(BodyBlank.ToString() + BodyBlock.ToString() + BodyBlend.ToString());
        sb.Append("</div>");
        sb.Append("</div>");
        sb.Append("<!-- /ULLI|[ULLI]<MyJSReads>(^_^) -->\r\n");
        sb.Append("</div>");
        sb.Append("<!--=====================================================================-->\r\n");
        sb.Append("<!--  DESIGN START                                                       -->\r\n");
        sb.Append("</div>");
        sb.Append(_GetJsScript(BlankishScroll + BlackishScroll));
        sb.Append("\r\n");
        sb.Append("<div id=\"sys_design_bar\">\r\n");
        sb.Append("<div class=\"sys_design_bar_inner\">\r\n");
        sb.Append("</div>");
        sb.Append("\r\n");
        sb.Append("<div class=\"sys_design_menu\">\r\n");
        sb.Append("\r\n");
        sb.Append("<div class=\"sys_design_menu_inner\">\r\n");
        sb.Append("</div>");
        sb.Append("<div class=\"sys_bar\">\r\n");
        sb.Append("<ul class=\"sys_bar_list\">\r\n");
        if (FullName.ToLower().IndexOf(ExtendName.Admin) != -1)
        {
            sb.Append("<li class=\"sys_bar_home\"><img src=\"" + _GetSkinUrl("/Images/Home.gif") + "\" /></li>\r\n");
        }
        else
        {
            sb.Append("<li class=\"sys_bar_home\" title=\"" + Will.InitLanguage._GetLan("Preview") + "\"><img onclick=\"sys_preview();\" src=\"" + _GetSkinUrl("/Images/Home.gif") + "\" /></li>\r\n");
        }
        if (FullName.ToLower().IndexOf(ExtendName.Admin) != -1)
        {
            sb.Append("<li class=\"sys_bar_save\"><img src=\"" + _GetSkinUrl("/Images/Save.gif") + "\" /></li>\r\n");
        }
        else
        {
            sb.Append("<li class=\"sys_bar_save\"><img onclick=\"sys_save();\" src=\"" + _GetSkinUrl("/Images/Save.gif") + "\" /></li>\r\n");
        }
        sb.Append("<li class=\"sys_bar_add\"><img onclick=\"sys_add();\" src=\"" + _GetSkinUrl("/Images/Add.gif") + "\" /></li>\r\n");
        sb.Append("<li class=\"sys_bar_delete\"><img onclick=\"sys_delete();\" src=\"" + _GetSkinUrl("/Images/Delete.gif") + "\" /></li>\r\n");
        sb.Append("<li class=\"sys_bar_up\"><img onclick=\"sys_up();\" src=\"" + _GetSkinUrl("/Images/Up.gif") + "\" /></li>\r\n");
        sb.Append("<li class=\"sys_bar_down\"><img onclick=\"sys_down();\" src=\"" + _GetSkinUrl("/Images/Down.gif") + "\" /></li>\r\n");
        if (FullName.ToLower().IndexOf(ExtendName.Admin) != -1)
        {
            sb.Append("<li class=\"sys_bar_exit\"><img src=\"" + _GetSkinUrl("/Images/Exit.gif") + "\" /></li>\r\n");
        }
        else
        {
            sb.Append("<li class=\"sys_bar_exit\"><img onclick=\"sys_exit();\" src=\"" + _GetSkinUrl("/Images/Exit.gif") + "\" /></li>\r\n");
        }
        sb.Append("</ul>\r\n");
        sb.Append("<div class=\"sys_bar_tip\">\r\n");
        if (FullName.ToLower().IndexOf(ExtendName.Admin) != -1)
        {
            sb.Append("<span class=\"sys_bar_mode\">admin</span>\r\n");
        }
        else
        {
            sb.Append("<span class=\"sys_bar_mode\">page</span>\r\n");
        }
        sb.Append("<div class=\"sys_bar_info\">\r\n");
        sb.Append("<span id=\"sys_bar_position\"></span>\r\n");
        sb.Append("<span id=\"sys_bar_size\"></span>\r\n");
        sb.Append("</div><!-- sys_bar_info -->\r\n");
        sb.Append("</div><!-- sys_bar_tip -->\r\n");
        sb.Append("</div>");
        sb.Append("<div class=\"sys_bar_pages\">\r\n");
        if (FullName.ToLower().IndexOf(ExtendName.Admin) == -1)
        {
            string ThisFullName = _GetThisPageName();
            string PageFullName = Request.QueryString.Get("FullName") == null ? ThisFullName : Request.QueryString.Get("FullName").ToString();
            PageFullName = _Init._GetFileFullName(PageFullName);
            DataSet dsPages = _GetSitePages();
            StringBuilder PageOptions = new StringBuilder();
            StringBuilder AspxOptions = new StringBuilder();
            StringBuilder HtmlOptions = new StringBuilder();
            StringBuilder AdminOptions = new StringBuilder();
            StringBuilder OtherOptions = new StringBuilder();
            AspxOptions.Append("<option value=\"\">---- aspx ----</option>\r\n");
            HtmlOptions.Append("<option value=\"\">---- html ----</option>\r\n");
            AdminOptions.Append("<option value=\"\">---- admin ----</option>\r\n");
            OtherOptions.Append("<option value=\"\">---- other ----</option>\r\n");
            foreach (DataRow Row in dsPages.Tables[0].Rows)
            {
                string RowFullName = Row["FullName"].ToString();
                string ShowName = RowFullName.Length > 15 ? RowFullName.Substring(0, 15) + "..." : RowFullName;
                if (!_Init._IsEmpty(ShowName))
                {
                    string Option = "<option value=\"" + RowFullName + "\""
                        + (PageFullName.ToLower() == RowFullName.ToLower() ? " selected=\"selected\"" : string.Empty)
                        + ">" + ShowName + "</option>\r\n";
                    if (RowFullName.ToLower().LastIndexOf(ExtendName.AspxExtendName) == RowFullName.Length - 9
                        && RowFullName.ToLower().LastIndexOf(ExtendName.AspxExtendName) != -1)
                    {
                        AspxOptions.Append(Option);
                    }
                    else if (RowFullName.ToLower().LastIndexOf(ExtendName.HtmlExtendName) == RowFullName.Length - 9
                        && RowFullName.ToLower().LastIndexOf(ExtendName.HtmlExtendName) != -1)
                    {
                        HtmlOptions.Append(Option);
                    }
                    else if (RowFullName.ToLower().LastIndexOf(ExtendName.AdminAspx) == RowFullName.Length - 10
                        && RowFullName.ToLower().LastIndexOf(ExtendName.AdminAspx) != -1)
                    {
                        AdminOptions.Append(Option);
                    }
                    else
                    {
                        OtherOptions.Append(Option);
                    }
                }
            }
            PageOptions.Append(AdminOptions.ToString() + AspxOptions.ToString() + HtmlOptions.ToString() + OtherOptions.ToString());
            sb.Append("<select id=\"sys_pages\" onchange=\"sys_page_change(this);\">\r\n" + PageOptions.ToString() + "</select>\r\n");
        }
        sb.Append("</div><!-- sys_bar_pages -->\r\n");
        sb.Append("<div id=\"sys_design_panel\">\r\n");
        sb.Append("<iframe id=\"sys_design_frame\" frameborder=\"0\"></iframe>\r\n");
        sb.Append("</div>");
        sb.Append("</div>");
        sb.Append("<div id=\"sys_design_dialog\" style=\"display:none;\">\r\n");
        sb.Append("<div class=\"sys_design_dialog_title\"></div>\r\n");
        sb.Append("<div class=\"sys_design_dialog_loading\"><img src=\"" + _GetSkinUrl("/Images/Loading.gif") + "\" /></div>\r\n");
        sb.Append("<div class=\"sys_design_dialog_body\">\r\n");
        sb.Append("<input type=\"hidden\" id=\"sys_design_id\" />\r\n");
        sb.Append("<input type=\"hidden\" id=\"sys_design_callbox\" />\r\n");
        sb.Append("<input type=\"hidden\" id=\"sys_design_width\" />\r\n");
        sb.Append("<input type=\"hidden\" id=\"sys_design_height\" />\r\n");
        sb.Append("<input type=\"hidden\" id=\"sys_design_astyle\" />\r\n");
        sb.Append("<input type=\"hidden\" id=\"sys_design_bstyle\" />\r\n");
        sb.Append("<input type=\"hidden\" id=\"sys_design_name\" />\r\n");
        sb.Append("<input type=\"hidden\" id=\"sys_design_des\" />\r\n");
        sb.Append("<input type=\"hidden\" id=\"sys_design_skin\" />\r\n");
        sb.Append("<input type=\"hidden\" id=\"sys_design_boxheight\" />\r\n");
        sb.Append("<input type=\"hidden\" id=\"sys_design_boxscrollstyle\" />\r\n");
        sb.Append("<input type=\"hidden\" id=\"sys_design_language\" />\r\n");
        sb.Append("</div><!-- sys_design_dialog_body -->\r\n");
        sb.Append("</div>");
        sb.Append(_GetJsScript("sys_page_design('" + Info.SkinPath + "','" + HttpUtility.JavaScriptStringEncode(FullName) + "');"));
        return sb.ToString();
    }

    //预览工具栏代码
    private string _GetPreviewBar(string FullName)
    {
        StringBuilder sb = new StringBuilder();
        User.UserStruct UserInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());
        bool blIsAllow = _IsAllow(ref UserInfo, UserInfo.Team, UserInfo.Role, InitPower.PowerType.System.ToString(), OperationType.Read);
        if (!blIsAllow)
        {
            return string.Empty;
        }
        sb.Append("<script type=\"text/javascript\" src=\"" + _GetSkinUrl("/Box_JS_STYLE19/Tree.js") + "\"></script>\r\n");
        sb.Append("<div id=\"sys_preview_bar\">\r\n");
        sb.Append("<div class=\"sys_bar\">\r\n");
        sb.Append("<ul class=\"sys_bar_list\">\r\n");
        bool blIsManage = Power._IsAllow(UserInfo.Team, UserInfo.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.B);
        if (blIsManage)
        {
            sb.Append("<li class=\"sys_bar_design\"><a href=\"javascript:sys_design('" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(FullName)) + "');\"></a></li>\r\n");
        }
        sb.Append("<li class=\"sys_bar_home\" title=\"" + Will.InitLanguage._GetLan("Preview") + "\"><a href=\"javascript:sys_preview();\">" + Will.InitLanguage._GetLan("Preview") + "</a></li>\r\n");
        bool blIsRead = Power._IsAllow(UserInfo.Team, UserInfo.Role, InitPower.PowerType.System_WebPage_Manage.ToString(), OperationType.Read);
        if (blIsRead)
        {
            sb.Append("<li class=\"sys_bar_admin\"><a href=\"" + _Init._GetFileRelativeUrl(ExtendName.Admin_Main_Aspx) + "\"></a></li>\r\n");
        }
        sb.Append("<li class=\"sys_bar_refresh\"><a href=\"" + HttpUtility.HtmlAttributeEncode(FullName) + "\"></a></li>\r\n");
        sb.Append("</div>");
        sb.Append("</div>");
        return sb.ToString();
    }

    public string HandlerFunction(string ChildInput)
    {
        return Will.TW.ToTW(ChildInput);
    }


    private string _GetJumpUrl(string FullName)
    {
        InitCompany.CompanyStruct Info = InitCompany.Company;
        string[] DefaultPage = Info.DefaultPage.Split('|');
        if (FullName.ToLower().IndexOf(ExtendName.Default_301) != -1
            || FullName.ToLower().IndexOf("http://") != -1
            || FullName.ToLower().IndexOf(ExtendName.Ashx) != -1)
        {
            if (FullName.ToLower().IndexOf(ExtendName.Ashx) != -1
                && FullName.ToLower().IndexOf(ExtendName.Default_301) == -1
                && FullName.ToLower().IndexOf("http://") == -1)
            {
                foreach (string D in DefaultPage)
                {
                    if (FullName.ToLower() == "http://" + Info.R301.ToLower() + "/" + D.ToLower())
                    {
                        return "http://" + Info.R301.ToLower();
                    }
                }
                return FullName.Split('?')[0];
            }
            return FullName;
        }
        if (Info.ReWriteOn)
        {
            try
            {
                string[] sf = FullName.Split('?');
                string T = sf[0].Substring(0, sf[0].LastIndexOf(ExtendName.HtmlExtendName));
                string ExtName = _Init._GetFileLastName(sf[0]);
                string V = string.Empty;
                if (ExtName.ToLower() != ExtendName.HTML_NoLanguage)
                {
                    V = FullName;
                }
                else
                {
                    V = T.Replace("+", ExtendName.HtmlPoint);
                    if (sf.Length > 1 && !_Init._IsEmpty(sf[1]))
                    {
                        string[] GG = sf[1].Split('&');
                        string[] E = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                            string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                            string.Empty, string.Empty, string.Empty, string.Empty };

                        foreach (string GGG in GG)
                        {
                            if (GGG.ToLower().IndexOf(HtmlConvertSplitStringOne) != -1)
                            {
                                E[0] = E[0] + GGG.Replace(HtmlConvertSplitStringOne, ExtendName.PageEn).Replace(HtmlConvertSplitStringOneUpper, ExtendName.PageEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringTw) != -1)
                            {
                                E[1] = E[1] + GGG.Replace(HtmlConvertSplitStringTw, ExtendName.ClassIDEn).Replace(HtmlConvertSplitStringTwUpper, ExtendName.ClassIDEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringEr) != -1)
                            {
                                E[2] = E[2] + GGG.Replace(HtmlConvertSplitStringEr, ExtendName.ClassNameEn).Replace(HtmlConvertSplitStringErUpper, ExtendName.ClassNameEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringFr) != -1)
                            {
                                E[3] = E[3] + GGG.Replace(HtmlConvertSplitStringFr, ExtendName.ClassKeywordEn).Replace(HtmlConvertSplitStringFrUpper, ExtendName.ClassKeywordEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringFv) != -1)
                            {
                                E[4] = E[4] + GGG.Replace(HtmlConvertSplitStringFv, ExtendName.ClassRemarkEn).Replace(HtmlConvertSplitStringFvUpper, ExtendName.ClassRemarkEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringSx) != -1)
                            {
                                E[5] = E[5] + GGG.Replace(HtmlConvertSplitStringSx, ExtendName.CallerEn).Replace(HtmlConvertSplitStringSxUpper, ExtendName.CallerEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringSv) != -1)
                            {
                                E[6] = E[6] + GGG.Replace(HtmlConvertSplitStringSv, ExtendName.KeyWordEn).Replace(HtmlConvertSplitStringSvUpper, ExtendName.KeyWordEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringOn) != -1)
                            {
                                E[7] = E[7] + GGG.Replace(HtmlConvertSplitStringOn, ExtendName.BrotherEn).Replace(HtmlConvertSplitStringOnUpper, ExtendName.BrotherEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringEn) != -1)
                            {
                                E[8] = E[8] + GGG.Replace(HtmlConvertSplitStringEn, ExtendName.MatchIDEn).Replace(HtmlConvertSplitStringEnUpper, ExtendName.MatchIDEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringIx) != -1)
                            {
                                E[9] = E[9] + GGG.Replace(HtmlConvertSplitStringIx, ExtendName.ClickEn).Replace(HtmlConvertSplitStringIxUpper, ExtendName.ClickEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringTv) != -1)
                            {
                                E[10] = E[10] + GGG.Replace(HtmlConvertSplitStringTv, ExtendName.UsersEn).Replace(HtmlConvertSplitStringTvUpper, ExtendName.UsersEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringSn) != -1)
                            {
                                E[11] = E[11] + GGG.Replace(HtmlConvertSplitStringSn, ExtendName.TeamsEn).Replace(HtmlConvertSplitStringSnUpper, ExtendName.TeamsEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringSo) != -1)
                            {
                                E[12] = E[12] + GGG.Replace(HtmlConvertSplitStringSo, ExtendName.ContributorEn).Replace(HtmlConvertSplitStringSoUpper, ExtendName.ContributorEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringSs) != -1)
                            {
                                E[13] = E[13] + GGG.Replace(HtmlConvertSplitStringSs, ExtendName.StartDateEn).Replace(HtmlConvertSplitStringSsUpper, ExtendName.StartDateEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringWn) != -1)
                            {
                                E[14] = E[14] + GGG.Replace(HtmlConvertSplitStringWn, ExtendName.EndDateEn).Replace(HtmlConvertSplitStringWnUpper, ExtendName.EndDateEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringSy) != -1)
                            {
                                E[15] = E[15] + GGG.Replace(HtmlConvertSplitStringSy, ExtendName.IsRecommendEn).Replace(HtmlConvertSplitStringSyUpper, ExtendName.IsRecommendEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringNs) != -1)
                            {
                                E[16] = E[16] + GGG.Replace(HtmlConvertSplitStringNs, ExtendName.IsTopEn).Replace(HtmlConvertSplitStringNsUpper, ExtendName.IsTopEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringNt) != -1)
                            {
                                E[17] = E[17] + GGG.Replace(HtmlConvertSplitStringNt, ExtendName.IsRoofPlacementEn).Replace(HtmlConvertSplitStringNtUpper, ExtendName.IsRoofPlacementEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringNeOne) != -1)
                            {
                                E[18] = E[18] + GGG.Replace(HtmlConvertSplitStringNeOne, ExtendName.TypeEn).Replace(HtmlConvertSplitStringNeOneUpper, ExtendName.TypeEn);
                            }
                            else if (GGG.ToLower().IndexOf(HtmlConvertSplitStringNeTw) != -1)
                            {
                                E[19] = E[19] + GGG.Replace(HtmlConvertSplitStringNeTw, ExtendName.ArgumentEn).Replace(HtmlConvertSplitStringNeTwUpper, ExtendName.ArgumentEn);
                            }
                        }
                        V = V + E[0] + E[1] + E[2] + E[3] + E[4] + E[5] + E[6] + E[7] + E[8] + E[9] + E[10] + E[11] + E[12] + E[13] + E[14] + E[15] + E[16] + E[17] + E[18] + E[19];
                    }

                    V = V + ExtendName.Ashx;
                }


                foreach (string D in DefaultPage)
                {
                    if (FullName.ToLower() == D.ToLower())
                    {
                        return string.Empty;
                    }
                }
                return V.ToLower();
            }
            catch
            {
                return string.Empty;
            }
        }
        else
        {
            foreach (string D in DefaultPage)
            {
                if (FullName.ToLower() == D.ToLower())
                {
                    return string.Empty;
                }
            }
            return FullName.ToLower();
        }
    }

    //--
    private string _Check(string input)
    {
        return input.Trim();
    }
}
