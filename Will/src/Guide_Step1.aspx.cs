/*
 * Drives the first step of a site setup wizard: it collects the administrator account and the site
 * settings, then saves them locally and registers them with a remote RWS service. Page_Load runs a
 * chain of checks and stops with a message at the first failure: database ALTER support, unpacking
 * of a pending update archive, internet reachability and a daily time window. On a first GET it
 * fills the form when the site already has a title, which makes the request an edit. Button1_Click
 * validates the input, stores the logo, then either inserts and registers a new site and logs the
 * admin in, or updates the existing one. Part1 and Part2 write the HTML around the form, and every
 * step writes the shared company state back through Will.InitCompany.SetCompany.
 */
using System;
using System.Data;
using System.Configuration;
using System.Net;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Threading;
using WILL_RWS;

/// <summary>
/// Setup-wizard page; isUpdate is recomputed by Page_Load on each request and then read by
/// Button1_Click and Part2 later in that same request.
/// </summary>
public class Admin_Guide_Step1 : InitPage
{
    protected HtmlInputText passport;
    protected HtmlInputText email;
    protected HtmlInputPassword pwd;
    protected HtmlInputPassword pwdag;
    protected HtmlInputText pagetitle;
    protected HtmlInputCheckBox Checkbox1;
    protected HtmlInputText pagedescription;
    protected HtmlInputText pagekeywords;
    protected HtmlInputText footinformation;
    protected HtmlInputFile companylogo;
    protected Label CompanyLogo2;
    protected HtmlInputText totalspacesize;
    protected HtmlInputText imagecutsize;
    protected HtmlInputText imagecutwidth;
    protected HtmlInputText passtxt;
    protected HtmlSelect lanorder;
    protected HtmlInputCheckBox AgreeRule;
    protected Button Button0;
    protected Button Button1;
    protected Button ButtonD;
    protected HtmlForm form1;

    // 获取类型
    protected DefaultProfile Profile
    {
        // Casts the request profile to DefaultProfile; if the runtime profile is another type the
        // cast throws InvalidCastException.
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }

    // 获取类型
    protected global_asax ApplicationInstance
    {
        // Casts the running application instance to global_asax, so callers get the typed
        // application object instead of the base HttpApplication.
        get
        {
            return (global_asax)this.Context.ApplicationInstance;
        }
    }

    # region 自定义变量

    /// <summary>
    /// Filled from _GetCookieID in Page_Load and used there to look up the current user.
    /// </summary>
    private string CookieId; // 对应于本地的ID，用于对应识别
    /// <summary>
    /// True when the stored company row already has a non-empty page title, i.e. the form edits an
    /// existing site instead of creating one; set only in Page_Load, never persisted across
    /// requests.
    /// </summary>
    private bool isUpdate; // 是不是修改
    /// <summary>
    /// Username at index 0 and password at index 1, copied into the WillHeader of every RWS call on
    /// this page.
    /// </summary>
    private string[] WSuserPass = {"YOUR_WS_USERNAME","YOUR_WS_PASSWORD"};
    # endregion
    
    # region 自定义函数

    // 绘图函数
    public void Part1()
    {
        // Builds the page head, the stylesheet and script includes and the opening layout divs,
        // then writes them in one Response.Write.
        StringBuilder sbPart1 = new StringBuilder();
        sbPart1.Append(_GetPageInit("网站初始化"));
        sbPart1.Append(_GetCssStyleCall("CssAdmin"));
        sbPart1.Append(_GetCssStyleCall("XMLTree3"));
        sbPart1.Append(_GetJsScriptCall("DatePicker_V2_0"));
        sbPart1.Append(_GetJsScriptCall("XMLTree3"));
        sbPart1.Append("</head><body>");
        sbPart1.Append(_GetPageHead(this._GetPageRelativePath(), false));
        sbPart1.Append("<div id=\"divpage\">");
        sbPart1.Append("<div id=\"divpage4\">");
        sbPart1.Append("</div>");
        sbPart1.Append("</div>");
        sbPart1.Append("</div>");
        // Once the site is configured (PageTitle set) and someone is logged in, only the
        // configured admin may stay; any other user is sent to index.aspx before the HTML is
        // written.
        Will.User.UserStruct us = this._User._GetUser(_Init.SysDomain, this._GetCookieID());
        Will.InitCompany.CompanyStruct companyinfo = Will.InitCompany.Company;
        if (companyinfo.PageTitle != null && us.Name != null)
        {
            // Passports are compared case-insensitively, e.g. "Admin" matches "admin".
            if (companyinfo.AdminUser.ToLower() != us.Passport.ToLower())
            {
                Response.Redirect("index.aspx");
            }
        }
        Response.Write(sbPart1.ToString());
    }

