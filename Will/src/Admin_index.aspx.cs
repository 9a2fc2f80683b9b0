/*
 * Serves the admin login page. Page_Load records whether the current cookie user already holds the
 * System power at Style_3. On a first GET it pre-fills the username from a long-lived cookie, and
 * it sets localized texts on the controls. Public methods (Part1, Show1, Show2, Part2 and the
 * GetLan methods) write their fragments straight to Response wherever they are invoked.
 * login_Click runs an ordered chain of checks: optional registration values, a per-IP failure
 * throttle, user existence, enabled flag, role "0", then the password hash. On success it issues
 * the login cookie, records the session and login time, and redirects.
 */
using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections;
using System.Text;
using Newtonsoft.Json;
using System.Data;
using System.Web.UI;

public partial class Admin_index : InitPage
{
    #region 预全局变量
    /// <summary>
    /// Set on every request from the System/Style_3 power check in Page_Load.
    /// </summary>
    public bool IsLogin;
    private string[] arrERROR = new string[] { c.av(-780999410), c.av(-780999173) };
    /// <summary>
    /// EList[0] is appended to the formatted registration time before hashing, to derive the
    /// five-character check value ran5.
    /// </summary>
    private string[] EList = new[] { c.av(-780999256) };
    /// <summary>
    /// arr_key[0] and arr_key[1] are the prefixes hashed with the software number, random number
    /// and domain to rebuild the 36-character registration code.
    /// </summary>
    private string[] arr_key = new string[] { c.av(-781134447), c.av(-781134238), c.av(-781134209) };
    #endregion

    #region 次级函数处理
    public void Page_Load(object sender, EventArgs e)
    {
        //当前用户
        Will.User.UserStruct Mystruct = _User._GetUser(_Init.SysDomain, _GetCookieID());
        //判断是否Root  
        IsLogin = _IsAllow(ref Mystruct, Mystruct.Team, Mystruct.Role, Will.InitPower.PowerType.System.ToString(), Will.OperationType.Style_3);


        //预先处理
        if (IsPostBack == false)
        {
            //如果登录过
            System.Collections.Hashtable RememberCookie = _GetLongCookie();
            // This is done only outside postbacks, so a username typed and posted by the user is
            // not overwritten by the remembered one.
            if (RememberCookie != null)
            {
                passport.Text = RememberCookie["username"].ToString();
            }
        }

        //语言包 
        login.Text = Will.InitLanguage._GetLan("login");
        passport.ToolTip = Will.InitLanguage._GetLan("passport");
        pwd.ToolTip = Will.InitLanguage._GetLan("password");

        login.Attributes.Add(c.av(-781007696), c.av(-781135872) + Will.InitLanguage._GetLan(c.av(-781135698)) + c.av(-781005755));
    }
    //次级函数1
    public void Show1()
    {
        _Show1();
    }
    //次级函数2
    public void GetLan1()
    {
        Response.Write(Will.InitLanguage._GetLan("SendToFriend"));
    }
    //次级函数2
    public void GetLan3()
    {
        Response.Write(Will.InitLanguage._GetLan("myshare"));
    }
    //次级函数3
    public void GetLan5()
    {
        Response.Write(Will.InitLanguage._GetLan("adminlogin"));
    }
    //次级函数3
    public void GetLan6()
    {
        Response.Write("'" + Will.InitLanguage._GetLan("panelTitie") + "'");
    }
    #endregion

