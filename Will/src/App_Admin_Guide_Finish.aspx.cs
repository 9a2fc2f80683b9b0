/*
 * Runs the last guide step, where the administrator enters organisation details and an
 * authorization code. Page_Load moves the stored company step forward, fills the form from the
 * organisation row and decides whether the name and city fields are locked. Part1 and Part2 wrap
 * the page in its header and footer, and HowToGet and NowDomain write status cells. Button1_Click
 * checks and saves the form, registers the code with the remote registration service, works out
 * the version label and sets the step to "141" before going to index.aspx, while Button0_Click
 * only moves the step on and returns to a checked referring URL. Every step change goes both to
 * the database through _UpdateCompanyStep and to the shared InitCompany.Company structure through
 * InitCompany.SetCompany.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data.OleDb;
using System.Net;

using Will;

public partial class Admin_Guide_Finish : InitPage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Header credentials sent with each call to the registration web service: element 0 is the
    /// user name and element 1 the password.
    /// </summary>
    private string[] ReSer = { "YOUR_SERVICE_USER", "YOUR_SERVICE_PASSWORD" };

    public void HowToGet()
    {
        InitCompany.CompanyStruct CompanyStruct = InitCompany.Company;
        // A stored SoftNum turns the hint into plain text. With none, a help link to
        // Info.SysInfo.Link is written instead.
        if (!_Init._IsEmpty(CompanyStruct.SoftNum))
        {
            Response.Write("<td style=\"font-size:12px; color:#767676;\" align=\"left\">填写与Corvex授权书列明的授权码一致</td>");
        }
        else
        {
            Response.Write("<td style=\"font-size:12px; color:#767676;\" align=\"left\"><A HREF=\"" + Info.SysInfo.Link + "\" TARGET=\"_blank\" style=\"color:#0267B0;\">如何获取授权码?</A></td>");
        }
    }

    /// <summary>
    /// Writes a small status iframe from the registration site and, for remote installs that are
    /// not yet confirmed, the trial countdown cells. On a local install the iframe points at
    /// reg.aspx only when both RegisterCode and SoftNum are set, and otherwise at demo.aspx.
    /// </summary>
    public void NowDomain()
    {
        InitCompany.CompanyStruct CompanyStruct = InitCompany.Company;
        string rights = _IsRegRight();
        if (_IsLocal())
        {
            if (!_Init._IsEmpty(CompanyStruct.RegisterCode) && !_Init._IsEmpty(CompanyStruct.SoftNum))
            {
                Response.Write("<span style=\"float:right; display:block;\"><iframe width=\"50\" height=\"25\" scrolling=\"no\" frameborder=\"0\" src=\"https://www.corvex.example/reg/reg.aspx?u=" + _GetDomainAndPort() + "\"></iframe></span>");
            } else {
                Response.Write("<span style=\"float:right; display:block;\"><iframe width=\"50\" height=\"25\" scrolling=\"no\" frameborder=\"0\" src=\"https://www.corvex.example/reg/demo.aspx?u=" + _GetDomainAndPort() + "\"></iframe></span>");
            }
        }
        else
        {
            // An empty result from _IsRegRight together with a stored RegisterCode is the one
            // remote case that shows only the iframe. Every other remote case falls through to the
            // countdown row.
            if (_Init._IsEmpty(rights) && !_Init._IsEmpty(CompanyStruct.RegisterCode))
            {
                Response.Write("<span style=\"float:right; display:block;\"><iframe width=\"50\" height=\"25\" scrolling=\"no\" frameborder=\"0\" src=\"https://www.corvex.example/reg/reg.aspx?u=" + _GetDomainAndPort() + "\"></iframe></span>");
            }
            else
            {
                if(!_Init._IsEmpty(CompanyStruct.RegTxt))
                {
                    Response.Write(CompanyStruct.RegTxt);
                }
                bool LimitedTime = false;
                double RestDays = 0;
                try
                {
                    // The trial lasts 31 days from BeginTime. For example, a BeginTime 10.4 days
                    // ago gives RestDays 20.6, while 40 days ago sets LimitedTime and leaves
                    // RestDays at 0.
                    TimeSpan Restime = DateTime.Now - DateTime.Parse(CompanyStruct.BeginTime);
                    if (Restime.TotalDays > 31)
                    {
                        LimitedTime = true;
                    }
                    else
                    {
                        RestDays = 31 - Restime.TotalDays;
                    }

                }
                catch
                {
                    // A missing or unparseable BeginTime makes DateTime.Parse throw, and that case
                    // is treated as an expired trial.
                    LimitedTime = true;
                }
                string LeaveDaysTxt = string.Empty;
                if (_Init._IsEmpty(CompanyStruct.RegisterCode))
                {
                    // The cast truncates, so 20.6 remaining days shows as 20. The countdown text
                    // appears only when no RegisterCode is stored; otherwise the cell stays empty.
                    LeaveDaysTxt = "在线试用，剩余有效天数：" + (int)RestDays + " 天。";
                    if (LimitedTime)
                    {
                        LeaveDaysTxt = "试用已到期，请注册使用。";
                        // An expired trial disables these two server buttons, so they can no
                        // longer post back.
                        Button0.Enabled = false;
                        Button6.Enabled = false;
                    }
                }

                // This iframe is written whether or not the trial has expired, followed by the
                // message cell and three empty cells that pad the row.
                Response.Write("<span style=\"float:right; display:block;\"><iframe width=\"50\" height=\"25\" scrolling=\"no\" frameborder=\"0\" src=\"https://www.corvex.example/reg/reg.aspx?u=" + _GetDomainAndPort() + "\"></iframe></span>");
                Response.Write("<td style=\"font-size:12px; color:#767676;\" align=\"left\" width=\"*\">");
                Response.Write(LeaveDaysTxt);
                Response.Write("</td>");

                Response.Write("<td style=\"font-size:12px; color:#767676;\">");
                Response.Write("</td>");

                Response.Write("<td style=\"font-size:12px; color:#767676;\">");
                Response.Write("</td>");
                Response.Write("<td style=\"font-size:12px; color:#767676;\"></td>");
            }
        }
    }

    /// <summary>
    /// Set in Page_Load on every request, postbacks included, when the stored organisation already
    /// has a name. Button1_Click relies on it because ASP.NET runs Page_Load before control event
    /// handlers, and a plain field is not kept between requests.
    /// </summary>
    private bool _Finish = false;

    public void Page_Load(object sender, EventArgs e)
    {
        InitCompany.CompanyStruct CompanyStruct = InitCompany.Company;
        try
        {
            // At step "121" the service is told step 4. Any failure is swallowed so the page still
            // loads.
            if (CompanyStruct.Step == "121")
            {
                WILL_RWS.RWS _ReSer = new WILL_RWS.RWS();
                _ReSer.Url = Info.SysInfo.RegSerSysInfo;
                WILL_RWS.WillHeader _WillHeader = new WILL_RWS.WillHeader();
                _WillHeader.Username = this.ReSer[0];
                _WillHeader.Password = this.ReSer[1];
                _ReSer.WillHeaderValue = _WillHeader;
                _ReSer.New310SetStep(4);
            }
        }
        catch
        {
        }

        // Any step other than "98" or "141" is reset to "98"; for example, "121" becomes "98". A
        // company already at "141" keeps that value, so revisiting this page after finishing does
        // not move it back.
        if (CompanyStruct.Step != "98" && CompanyStruct.Step != "141")
        {
            this._UpdateCompanyStep("98");
            CompanyStruct.Step = "98";
            InitCompany.SetCompany(CompanyStruct);
        }

        // Row 0 of the first table is read without a check, so this page expects the organisation
        // row to exist.
        DataSet ds = this._GetCompany(); //获得机构信息
        if (!this._Init._IsEmpty(ds.Tables[0].Rows[0]["CompanyName"].ToString()))
        {
            this._Finish = true;
        }
        if (!this.Page.IsPostBack)
        {
            try
            {
                // Saves the referring path for Button0_Click. With no referrer, UrlReferrer is
                // null, the exception is ignored and any earlier session value is left in place.
                Session["RefUrl"] = Request.UrlReferrer.AbsolutePath.ToString();
            }
            catch
            {
            }

            // The form is filled only on the first GET, so values the user posts are not
            // overwritten on postback.
            this._CompanyName.Value = ds.Tables[0].Rows[0]["CompanyName"].ToString();
            this._MasterName.Value = ds.Tables[0].Rows[0]["MasterName"].ToString();
            this._MasterTel.Value = ds.Tables[0].Rows[0]["MasterTel"].ToString();

            string rights = _IsRegRight();
            // With an empty rights result, an existing code is locked and the button is relabelled
            // for resubmission. With any rights text, an existing code is still locked and the
            // button always gets the change-confirmation label.
            if (_Init._IsEmpty(rights))
            {
                if (!_Init._IsEmpty(ds.Tables[0].Rows[0]["SoftNum"].ToString()))
                {
                    this.SoftNum.Value = ds.Tables[0].Rows[0]["SoftNum"].ToString();
                    this.SoftNum.Disabled = true;
                    this.Button1.Text = "再次提交";
                }
            }
            else
            {
                if (!_Init._IsEmpty(ds.Tables[0].Rows[0]["SoftNum"].ToString()))
                {
                    this.SoftNum.Value = ds.Tables[0].Rows[0]["SoftNum"].ToString();
                    this.SoftNum.Disabled = true;
                }
                this.Button1.Text = "确认更改";
            }

            // Once a name is stored, the name and city inputs are locked. Button1_Click then takes
            // the cities from the database rather than from the form.
            if (_Finish)
            {
                this._CompanyName.Disabled = true;
                this._City1.Disabled = true;
                this._City2.Disabled = true;
            }
        }
        // Each button's client onclick returns the result of backHome(); a false return cancels
        // the postback.
        this.Button00.Attributes.Add("onclick", "return backHome()");
        this.Button0.Attributes.Add("onclick", "return backHome()");
        this.Button1.Attributes.Add("onclick", "return backHome()");
        this.Button6.Attributes.Add("onclick", "return backHome()");
    }

    /// <summary>
    /// Writes the document head, the page header and the opening of the layout table that Part2
    /// closes. Part1 must therefore be written before Part2.
    /// </summary>
    public void Part1()
    {
        StringBuilder cCode = new StringBuilder();
        cCode.Append(_GetPageInit("Enter"));
        cCode.Append(_GetCssLink("Core/Css/iNet/Admin.css?v=709"));
        cCode.Append(_GetCssLink("Core/Css/iNet/Guide/Finsh.css?v=709"));
        cCode.Append(_GetJsScriptCall("Guide/Finish"));
        cCode.Append("</head>");
        cCode.Append("<body>");
        cCode.Append(_GetPageHead(_GetPageRelativePath(), false));
        cCode.Append("<table width=\"800\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\" class=\"Main\">");
        cCode.Append("<tr style=\"height:31px;\">");
        cCode.Append("<td style=\"color:#676767;font-size:14px;\">配置授权码 (4 of 4)</td>");
        cCode.Append("</tr>");
        cCode.Append("<tr bgcolor=\"#FFFFFF\">");
        cCode.Append("<td style=\"padding:0px 0px 0px 0px;\">");
        cCode.Append("");

        User.UserStruct LookUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
        bool hadPowerSys = _IsAllow(ref LookUser, LookUser.Team, LookUser.Role, InitPower.PowerType.System.ToString(), OperationType.Read);
        // Response.Redirect ends the response, so a user without system read permission never
        // receives the markup built above.
        if (!hadPowerSys)
        {
            Response.Redirect(_Init.SysRelativePath + "un_powered.htm");
        }

        InitCompany.CompanyStruct CompanyStruct = InitCompany.Company;
        // When a page title is configured and a user is signed in, only the passport that matches
        // AdminUser, compared case-insensitively, may stay on this page; anyone else is sent to
        // index.aspx.
        if ((CompanyStruct.PageTitle != null) && (LookUser.Name != null))
        {
            if (CompanyStruct.AdminUser.ToLower() != LookUser.Passport.ToLower())
            {
                Response.Redirect("index.aspx");
            }
        }
        cCode.Append("");
        Response.Write(cCode.ToString());
    }

    /// <summary>
    /// Closes what Part1 opened: it appends the footer and ends the table cell, row, table, body
    /// and html elements.
    /// </summary>
    public void Part2()
    {
        StringBuilder cCode = new StringBuilder();
        cCode.Append("");
        cCode.Append(_GetPageFoot(""));
        cCode.Append("</td>");
        cCode.Append("</tr>");
        cCode.Append("</table>");
        cCode.Append("</body>");
        cCode.Append("</html>");
        cCode.Append("");
        Response.Write(cCode.ToString());
    }

    /// <summary>
    /// Builds a startup script that calls PopUp.ShowGhost with the icon from _GetMesIcon for the
    /// pass or fail flag, the message text and an empty popup string.
    /// </summary>
    private string _ShowGhost(string _BackForward, bool _IsPass, string _ShowMess)
    {
        string _PopUp = string.Empty;
        return _GetJsScript("PopUp.ShowGhost('" + this._GetMesIcon(_IsPass) + "', 0, '" + _ShowMess + "', '" + _PopUp + "');");
    }

    /// <summary>
    /// Handles the submit. It checks the admin, validates the fields, saves them, registers a new
    /// code with the service when one was typed, stores the results and version label, and then
    /// moves the step to "141" and redirects.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        User.UserStruct LookUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
        InitCompany.CompanyStruct CompanyStruct = InitCompany.Company;
        // A signed-in user who is not the admin is ignored silently: no message is shown and
        // nothing is saved.
        if ((CompanyStruct.PageTitle != null) && (LookUser.Name != null))
        {
            if (CompanyStruct.AdminUser.ToLower() != LookUser.Passport.ToLower())
            {
                return;
            }
        }
        InitEncrypt _InitEncrypt = new InitEncrypt();
        string CompanyName = this._CompanyName.Value.Trim();
        string MasterName = this._MasterName.Value.Trim();
        string MasterTel = this._MasterTel.Value.Trim();
        string City1 = this._City1H.Value.Trim();
        string City2 = this._City2H.Value.Trim();
        string SoftNum = this.SoftNum.Value.Trim();
        string Domain = _GetDomainAndPort();
        bool PassOne = false;
        // A locked code field means the code is already stored. SoftNum becomes empty, which skips
        // registration and goes straight to the step update.
        if (this.SoftNum.Disabled)
        {
            SoftNum = string.Empty;
        }
        string rights = _IsRegRight();

        DataSet ds;
        // When the organisation is already named, the city inputs are disabled, so only name,
        // contact and phone are required and the cities are reloaded from the database.
        if (_Finish)
        {
            if (_Init._IsEmpty(CompanyName) || _Init._IsEmpty(MasterName) || _Init._IsEmpty(MasterTel))
            {
                Page.ClientScript.RegisterStartupScript(this.GetType(), "help", _ShowGhost("backPage()", false, "请填写完整的信息！"));
                return;
            }
            ds = _GetCompany();
            City1 = ds.Tables[0].Rows[0]["City1"].ToString();
            City2 = ds.Tables[0].Rows[0]["City2"].ToString();
        }
        else
        {
            if (_Init._IsEmpty(CompanyName) || _Init._IsEmpty(MasterName) || _Init._IsEmpty(MasterTel) || _Init._IsEmpty(City1) || _Init._IsEmpty(City2))
            {
                Page.ClientScript.RegisterStartupScript(this.GetType(), "help", _ShowGhost("backPage()", false, "请填写完整的信息！"));
                return;
            }
        }
        // A remote install cannot finish without a new code unless the code field is locked. A
        // local install may finish with none.
        if (!_IsLocal())
        {
            if (_Init._IsEmpty(SoftNum) && !this.SoftNum.Disabled)
            {
                Page.ClientScript.RegisterStartupScript(this.GetType(), "help", _ShowGhost("backPage()", false, "完成注册必须填写授权码，或更改授权点！"));
                return;
            }
        }

        // The details are saved before the code is checked, so a later rejection leaves them
        // stored.
        _UpdateFinish(CompanyName, City1, City2, MasterName, MasterTel, SoftNum);

        this._CompanyName.Disabled = true;
        this._City1.Disabled = true;
        this._City2.Disabled = true;

        // A single client serves both the registration call and the later step-5 notification.
        WILL_RWS.RWS _ReSer = new WILL_RWS.RWS();
        _ReSer.Url = Info.SysInfo.RegSerSysInfo;
        WILL_RWS.WillHeader _WillHeader = new WILL_RWS.WillHeader();
        _WillHeader.Username = this.ReSer[0];
        _WillHeader.Password = this.ReSer[1];
        _ReSer.WillHeaderValue = _WillHeader;

        if (!_Init._IsEmpty(SoftNum))
        {
            // Only a 20-character code is sent on; a 19-character code, for example, is rejected
            // before any service call.
            if (SoftNum.Length != 20)
            {
                Page.ClientScript.RegisterStartupScript(this.GetType(), "help", _ShowGhost("backPage()", false, "授权码错误！"));
                return;
            }
            string[] reg = null;
            try
            {
                // reg[0] holds a status. The five codes below each stop with their own message,
                // and any other value is taken as success. reg[1] through reg[6] then feed
                // RegisterCode, VerNum, RegTime, RanNum, AlertTxt and Domain.
                reg = _ReSer.New310SetRegist(SoftNum, Domain, CompanyName, City1, City2, MasterName, MasterTel);
                if (reg[0] == "126")
                {
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "help", _ShowGhost("backPage()", false, "获取授权码对应关系失败！"));
                    return;
                }
                if (reg[0] == "300")
                {
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "help", _ShowGhost("backPage()", false, "您的授权码已经使用过了！"));
                    return;
                }
                if (reg[0] == "121")
                {
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "help", _ShowGhost("backPage()", false, "服务器出错，请重试！！"));
                    return;
                }
                if (reg[0] == "98")
                {
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "help", _ShowGhost("backPage()", false, "上一步不正确，返回上一步"));
                    return;
                }
                if (reg[0] == "141")
                {
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "help", _ShowGhost("backPage()", false, "注册失败！注册码已存在，请与服务商联系，再重新申请注册！"));
                    return;
                }
                try
                {
                    PassOne = true;
                    if (!_IsLocal())
                    {
                        // An empty reg[2] leaves the stored registration fields untouched.
                        // Otherwise they are written to the database in upper case where shown,
                        // and reg[6], when present, replaces the stored domain in lower case.
                        if (!_Init._IsEmpty(reg[2]))
                        {
                            this._UpdateCompanyRegidit(reg[1], reg[2].ToUpper(), reg[3], reg[4].ToUpper(), reg[5]);
                            if (!_Init._IsEmpty(reg[6]))
                            {
                                this._UpdateCompanyDomain(reg[6].ToLower());
                                CompanyStruct.Domain = reg[6].ToLower();
                            }
                            CompanyStruct.VerNum = reg == null ? string.Empty : reg[2].ToUpper();
                            CompanyStruct.RegTime = _Init._TurnTimeFull(reg[3]);
                            CompanyStruct.RanNum = reg[4].ToUpper();
                            CompanyStruct.RegTxt = string.Empty;
                            CompanyStruct.AlertTxt = reg[5];
                        }
                        if (_IsLocal())
                        {
                            this._UpdateCompanyStep2("300");
                            CompanyStruct.Step2 = "300";
                        }
                        else
                        {
                            this._UpdateCompanyStep2("126");
                            CompanyStruct.Step2 = "126";
                        }
                    }
                }
                catch
                {
                    // Any exception while storing the returned values, such as an array shorter
                    // than seven elements, stops here without moving the step.
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "help", _ShowGhost("backPage()", false, "信息有误，注册无效！"));
                    return;
                }
            }
            catch
            {
                try
                {
                    // Reached when the service call throws or returns no array. A download from
                    // the registration site then separates the two messages: a successful download
                    // shows the cannot-register message, and a failed one shows the
                    // network-diagnosis message.
                    WebClient myWebClient = new WebClient();
                    myWebClient.DownloadData("https://www.corvex.example/testse.txt");
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "help", _ShowGhost("backPage()", false, "该系统不能与Corvex网站链接，无法进行注册！请与管理人员联系。"));
                    return;
                }
                catch
                {
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "help", _ShowGhost("backPage()", false, "与Corvex链接有误，请返回重试！Web服务器报错！请尝试诊断您的网站链接网络！"));
                    return;
                }
            }

            // Copies the submitted details into the shared structure. RegisterCode is taken from
            // reg[1].
            CompanyStruct.MasterBelong = CompanyName;
            CompanyStruct.City1 = City1;
            CompanyStruct.City2 = City2;
            CompanyStruct.MasterName = MasterName;
            CompanyStruct.MasterTel = MasterTel;
            CompanyStruct.RegisterCode = reg == null ? string.Empty : reg[1];
            CompanyStruct.SoftNum = SoftNum;
            // Chooses the version label by comparing reg[2], case-insensitively, with five
            // characters of an MD5 hash. A match gives the local label and a mismatch the remote
            // one, and a remote install with no RegisterCode always gets the remote label.
            if (_IsLocal())
            {
                if (!_Init._IsEmpty(reg[2]))
                {
                    if (_Init._IsEmpty(CompanyStruct.RegisterCode))
                    {
                        // With no register code, the hash input is the literal concatenation in
                        // upper case, and five characters starting at index 12 are compared.
                        string MD552 = _InitEncrypt._MD5(("Will7" + "Local").ToUpper()).Substring(12, 5);
                        if (MD552.ToLower() == reg[2].ToLower())
                        {
                            CompanyStruct.SoftVer = "本地免费版";
                        }
                        else
                        {
                            CompanyStruct.SoftVer = "远程免费版";
                        }
                    }
                    else
                    {
                        // With a register code, the hash input is LOCAL followed by the
                        // upper-cased SoftNum, and five characters starting at index 6 are
                        // compared.
                        string MD552 = _InitEncrypt._MD5("Local".ToUpper() + CompanyStruct.SoftNum.ToUpper()).Substring(6, 5);
                        if (MD552.ToLower() == reg[2].ToLower())
                        {
                            CompanyStruct.SoftVer = "本地免费版";
                        }
                        else
                        {
                            CompanyStruct.SoftVer = "远程免费版";
                        }
                    }
                }
                else
                {
                    CompanyStruct.SoftVer = "远程免费版";
                }
            }
            else
            {
                if (_Init._IsEmpty(CompanyStruct.RegisterCode))
                {
                    CompanyStruct.SoftVer = "远程免费版";
                }
                else
                {
                    string MD552 = _InitEncrypt._MD5("Local".ToUpper() + CompanyStruct.SoftNum.ToUpper()).Substring(6, 5);
                    if (MD552.ToLower() == reg[2].ToLower())
                    {
                        CompanyStruct.SoftVer = "本地免费版";
                    }
                    else
                    {
                        CompanyStruct.SoftVer = "远程免费版";
                    }
                }
            }
            // The label and copied details reach only the shared structure here; the database
            // writes happened in _UpdateFinish and _UpdateCompanyRegidit.
            InitCompany.SetCompany(CompanyStruct);
        }
        else
        {
            PassOne = true;
        }

        if (PassOne)
        {
            try
            {
                // The service hears of step 5 only when moving from "98". Failures are ignored so
                // finishing still proceeds.
                if (CompanyStruct.Step == "98")
                {
                    _ReSer.New310SetStep(5);
                }
            }
            catch
            {
            }
            // Like Page_Load, this never rewrites an existing "141", and it keeps the database and
            // the shared structure in step.
            if (CompanyStruct.Step != "141")
            {
                this._UpdateCompanyStep("141");
                CompanyStruct.Step = "141";
                InitCompany.SetCompany(CompanyStruct);
            }
        }

        // Every path that gets this far, with or without a code, leaves for index.aspx.
        Response.Redirect("index.aspx");
    }
    /// <summary>
    /// Leaves the guide without registering. It moves the step to "141" the same way as
    /// Button1_Click and then returns to the saved referrer.
    /// </summary>
    protected void Button0_Click(object sender, EventArgs e)
    {
        InitCompany.CompanyStruct CompanyStruct = InitCompany.Company;

        User.UserStruct LookUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
        if ((CompanyStruct.PageTitle != null) && (LookUser.Name != null))
        {
            if (CompanyStruct.AdminUser.ToLower() != LookUser.Passport.ToLower())
            {
                return;
            }
        }
        try
        {
            if (CompanyStruct.Step == "98")
            {
                WILL_RWS.RWS _ReSer = new WILL_RWS.RWS();
                _ReSer.Url = Info.SysInfo.RegSerSysInfo;
                WILL_RWS.WillHeader _WillHeader = new WILL_RWS.WillHeader();
                _WillHeader.Username = this.ReSer[0];
                _WillHeader.Password = this.ReSer[1];
                _ReSer.WillHeaderValue = _WillHeader;
                _ReSer.New310SetStep(5);
            }
        }
        catch
        {
        }
        if (CompanyStruct.Step != "141")
        {
            this._UpdateCompanyStep("141");
            CompanyStruct.Step = "141";
            InitCompany.SetCompany(CompanyStruct);
        }
        // The referrer is read before Session.Clear wipes it, and index.aspx is the fallback when
        // none was saved.
        string RefUrl = Session["RefUrl"] != null ? Session["RefUrl"].ToString() : "index.aspx";
        Session.Clear();
        // A referrer such as /Admin/Guide/index.aspx contains admin/ and goes to index.aspx, while
        // /news/list.aspx is followed as is.
        if (RefUrl.ToLower().IndexOf("admin/") != -1 || !_IsLocalUrl(RefUrl))
        {
            Response.Redirect("index.aspx");
        }
        else
        {
            Response.Redirect(RefUrl);
        }
    }
    private static bool _IsLocalUrl(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return false;
        }
        if (url[0] == '/')
        {
            return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
        }
        return url[0] != '\\' && url.IndexOf(':') == -1;
    }
    /// <summary>
    /// Sends the visitor to the passport page.
    /// </summary>
    protected void Button00_Click(object sender, EventArgs e)
    {
        Response.Redirect("/User/Passport.aspx");
    }
}