    public void Part2()
    {
        // Closes the layout opened in Part1 and appends the page footer.
        StringBuilder sbPart2 = new StringBuilder();
        sbPart2.Append("</div>");
        sbPart2.Append(_GetPageFoot(string.Empty));
        sbPart2.Append("</div>");
        sbPart2.Append("</div>");
        
        
        sbPart2.Append("</body></html>");
        Response.Write(sbPart2.ToString());
        // Reads isUpdate, so it reflects the data only after Page_Load has run in the same
        // request; in edit mode it also emits a script setting passincookie=1.
        if (isUpdate)
        {
            Response.Write(_GetJsScript("passincookie=1;"));
        }
    }

    protected void Button0_Click(object sender, EventArgs e)
    {
        // Step "1-3" means setup is finished, so the button acts as a return link to the stored
        // referrer, or index.aspx if none; otherwise it moves on to Guide_Step2.aspx.
        if (Will.InitCompany.Company.Step == "1-3")
        {
            // The URL is read before Session.Clear, because clearing also removes _UrlReffer.
            string url = Session["_UrlReffer"] != null?Session["_UrlReffer"].ToString():_Init._GetFileRelativeUrl("index.aspx");
            Session.Clear();
            Response.Redirect(url);
        }
        else
        {
            Response.Redirect(_Init._GetFileRelativeUrl("Guide_Step2.aspx"));
        }
    }

    //输出提示信息
    private string _Close(string sender, bool issp, string tagstr)
    {
        // Builds the startup script that shows a message box; the close link is left out for the
        // pagetitle, pwd and email senders and added for any other sender, such as totalspacesize.
        string closebut = string.Empty;
        if (sender != "pagetitle" && sender != "pwd" && sender != "email")
        {
            closebut = "<a href=\"javascript:;\" class=\"mes1c\" title=\"点击关闭\" onclick=\"closeall();\">关闭</a>";
        }
        // Message text and close link are put inside single-quoted JavaScript arguments, so a
        // message containing a single quote would end the string early.
        return _GetJsScript("window.onload=showallhide("+_GetMesIcon(issp)+",'"+tagstr+"','"+closebut+"');");
    }
    # endregion