    #region 私有函数
    /// <summary>
    /// 显示Show1
    /// </summary>
    private void _Show1()
    {
        StringBuilder strHtml = new StringBuilder();
        strHtml.Append(@"  
                <div id=""pageRight"">");
        //语言
        strHtml.Append(_GetMidTitleBox("<font style='padding:0 10px;' _lang='main.login.para.2'>" +
        Will.InitLanguage._GetLan(c.av(-781135536)) + "</font>"));

        //取得所有公司设置
        Will.InitCompany.CompanyStruct myCompany = Will.InitCompany.Company;
        //判断权限
        Will.User.UserStruct Mystruct = _User._GetUser(_Init.SysDomain,
            _GetCookieID());
        // Show1 repeats the power check itself rather than reading IsLogin, so it works whenever
        // it is called.
        bool IsRoot = _IsAllow(ref Mystruct,
            Mystruct.Team, Mystruct.Role, Will.InitPower.PowerType.System.ToString(),
            Will.OperationType.Style_3);
        if (!IsRoot)
        {
            strHtml.Append(c.av(-780973299));
        }
        else
        {
            strHtml.Append(@"  
                <table border=""0"" cellspacing=""0"" cellpadding=""0"" id=""infoTable"">
                  <tr>
                    <th scope=""row"" colspan=""2"" _lang='description.title' class=""divLeft"">");
            // The {{}} placeholder in the localized description is replaced with the site's
            // relative path in bold.
            strHtml.Append(c.av(-781135385) + Will.InitLanguage._GetLan("description.title").Replace("{{}}", "<b>" + _Init.SysRelativePath + "</b>").Replace(
                "www.site-builder.example", c.av(-781047789)) + c.av(-780947793));

            //查看是否为第一次安装
            if (myCompany.Step != c.av(-781007813))
            {
                // The redirect ends the response, so when setup is not finished the built fragment
                // is never written.
                Response.Redirect(_Init._GetFileRelativeUrl(c.av(-781022619)));
            }
            else
            {
                strHtml.Append(@"
                    ");
            }
        }
        //输出
        Response.Write(strHtml.ToString());
    }
    /// <summary>
    /// 公开函数，显示Show2
    /// </summary>
    public void Show2()
    {
        _Show2();
    }
    private void _Show2()
    {
        StringBuilder strHtml = new StringBuilder();
        strHtml.Append(@"  
                </div>");
        strHtml.Append(c.av(-781008498));
        strHtml.Append(c.av(-781008498));
        //输出
        Response.Write(strHtml.ToString());
    }
    /// <summary>
    /// 公开函数，用于生成顶部信息
    /// </summary>
    public void Part1()
    {
        StringBuilder strHtml = new StringBuilder();
        //Init
        strHtml.Append(_GetPageInit(c.av(-781135214)));
        strHtml.Append(c.av(-781006858));
        strHtml.Append(c.av(-781006918));
        strHtml.Append(_GetJsScriptCall(c.av(-781135007)));
        strHtml.Append(c.av(-781008825));
        strHtml.Append(c.av(-781008861));
        strHtml.Append(_GetPageHead(_GetPageRelativePath()));
        strHtml.Append(c.av(-781008498));
        strHtml.Append(c.av(-781008485));
        strHtml.Append(c.av(-780999163));
        strHtml.Append(c.av(-780998963));
        // Which left info box appears depends on whether the company's PassTxt equals a fixed
        // value. Otherwise the localized text has its placeholders filled in, as in Show1.
        if (Will.InitCompany.Company.PassTxt != c.av(-781135035))
        {
            strHtml.Append(_GetLeftInfoBox(Will.InitLanguage._GetLan(c.av(-781135024)),
                c.av(-781135060) + Will.InitLanguage._GetLan(c.av(-781135086)).Replace(c.av(-781134866), c.av(-781003781))
                .Replace("{{}}", "<b>" + _Init.SysRelativePath + c.av(-781134854))
                .Replace("www.site-builder.example", c.av(-781047789)) + c.av(-781134895)));
        }
        else
        {
            strHtml.Append(_GetLeftInfoBox(Will.InitLanguage._GetLan(c.av(-781135024)), c.av(-781134944)));
        }
        strHtml.Append(c.av(-781008498));

        //输出
        Response.Write(strHtml.ToString());
    }
    /// <summary>
    /// 公开函数，用于生成底部信息
    /// </summary>
    public void Part2()
    {
        StringBuilder strHtml = new StringBuilder();
        strHtml.Append(c.av(-781008498));
        strHtml.Append(c.av(-781008282));
        strHtml.Append(_GetPageFoot(string.Empty, true));
        strHtml.Append(c.av(-781008498));
        strHtml.Append(c.av(-781008498));
        strHtml.Append(c.av(-781008318));
        Response.Write(strHtml.ToString());
    }
    /// <summary>
    /// 返回系统提示信息
    /// </summary>
    /// <param name="ReInput"></param>
    /// <param name="State"></param>
    /// <param name="reStr"></param>
    private string _GetWebAllert(string ReInput, bool State, string reStr)
    {
        string reHtml = string.Empty;
        // ReInput names the form field the message refers to. The tests below pass either m_RANNUM
        // or a username/password key, and State picks the icon.
        return _GetJsScript(c.av(-781132789) + ReInput + c.av(-781132561) + _GetMesIcon(State)
            + c.av(-781005823) + reStr + c.av(-781132553) + reHtml + c.av(-781005629));
    }
    /// <summary>
    /// 登录事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void login_Click(object sender, EventArgs e)
    {
        //获取公司设置
        Will.InitCompany.CompanyStruct m_Company = Will.InitCompany.Company;
        //MD5
        Will.InitEncrypt cE = new Will.InitEncrypt();

        //当前用户
        Will.User.UserStruct Mystruct = _User._GetUser(_Init.SysDomain,
            _GetCookieID());

        // Trimmed username and password are kept under fixed keys, and the same keys are used
        // below to look up the user and to read the stored hash column.
        Hashtable ht = new Hashtable();
        ht[c.av(-781019569)] = passport.Text.Trim();
        ht[c.av(-781132602)] = pwd.Text.Trim();

        //MD5
        Will.InitEncrypt my_md5 = new Will.InitEncrypt();

        #region 验证码处理
        //验证码
        string ran5 = "";
        // The registration checks apply only when a RegisterCode is configured. ran5 is five
        // characters taken from offset 8 of an MD5 over the registration time (with - replaced by
        // /) plus EList[0]. The compare is case-insensitive and is skipped when RanNum is empty.
        if (!_Init._IsEmpty(m_Company.RegisterCode))
        {
            ran5 = my_md5._MD5(_Init._TurnTimeFull(m_Company.RegTime).Replace("-", "/")
                + EList[0]).Substring(8, 5);
            //验证
            if (!_Init._IsEmpty(m_Company.RanNum) && m_Company.RanNum.ToLower() != ran5.ToLower())
            {
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "error",
                    _GetWebAllert("m_RANNUM", false, c.av(-781132592)));
                return;
            }
        }

        //序列号
        string regTemp = "";
        if (!_Init._IsEmpty(m_Company.RegisterCode))
        {
            // The expected code joins three 12-character MD5 slices (offsets 6, 6 and 8), so 12 +
            // 12 + 12 = 36. Any other length fails at once with its own message.
            if (m_Company.RegisterCode.Length == 36)
            {
                regTemp = my_md5._MD5(arr_key[0] + m_Company.SoftNum.ToLower()).Substring(6, 12) +
                my_md5._MD5(arr_key[1] + m_Company.RanNum.ToLower()).Substring(6, 12) +
                my_md5._MD5(arr_key[0] + m_Company.Domain.ToLower()).Substring(8, 12);
                //验证
                if (regTemp.ToLower() != m_Company.RegisterCode.ToLower())
                {
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "error",
                        _GetWebAllert("m_RANNUM", false, c.av(-781132435)));
                    return;
                }
            }
            else
            {
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "error",
                    _GetWebAllert("m_RANNUM", false, c.av(-781132486)));
                return;
            }
        }
        #endregion

        #region 验证码处理 保证登录安全
        //Cache
        string pwdKey = "Pwd_" + Request.UserHostAddress;
        // The counter is keyed by client IP and starts at 1 when nothing is cached.
        int passport_error_num = HttpRuntime.Cache[pwdKey] != null ?
          int.Parse(HttpRuntime.Cache[pwdKey].ToString()) : 1;
        //限定只能输错三次进行累加
        if (passport_error_num > 3)
        {
            // Each failed password stores the counter plus one. Example: three failures store 2, 3
            // and 4, so the fourth attempt sees 4 > 3 and is refused after a 1.5-second pause. It
            // stays refused until the sliding entry expires, and each read of the entry pushes
            // that expiry back.
            System.Threading.Thread.Sleep(1500);
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "error",
                    _GetWebAllert("m_RANNUM", false, Will.InitLanguage._GetLan("errDream1")));
            return;
        }
        #endregion


        #region 账户密码
        //查询用户是否存在
        DataSet ds_get_username = _GetUserAllInfo(ht[c.av(-781019569)].ToString());
        //判断用户是否存在
        if (ds_get_username.Tables[0].Rows.Count == 0)
        {
            // An unknown username ends the attempt without touching the failure counter, and so
            // does a disabled account or a wrong role below.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "error",
                    _GetWebAllert(c.av(-781019569), false, Will.InitLanguage._GetLan("errUser")));
            return;
        }
        //判断是否禁用
        if (ds_get_username.Tables[0].Rows[0]["m_enable"].ToString() == "0")
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "error",
                    _GetWebAllert("m_RANNUM", false, Will.InitLanguage._GetLan("errEnable")));
            return;
        }
        //判断权限组
        if (ds_get_username.Tables[0].Rows[0]["m_role"].ToString() != "0")
        {
            // Only accounts whose m_role is "0" may log in here; any other role is inserted into
            // the errTeam message.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "error",
                    _GetWebAllert("m_RANNUM", false, Will.InitLanguage._GetLan("errTeam").Replace("{0}",
                ds_get_username.Tables[0].Rows[0]["m_role"].ToString())));
            return;
        }
        //判断密码错误
        if (cE._MD5(ht[c.av(-781019569)].ToString().ToLower()
            + cE._MD5(ht[c.av(-781132602)].ToString().ToLower()).Substring(2, 30)).ToLower()
            != ds_get_username.Tables[0].Rows[0][c.av(-781132602)].ToString().ToLower())
        {
            // The stored hash is MD5(lowercased username + chars 2 to 31 of MD5(lowercased
            // password)), compared case-insensitively. A mismatch shows the error on the password
            // field.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "error",
                _GetWebAllert(c.av(-781132602), false, Will.InitLanguage._GetLan("errPassword")));
            // Only a password mismatch raises the counter. It is stored with a sliding expiry of
            // Session.Timeout minutes.
            passport_error_num++;
            //Cache
            HttpRuntime.Cache.Insert(pwdKey, passport_error_num, null,
                System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(Session.Timeout));
            return;
        }

        #endregion
        //生成唯一ID
        string[] UniqueCode = _SetLandCookie(ds_get_username.Tables[0].Rows[0][c.av(-781019569)].ToString());
        //cookieID
        string setCookieID = UniqueCode[0];
        // _SetLandCookie returns the cookie ID at index 0 and a login-log ID at index 1. The log
        // ID is passed to both the server login and the login-time update.
        string LogID = UniqueCode[1];
        //登陆 
        _SeverLogin(ref Mystruct, setCookieID,
        ds_get_username.Tables[0].Rows[0][c.av(-781019569)].ToString(),
        ds_get_username.Tables[0].Rows[0]["m_pwd"].ToString(),
        ds_get_username.Tables[0].Rows[0]["m_name"].ToString(),
        ds_get_username.Tables[0].Rows[0]["m_image"].ToString(),
        ds_get_username.Tables[0].Rows[0]["m_country"].ToString(),
        ds_get_username.Tables[0].Rows[0]["m_area"].ToString(),
        ds_get_username.Tables[0].Rows[0]["m_team"].ToString(),
        ds_get_username.Tables[0].Rows[0][c.av(-781132201)].ToString(),
        DateTime.Parse(ds_get_username.Tables[0].Rows[0]["m_logintime"].ToString()),
        DateTime.Parse(ds_get_username.Tables[0].Rows[0]["m_registertime"].ToString()),
        ds_get_username.Tables[0].Rows[0]["m_enable"].ToString() == c.av(-781008352) ? true : false,
        ds_get_username.Tables[0].Rows[0]["m_isroot"].ToString() == c.av(-781008352) ? true : false, LogID);
        //登陆插入，更新时间
        _UpdateMemberLoginTime(ds_get_username.Tables[0].Rows[0][c.av(-781019569)].ToString(), LogID);

        //判断是否初始化
        if (m_Company.Step != c.av(-781007813))
        {
            // After a successful login, an unfinished setup step sends the user to the setup page
            // instead of the main page. The return keeps the redirect below from running.
            Response.Redirect(_Init._GetFileRelativeUrl(c.av(-781022619)));
            return;
        }

        // This is the normal destination after the session and login time have been recorded.
        Response.Redirect(_Init._GetFileRelativeUrl(c.av(-780998759)));
    }
    #endregion
}