    // 对应Step1
    public void Page_Load(object sender, EventArgs e)
    {
        // Order matters below: the upload folder and step update come first, then the environment
        // checks, each of which returns early with a message, and only then the form filling.
        this.CookieId = this._GetCookieID();
        
        Will.InitCompany.CompanyStruct company = Will.InitCompany.Company;
        
        // 如果没有文件夹，则创建
        try
        {
            // Creating the Upload folder and notifying the remote service share one try, so a
            // folder error also skips the remote step update; all errors here are swallowed.
            if (!Directory.Exists(_Init._GetFileLocalPath("Upload")))
            {
                Directory.CreateDirectory(_Init._GetFileLocalPath("Upload"));
            }
            // For a site at step "1-1" the remote registry is told to move to step 2 before the
            // local step changes.
            if (company.Step == "1-1")
            {
                // 告诉主系统更新步骤
                RWS r = new RWS();
                r.Url = Will.Info.SysInfo.RegSerSysInfo;
                WillHeader wh = new WillHeader();
                wh.Username = WSuserPass[0];
                wh.Password = WSuserPass[1];
                r.WillHeaderValue = wh;
                r.New310SetStep(2);
            }
        }
        catch{}
        
        // 更新状态
        if (company.Step == "1-1")
        {
            _UpdateCompanyStep("1-2");
            company.Step = "1-2";
            Will.InitCompany.SetCompany(company);
        }
        
        // 反馈
        DataSet dscompany = _GetCompany();
        // Edit mode needs a first table with a first row whose pagetitle is not empty; an empty
        // result leaves isUpdate false.
        if (dscompany.Tables.Count > 0 && dscompany.Tables[0].Rows.Count > 0 && !_Init._IsEmpty(dscompany.Tables[0].Rows[0]["pagetitle"].ToString()))
        {
            isUpdate = true;
        }
        
        // 判断是否支持ExecuteNonQuery；执行 ALTER 语句
        bool b1 = this._Con._ExecuteNonQuery(Will.DBSource.Current, "[_ALTER_IS_FIT_SQL]");
        bool b2 = b1 && this._Con._ExecuteNonQuery(Will.DBSource.Current, "[_ALTER_IS_FIT_SQL_2]");
        if (!b1 || !b2)
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-11"));
            return;
        }
        //-----判断数据库是否压缩文件存在，1、则解压  2、删除解压后的文件
        string zipfilepath1 = "Data/~temp/data-update/update.zip"; // 压缩文件存放路径 中间不能有空格
        string zipfilepath2 = "Data/~temp/data-update/data.mdb"; // 目标路径
        // If an update archive is present it is unpacked with overwrite on, then any extracted
        // data.mdb is deleted; the archive itself is deleted only when unpacking succeeded.
        if (File.Exists(_Init._GetFileLocalPath(zipfilepath1)))
        {
            Will.InitZip IZip = new Will.InitZip();
            IZip.OverWrite = true;
            bool unzip0 = IZip._UnZip(zipfilepath1, string.Empty, string.Empty, true);
            // Waits 20 ms after unpacking before the file checks.
            Thread.Sleep(20);
            if (File.Exists(_Init._GetFileLocalPath(zipfilepath2)))
            {
                // This delete runs before the unzip result is checked, so data.mdb is removed even
                // when the -12 message follows.
                File.Delete(_Init._GetFileLocalPath(zipfilepath2));
            }
            if (!unzip0)
            {
                this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-12"));
                return;
            }
            if (File.Exists(_Init._GetFileLocalPath(zipfilepath1)))
            {
                File.Delete(_Init._GetFileLocalPath(zipfilepath1));
            }
        }
        // 判断加载文件
        string strTestPath = "http://www.cmsupdate.example/webfile/files/all.txt";
        string strPath = string.Empty;
        // Downloads a fixed remote file as a connectivity test; strPath stays empty on any
        // exception, which shows the no-internet message and stops the load.
        try
        {
            WebClient wc = new WebClient();
            wc.DownloadData(strTestPath);
            strPath = strTestPath;
        }
        catch {}
        if (_Init._IsEmpty(strPath))
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "您的电脑没有连上互联网,无法使用我们的提供的服务，请检查您的网络连接。<br>"));
            return;
        }
        // Registration is refused within 30 minutes either side of 08:16:26 today unless
        // company.NeedUpdateTest is set; e.g. at 08:40:00 the gap is about 23.6 minutes, so -31 is
        // shown, while at 09:00:00 the gap is about 43.6 minutes and the load continues.
        DateTime vTimeBegin = System.DateTime.Now;
        string vTimeVersion = vTimeBegin.ToString("yyyy-MM-dd") + " 08:16:26";
        double mits = Math.Abs(((DateTime)(System.DateTime.Now)-DateTime.Parse(vTimeVersion)).TotalMinutes);
        if (mits <= 30 && !company.NeedUpdateTest)
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "注册失败-31"));
            return;
        }
        //----判断1-1
        if (company.Step != "0" && company.Step != null)
        {
            //更改步骤
            if (company.Step == "1-3")
            {
                Button0.Text = "返回首页";
                Button0.Enabled = true;
            }
            else
            {
                Button0.Enabled = false;
            }
        }
        if (!IsPostBack)
        {
            // A direct visit has no referrer, so Request.UrlReferrer is null; the resulting
            // exception is ignored and _UrlReffer is left unset.
            try
            {
                Session["_UrlReffer"] = Request.UrlReferrer.AbsolutePath.ToString();
            }
            catch { }

            // 写入修改内容
            if (isUpdate)
            {
                // Edit mode: the current user is checked against the stored admin before the form
                // is filled.
                Will.User.UserStruct us = this._User._GetUser(_Init.SysDomain, this.CookieId);
                // Its return value is not used here; only its effect through ref us can matter.
                this._IsAllow(ref us, us.Team, us.Role, Will.InitPower.PowerType.System.ToString(), Will.OperationType.Read);
                // Response.Redirect(string) ends the request, so the passport comparison below
                // never runs with a null passport.
                if (us.Passport == null)
                {
                    // 免登陆用户进入
                    Response.Redirect("login/index.aspx");
                }
                // A non-admin user may stay only while no admin is stored; with an admin stored
                // they are sent to index.aspx once setup is finished (step "1-3"), otherwise to
                // message.aspx.
                if (us.Passport.ToLower() != dscompany.Tables[0].Rows[0]["adminuser"].ToString().ToLower())
                {
                    // 超级管理员未设置
                    if (_Init._IsEmpty(dscompany.Tables[0].Rows[0]["adminuser"].ToString().ToLower()))
                    {
                        // When the tpl/default folder under the configured _SysDevFold is missing,
                        // it is created and removed again 50 ms later; an existing folder is left
                        // as is.
                        string loc = System.Configuration.ConfigurationManager.AppSettings["_SysDevFold"] + @"/tpl/default";
                        if (!Directory.Exists(_Init._GetFileLocalPath(loc)))
                        {
                            Directory.CreateDirectory(_Init._GetFileLocalPath(loc));
                            Thread.Sleep(50);
                            Directory.Delete(_Init._GetFileLocalPath(loc));
                        }
                        // 判断权限
                        bool isPower = this._IsAllow(ref us, us.Team, us.Role, Will.InitPower.PowerType.System.ToString(), Will.OperationType.Read);
                        if (!isPower)
                        {
                            Response.Redirect(_Init.SysRelativePath + "message.aspx");
                        }
                    }
                    else
                    {
                        if (company.Step == "1-3")
                        {
                            Response.Redirect("index.aspx");
                        }
                        else
                        {
                            Response.Redirect(_Init.SysRelativePath + "message.aspx");
                        }
                    }
                }
                passport.Value = us.Passport;
                email.Value = us.Email;
                
                // Text settings are HTML-decoded for display; the numeric fields, logo, language
                // order and passtxt are shown as stored.
                pagetitle.Value = Server.HtmlDecode(dscompany.Tables[0].Rows[0]["pagetitle"].ToString());
                pagedescription.Value = Server.HtmlDecode(dscompany.Tables[0].Rows[0]["pagedescription"].ToString());
                pagekeywords.Value = Server.HtmlDecode(dscompany.Tables[0].Rows[0]["pagekeywords"].ToString());
                footinformation.Value = Server.HtmlDecode(dscompany.Tables[0].Rows[0]["footinformation"].ToString());
                totalspacesize.Value = dscompany.Tables[0].Rows[0]["totalspacesize"].ToString();
                imagecutsize.Value = dscompany.Tables[0].Rows[0]["imagecutsize"].ToString();
                imagecutwidth.Value = dscompany.Tables[0].Rows[0]["imagecutwidth"].ToString();
                CompanyLogo2.Text = dscompany.Tables[0].Rows[0]["logo"].ToString();
                lanorder.Value = dscompany.Tables[0].Rows[0]["lanorder"].ToString();
                passtxt.Value = dscompany.Tables[0].Rows[0]["passtxt"].ToString();
                
                // 不允许修改用户名，电子邮件，密码，密码确认，是否同意相关条款
                passport.Disabled = true;
                email.Disabled = true;
                pwd.Disabled = true;
                pwdag.Disabled = true;
                AgreeRule.Disabled = true;
                lanorder.Disabled = true;
            }
        }
        // 按钮事件
        Button0.Attributes.Add("onclick", "hidepop();");
        Button1.Attributes.Add("onclick", "hidepop();");
    }

    // 添加站点信息及代码
    protected void Button1_Click(object sender, EventArgs e)
    {
        // 第五次检查用户
        Will.User.UserStruct us = this._User._GetUser(_Init.SysDomain, this._GetCookieID());
        Will.InitCompany.CompanyStruct company = Will.InitCompany.Company;
        if (company.PageTitle != null)
        {
            if (us.Name == null || us.Passport == null || company.AdminUser.ToLower() != us.Passport.ToLower())
            {
                return;
            }
        }
        
        // 参数获取
        string _passport = passport.Value.Trim();
        string _password = pwd.Value.Trim();
        string _passwordag = pwdag.Value.Trim();
        string _email = email.Value.Trim();
        string _pagetitle = pagetitle.Value.Trim();
        string _pagedescription = pagedescription.Value.Trim();
        string _pagekeywords = pagekeywords.Value.Trim();
        string _footinformation = footinformation.Value.Trim();
        string _companylogo = string.Empty;
        try
        {
            // The logo path is a fixed folder and name plus the uploaded file's extension; if
            // PostedFile is null the exception leaves the path empty.
            _companylogo = "upload/logo/thumbs/logo" + _Init._GetFileLastName(companylogo.PostedFile.FileName.Trim());
        }
        catch
        {
            _companylogo = string.Empty;
        }
        string _totalspacesize = totalspacesize.Value.Trim();
        string _imagecutsize = imagecutsize.Value.Trim();
        string _imagecutwidth = imagecutwidth.Value.Trim();
        string _companylogo2 = CompanyLogo2.Text.Trim();
        string _lanorder = lanorder.Value.Trim();
        string serfron = _GetDomainAndPort();
        string _passtxt = passtxt.Value.Trim();
        
        // 判断
        bool ishasemail = false;
        if (!isUpdate)
        {
            ishasemail = _SelectHasEmail(_email);
        }
        // The checks run in a fixed order and the first failure shows its numbered message and
        // stops; e.g. passport "a" fails -13 and "9abc" fails -14, because the first character may
        // be neither a digit nor an underscore.
        if (_passport.Length < 2 || _passport.Length > 20)
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-13"));
            return;
        }
        if (!_Init._IsNumChar(_passport) || _passport.Substring(0, 1) == "_" || _Init._IsDigit(_passport.Substring(0, 1)))
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-14"));
            return;
        }
        // The password rules (match, length 6 to 20, allowed characters, no leading underscore)
        // apply only to a new site.
        if (_password != _passwordag && !isUpdate)
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-15"));
            return;
        }
        if (_password.Length < 6 || _password.Length > 20)
        {
            if (!isUpdate)
            {
                this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-16"));
                return;
            }
        }
        if (!_Init._IsNumChar(_password) || _password.Substring(0, 1) == "_")
        {
            if (!isUpdate)
            {
                this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-17"));
                return;
            }
        }
        if (!_Init._IsEmail(_email))
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("email", false, "权限不足-18"));
            return;
        }
        if (ishasemail)
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("email", false, "权限不足-19"));
            return;
        }
        if (_Init._IsEmpty(_pagetitle))
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("pagetitle", false, "权限不足-20"));
            return;
        }
        if (_Init._IsEmpty(_totalspacesize))
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("totalspacesize", false, "权限不足-21"));
            return;
        }
        if (_Init._IsEmpty(_imagecutsize))
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("imagecutsize", false, "权限不足-22"));
            return;
        }
        if (_Init._IsEmpty(_imagecutwidth))
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("imagecutsize", false, "权限不足-23"));
            return;
        }
        // Each size field must be digits and not the literal "0"; these checks are what make the
        // int.Parse calls in edit mode expect digits.
        if (!_Init._IsDigit(_totalspacesize) || _totalspacesize == "0")
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("totalspacesize", false, "权限不足-24"));
            return;
        }
        if (!_Init._IsDigit(_imagecutsize) || _imagecutsize == "0")
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("imagecutsize", false, "权限不足-25"));
            return;
        }
        if (!_Init._IsDigit(_imagecutwidth) || _imagecutwidth == "0")
        {
            this.RegisterStartupScript(this.GetType().ToString(), _Close("imagecutsize", false, "权限不足-26"));
            return;
        }

        //1.首先更新公司信息
        company.AdminUser = _passport;
        Will.InitCompany.SetCompany(company);
        //2.处理公司Logo
        if (!this.companylogo.Disabled)
        {
            bool UpFileLogo = false;
            if (this.companylogo.PostedFile.FileName.Trim() != string.Empty)
            {
                UpFileLogo = true;
            }
            //处理
            if (UpFileLogo)
            {
                // For "upload/logo/thumbs/logo.png" the folder is "upload/logo/thumbs"; the path
                // always has a slash here because it starts with that fixed prefix.
                string loc = _companylogo.Substring(0, _companylogo.LastIndexOf('/'));
                string fpath = _Init._GetFileLocalPath(_companylogo);
                //文件存储
                try
                {
                    // 创建文件夹
                    if (!Directory.Exists(_Init._GetFileLocalPath(loc)))
                    {
                        Directory.CreateDirectory(_Init._GetFileLocalPath(loc));
                    }
                    // 图片类型检查
                    bool isPass1 = this._IsTheType(fpath, System.Configuration.ConfigurationManager.AppSettings["_SysPicType"].ToString());
                    if (!isPass1)
                    {
                        this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-27"));
                        return;
                    }
                    // 大小 扩展名检验
                    string extname = _Init._GetFileLastName(fpath);
                    bool isPass2 = this._IsTheType(fpath, System.Configuration.ConfigurationManager.AppSettings["_SysMinPicType"].ToString());
                    if(extname == string.Empty || isPass2 == false)
                    {
                        this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-28"+System.Configuration.ConfigurationManager.AppSettings["_SysMinPicType"].ToString()));
                        return;
                    }
                    // The product is divided as integers, so the size is truncated to hundredths
                    // of a MB; e.g. 3,000,000 bytes gives 300,000,000 / 1,048,576 = 286, then 2.86
                    // MB, which passes, while 6,000,000 bytes gives 5.72 and fails -29.
                    double fsizeMB = Math.Ceiling((double)(companylogo.PostedFile.ContentLength * 100 / (1024*1024))) /100;
                    if (fsizeMB > 5)
                    {
                        this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-29"));
                        return;
                    }
                    // Any existing logo at the same path is deleted before the new upload is
                    // saved.
                    if (File.Exists(fpath))
                    {
                        File.Delete(fpath);
                    }
                    // 先保存
                    companylogo.PostedFile.SaveAs(fpath);
                    // 修改存储
                    company.Logo = _companylogo;
                }
                catch
                {
                    // Any exception while storing the logo shows -30 and stops before the database
                    // update.
                    this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-30"));
                    return;
                }
            }
            else
            {
                _companylogo = _companylogo2;
            }

            //Cookie default timeout 20 mins
            company.CookieTimeOut = 20;
            //更新InitCompany变量
            Will.InitCompany.SetCompany(company);
        }
        // A new site is inserted, registered remotely with isnew false, then the admin is logged
        // in; an edited site is updated and registered with isnew true only when not local.
        if (!isUpdate)
        {
            //3.数据库更新
            bool b1 = _InsertStep1(_passport, _password, _email, _pagetitle, _lanorder, _pagedescription, _pagekeywords, _footinformation, _companylogo, _totalspacesize, _imagecutsize, _imagecutwidth, _passtxt);
            if (b1)
            {
                //4.远程注册，记录服务器注册信息
                try
                {
                    // 创建远程注册
                    RWS r = new RWS();
                    r.Url = Will.Info.SysInfo.RegSerSysInfo;
                    WillHeader wh = new WillHeader();
                    wh.Username = WSuserPass[0];
                    wh.Password = WSuserPass[1];
                    r.WillHeaderValue = wh;
                    bool isnew = false;
                    //远程注册
                    string[] reginfo = r.New310SetInfo2(serfron, this._GetIp(),_pagetitle, _passport, _email, Will.Info.SysInfo.FullEnName, _pagedescription, _pagekeywords, _footinformation, isnew);
                    //判断返回值
                    if (reginfo[0] == "1-1")
                    {
                        //5.数据库更新
                        _UpdateCompanyStep("1-2");
                        company.Step = "1-2";
                        Will.InitCompany.SetCompany(company);
                        //6.更新服务器时间
                        if(!this._IsLocal())
                        {
                            _UpdateCompanyStep2("1-1");
                            company.Step2 = "1-1";
                        }
                        //8.判断服务器返回的时间,更新数据库及company
                        if (!_Init._IsEmpty(reginfo[1]))
                        {
                            if (!_Init._IsEmpty(reginfo[3]))
                            {
                                _UpdateCompanyTime(reginfo[1], reginfo[2], reginfo[3].ToLower());
                                company.BeginTime = _Init._TurnTimeFull(reginfo[1]).Replace("/","-");
                                company.SevNum = reginfo[2];
                                company.Domain = reginfo[3].ToLower();
                            }
                            else
                            {
                                _UpdateCompanyTime(reginfo[1], reginfo[2]);
                                company.BeginTime = _Init._TurnTimeFull(reginfo[1]).Replace("/", "-");
                                company.SevNum = reginfo[2];
                            }
                        }
                        Will.InitCompany.SetCompany(company);
                    }
                    else
                    {
                        this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-31"));
                        return;
                    }
                }
                catch
                {
                    // After a failed remote call, connectivity is probed again: if the file
                    // downloads, the service itself failed (-32); otherwise the no-internet
                    // message is shown.
                    try
                    {
                        WebClient wc = new WebClient();
                        wc.DownloadData("http://www.cmsupdate.example/webfile/files/all.txt");
                        this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-32"));
                        return;
                    }
                    catch
                    {
                        this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "您的电脑没有连上互联网,无法使用我们的提供的服务，请检查您的网络连接。<br>"));
                        return;
                    }
                }
                //7.账户密码加密
                string[] aa = _SetLandCookie(_passport);
                string b = aa[0];
                string sid = aa[1];
                // 插入用户登陆部分, 并记录登陆信息 
                _SeverLogin(ref us, b, _passport, "1", "deny", string.Empty, "content/manage/admin/index.aspx", _email, string.Empty, string.Empty, System.DateTime.Now, System.DateTime.Now, true, false, sid);
                // cookie更新
                _UpdateMemberLoginTime(_passport, sid);
                // 更新power的静态实例，以确保可以操作
                Will.Power mypower = new Will.Power();
                DataSet ds = _GetAllTeams();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    mypower._AddPower(dr["team"].ToString(), dr["role"].ToString(), dr["powerinfo"].ToString(), false);
                }
                mypower.IsInit2 = true; // 只有第二次安装时才执行这步，将站点权限刷新
                
                Response.Redirect("index.aspx");
                
            }
            else
            {
                this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-33"));
                return;
            }
        }
        else
        {
            //4.数据库更新
            bool b1 = _UpdateStep1(_pagetitle,_pagedescription, _pagekeywords, _footinformation, _companylogo, _totalspacesize, _imagecutsize, _imagecutwidth,_passtxt);
            //更新Init
            company.PageTitle = _pagetitle;
            company.PageDescription = _pagedescription;
            company.PageKeywords = _pagekeywords;
            company.FootInformation = _footinformation;
            company.Logo = _companylogo;
            // Uses int.Parse, which throws on values outside the int range.
            company.TotalSpaceSize =int.Parse(_totalspacesize);
            company.ImageCutSize = int.Parse(_imagecutsize);
            company.ImageCutWidth = int.Parse(_imagecutwidth);
            Will.InitCompany.SetCompany(company);
            if (b1)
            {
                //5.远程注册
                try
                {
                    // 创建远程注册
                    RWS r = new RWS();
                    r.Url = Will.Info.SysInfo.RegSerSysInfo;
                    WillHeader wh = new WillHeader();
                    wh.Username = WSuserPass[0];
                    wh.Password = WSuserPass[1];
                    r.WillHeaderValue = wh;
                    // On a local server the remote call is skipped and the page goes straight to
                    // index.aspx once the update succeeded.
                    if (!this._IsLocal())
                    {
                        bool isnew = true;
                        //远程注册
                        string[] reginfo = r.New310SetInfo2(serfron,this._GetIp(), _pagetitle, _passport, _email, Will.Info.SysInfo.FullEnName, _pagedescription, _pagekeywords, _footinformation, isnew);
                        //判断返回值
                        if (
                            reginfo[0] == "1-1")
                        {
                            //更新服务器时间
                            //8.判断服务器返回的时间,更新数据库及company
                            if (!_Init._IsEmpty(reginfo[1]))
                            {
                                if (!_Init._IsEmpty(reginfo[3]))
                                {
                                    _UpdateCompanyTime(reginfo[1], reginfo[2], reginfo[3].ToLower());
                                    company.BeginTime = _Init._TurnTimeFull(reginfo[1]).Replace("/", "-");
                                    company.SevNum = reginfo[2];
                                    company.Domain = reginfo[3].ToLower();
                                }
                                else
                                {
                                    _UpdateCompanyTime(reginfo[1], reginfo[2]);
                                    company.BeginTime = _Init._TurnTimeFull(reginfo[1]).Replace("/", "-");
                                    company.SevNum = reginfo[2];
                                }
                            }
                            Will.InitCompany.SetCompany(company);
                        }
                        else
                        {
                            this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-34"));
                            return;
                        }
                    }
                }
                catch
                {
                    // Any remote error in edit mode shows -35, without the connectivity probe used
                    // for new sites.
                    this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-35"));
                    return;
                }
                Response.Redirect("index.aspx"); 
            }
            else
            {
                this.RegisterStartupScript(this.GetType().ToString(), _Close("pwd", false, "权限不足-33"));
                return;
            }
        }
    }
}
