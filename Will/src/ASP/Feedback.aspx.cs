namespace ASP 
{
    using System.Data;
    using System;
    using System.Text;
    using System.Web;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageHandlerFactory", "16.0.0.0")]
    public class Admin_SEO_Feedback2 : InitPage, System.Web.SessionState.IRequiresSessionState {
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public void Page_Load(object sender, System.EventArgs e) {
            this.Page_Load_Run();
        }
        
        private void Page_Load_Run() {
            #region Kernel

            Will.User.UserStruct psUserInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());
            bool bAllow = _IsAllow(ref psUserInfo, psUserInfo.Team, psUserInfo.Role, Will.InitPower.PowerType.System.ToString(), Will.OperationType.View);
            if (!bAllow)
            {
                Response.Redirect(_Init.SysRelativePath + StringTable.Get(-781007788)); return;
            }

            StringBuilder sbTemp = new StringBuilder();
            var cSysInfo = Will.InitCompany.Company;

            String sSearch = _Init._IsEmpty(Request.QueryString.Get(StringTable.Get(-781008297))) ? StringTable.Get(-781008352) : Request.QueryString.Get(StringTable.Get(-781008297));
            String sSearchKey = _Init._IsEmpty(Request.QueryString.Get(StringTable.Get(-781008328))) ? StringTable.Get(-781008335) : Request.QueryString.Get(StringTable.Get(-781008328));
            String sState = _Init._IsEmpty(Request.QueryString.Get(StringTable.Get(-781008382))) ? StringTable.Get(-781008357) : Request.QueryString.Get(StringTable.Get(-781008382));
            String sML = _Init._IsEmpty(Request.QueryString.Get(StringTable.Get(-781008361))) ? String.Empty : Request.QueryString.Get(StringTable.Get(-781008361));
            String sPageIndex = _Init._IsEmpty(Request.QueryString.Get(StringTable.Get(-781008160))) ? String.Empty : Request.QueryString.Get(StringTable.Get(-781008160));
            String sPageSize = _Init._IsEmpty(Request.QueryString.Get(StringTable.Get(-781008135))) ? String.Empty : Request.QueryString.Get(StringTable.Get(-781008135));
            String sView = _Init._IsEmpty(Request.QueryString.Get(StringTable.Get(-781046488))) ? (_Init._IsEmpty(psUserInfo.DiskListType) ? StringTable.Get(-781046495) : psUserInfo.DiskListType.ToString()) : Request.QueryString.Get(StringTable.Get(-781046488));
            String sFT = _Init._IsEmpty(Request.QueryString.Get(StringTable.Get(-780941648))) ? String.Empty : Request.QueryString.Get(StringTable.Get(-780941648));
            String hSearch = HttpUtility.HtmlEncode(sSearch);
            String hSearchKey = HttpUtility.HtmlEncode(sSearchKey);
            String hState = HttpUtility.HtmlEncode(sState);
            String hML = HttpUtility.HtmlEncode(sML);
            String hPageIndex = HttpUtility.HtmlEncode(sPageIndex);
            String hPageSize = HttpUtility.HtmlEncode(sPageSize);
            String hView = HttpUtility.HtmlEncode(sView);
            String jSearch = HttpUtility.JavaScriptStringEncode(sSearch);
            String jSearchKey = HttpUtility.JavaScriptStringEncode(sSearchKey);
            String jState = HttpUtility.JavaScriptStringEncode(sState);
            String jML = HttpUtility.JavaScriptStringEncode(sML);
            String jPageIndex = HttpUtility.JavaScriptStringEncode(sPageIndex);
            String jPageSize = HttpUtility.JavaScriptStringEncode(sPageSize);
            String jView = HttpUtility.JavaScriptStringEncode(sView);
            String jFT = HttpUtility.JavaScriptStringEncode(sFT);
            #endregion
            #region Html
            sbTemp.Append(StringTable.Get(-780999163));
            sbTemp.Append(StringTable.Get(-781008881));
            sbTemp.Append(StringTable.Get(-780998963));
            sbTemp.Append(_GetMainMenu(_GetPageRelativePath()));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781046466));
            sbTemp.Append(StringTable.Get(-780999022));
            sbTemp.Append(StringTable.Get(-780998865));
            sbTemp.Append(StringTable.Get(-780998689) + _Init._GetFileRelativeUrl(StringTable.Get(-780998759)) + StringTable.Get(-781000608) + Will.InitLanguage._GetLan(StringTable.Get(-781000581)) + StringTable.Get(-781000585));
            sbTemp.Append(StringTable.Get(-781046301));
            sbTemp.Append(StringTable.Get(-780941687));
            sbTemp.Append(StringTable.Get(-781000453));
            sbTemp.Append(StringTable.Get(-781046373));
            sbTemp.Append(StringTable.Get(-781046172) + hML + StringTable.Get(-781046263) + Will.InitLanguage._GetLan(StringTable.Get(-781046247)) + StringTable.Get(-781046251) + hView + StringTable.Get(-781056161) + hSearch + StringTable.Get(-781056161) + hSearchKey + StringTable.Get(-781056161) + hState + StringTable.Get(-781046055) + hPageIndex + StringTable.Get(-781056161) + hPageSize + StringTable.Get(-781046098));
            sbTemp.Append(StringTable.Get(-781046134) + Will.InitLanguage._GetLan(StringTable.Get(-781045928)) + StringTable.Get(-781046263) + Will.InitLanguage._GetLan(StringTable.Get(-781045932)) + StringTable.Get(-781045984) + hView + StringTable.Get(-781056161) + hSearch + StringTable.Get(-781056161) + hSearchKey + StringTable.Get(-781056161) + hState + StringTable.Get(-781046003) + hPageIndex + StringTable.Get(-781056161) + hPageSize + StringTable.Get(-781045777));
            sbTemp.Append(StringTable.Get(-781000490));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000513));
            sbTemp.Append(StringTable.Get(-781045814));
            sbTemp.Append(StringTable.Get(-781045850));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781045833));
            sbTemp.Append(StringTable.Get(-780941476));
            sbTemp.Append(StringTable.Get(-781047605));
            sbTemp.Append(StringTable.Get(-781047789));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781045814));
            sbTemp.Append(StringTable.Get(-781047704));
            sbTemp.Append(StringTable.Get(-781008498));
            DataSet ds = _GetAllFeedBackDefineType();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                sbTemp.Append(StringTable.Get(-781045833));
                String d = (dr[StringTable.Get(-781047687)].ToString() != StringTable.Get(-781003246) ? StringTable.Get(-781047690) + dr[StringTable.Get(-781047687)].ToString() + StringTable.Get(-781047714) : String.Empty) + dr[StringTable.Get(-781047762)].ToString();
                if (sFT.ToLower() == dr[StringTable.Get(-781003069)].ToString().ToLower())
                {
                    sbTemp.Append(StringTable.Get(-780941509) + dr[StringTable.Get(-781047762)].ToString() + StringTable.Get(-781015377) + d + StringTable.Get(-781001179));
                }
                else
                {
                    sbTemp.Append(StringTable.Get(-781047759) + dr[StringTable.Get(-781003069)].ToString() + StringTable.Get(-781046263) + dr[StringTable.Get(-781047762)].ToString() + StringTable.Get(-781015377));
                    sbTemp.Append(String.Empty + d);
                    sbTemp.Append(StringTable.Get(-781047789));
                }
                sbTemp.Append(StringTable.Get(-781008498));
            }
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000557));
            sbTemp.Append(StringTable.Get(-781047570));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-780941548));
            sbTemp.Append(StringTable.Get(-781008498));
            #endregion
            Response.Write(_GetPageHtml(_GetPageInit(StringTable.Get(-780941393)), _GetPageHead(_GetPageRelativePath()), sbTemp.ToString(), _GetPageFoot(String.Empty), String.Empty,
                StringTable.Get(-781005923)
                + _GetJsScript(StringTable.Get(-780941378) + jFT + StringTable.Get(-780941426) + jFT + StringTable.Get(-780941421) + jView + StringTable.Get(-781047635) + jSearch + StringTable.Get(-781007970) + jSearchKey + StringTable.Get(-781005719) + jState + StringTable.Get(-781005724) + jML + StringTable.Get(-781005697) + jPageIndex + StringTable.Get(-781005750) + jPageSize + StringTable.Get(-781005755))
                + StringTable.Get(-781005923)
                + _GetJsScriptCall(StringTable.Get(-780943250))
                + StringTable.Get(-781005923)
                + _GetJsScript(StringTable.Get(-780943282)), false));
        }
    }
}

namespace ASP 
{
    using System.Data;
    using System;
    using System.Text;
    using System.Web;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageHandlerFactory", "16.0.0.0")]
    public class Admin_SEO_IndexCode : InitPage, System.Web.SessionState.IRequiresSessionState {
        
        public void Page_Load(object sender, System.EventArgs e) {
            this.Page_Load_Run();
        }
        
        private void Page_Load_Run() {
            #region Kernel

            var cSysInfo = Will.InitCompany.Company;

            Will.User.UserStruct psUserInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());
            bool bAllow = _IsAllow(ref psUserInfo, psUserInfo.Team, psUserInfo.Role, Will.InitPower.PowerType.System.ToString(), Will.OperationType.View);
            if (!bAllow)
            {
                Response.Redirect(_Init.SysRelativePath + StringTable.Get(-781007788)); return;
            }

            StringBuilder sbTemp = new StringBuilder();
            #endregion
            #region Html
            sbTemp.Append(StringTable.Get(-780999163));
            sbTemp.Append(StringTable.Get(-781008881));
            sbTemp.Append(StringTable.Get(-780998963));
            sbTemp.Append(_GetMainMenu(_GetPageRelativePath()));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-780998996));
            sbTemp.Append(StringTable.Get(-780999022));
            sbTemp.Append(StringTable.Get(-780998865));
            sbTemp.Append(StringTable.Get(-780998689) + _Init._GetFileRelativeUrl(StringTable.Get(-780998759)) + StringTable.Get(-781000608) + Will.InitLanguage._GetLan(StringTable.Get(-781000581)) + StringTable.Get(-781000585));
            sbTemp.Append(StringTable.Get(-781049151));
            sbTemp.Append(StringTable.Get(-780928746));
            sbTemp.Append(StringTable.Get(-781000453));
            sbTemp.Append(StringTable.Get(-781000457));
            sbTemp.Append(StringTable.Get(-781000490));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000513));
            sbTemp.Append(_GetSEOInteractMenu(HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000557));
            sbTemp.Append(StringTable.Get(-781000413));
            sbTemp.Append(StringTable.Get(-780933683));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000376));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-780928579));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-780933483));
            sbTemp.Append(StringTable.Get(-780928346));
            DataSet pageDS = _GetSitePages();
            sbTemp.Append(StringTable.Get(-780928089));
            StringBuilder sbSelect = new StringBuilder();
            StringBuilder sbOther = new StringBuilder();
            bool b = false;
            foreach (DataRow dr in pageDS.Tables[0].Rows)
            {
                b = true;
                if (dr[StringTable.Get(-781002836)].ToString().ToLower() == StringTable.Get(-781007865))
                {
                    sbSelect.Append(StringTable.Get(-780935141) + dr[StringTable.Get(-781002836)].ToString() + StringTable.Get(-781015377) + dr[StringTable.Get(-781002836)].ToString() + StringTable.Get(-780934943));
                }
                else
                {
                    sbOther.Append(StringTable.Get(-780935141) + dr[StringTable.Get(-781002836)].ToString() + StringTable.Get(-781015377) + dr[StringTable.Get(-781002836)].ToString() + StringTable.Get(-780934943));
                }
            }
            sbTemp.Append(sbSelect.ToString() + sbOther.ToString());
            sbTemp.Append(StringTable.Get(-780934927));
            sbTemp.Append(StringTable.Get(-780934975));
            sbTemp.Append(StringTable.Get(-780958627));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-780934605));
            sbTemp.Append(StringTable.Get(-780958552));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            #endregion
            Response.Write(_GetPageHtml(_GetPageInit(StringTable.Get(-781046459)), _GetPageHead(_GetPageRelativePath()), sbTemp.ToString(), _GetPageFoot(String.Empty), String.Empty, String.Empty + _GetJsScriptCall(StringTable.Get(-780996447)) + (b ? _GetJsScript(StringTable.Get(-780958163)) : String.Empty)));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}

namespace ASP 
{
    using System.Data;
    using System;
    using System.Text;
    using System.Web;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageHandlerFactory", "16.0.0.0")]
    public class Admin_SEO_Join : InitPage, System.Web.SessionState.IRequiresSessionState {
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public void Page_Load(object sender, System.EventArgs e) {
            Page_Load_Run();
        }
        
        private void Page_Load_Run() {
            #region Kernel

            var cSysInfo = Will.InitCompany.Company;

            Will.User.UserStruct psUserInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());
            bool bAllow = _IsAllow(ref psUserInfo, psUserInfo.Team, psUserInfo.Role, Will.InitPower.PowerType.System.ToString(), Will.OperationType.View);
            if (!bAllow)
            {
                Response.Redirect(_Init.SysRelativePath + StringTable.Get(-781007788)); return;
            }
            StringBuilder sbTemp = new StringBuilder();

            #endregion
            #region Html
            sbTemp.Append(StringTable.Get(-780999163));
            sbTemp.Append(StringTable.Get(-781008881));
            sbTemp.Append(StringTable.Get(-780998963));
            sbTemp.Append(_GetMainMenu(_GetPageRelativePath()));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-780943300));
            sbTemp.Append(StringTable.Get(-780999022));
            sbTemp.Append(StringTable.Get(-780998865));
            sbTemp.Append(StringTable.Get(-780998689) + _Init._GetFileRelativeUrl(StringTable.Get(-780998759)) + StringTable.Get(-781000608) + Will.InitLanguage._GetLan(StringTable.Get(-781000581)) + StringTable.Get(-781000585));
            sbTemp.Append(StringTable.Get(-780956182));
            sbTemp.Append(StringTable.Get(-780956161));
            sbTemp.Append(StringTable.Get(-781000453));
            sbTemp.Append(StringTable.Get(-781000457));
            sbTemp.Append(StringTable.Get(-781000490));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000513));
            sbTemp.Append(_GetExpandMenu(HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000557));
            sbTemp.Append(StringTable.Get(-781000413));
            sbTemp.Append(StringTable.Get(-780956286));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781049050));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-780956095));
            sbTemp.Append(StringTable.Get(-780936404));
            sbTemp.Append(StringTable.Get(-781046601));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781046654));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            #endregion
            Response.Write(_GetPageHtml(_GetPageInit(StringTable.Get(-780956160)), _GetPageHead(_GetPageRelativePath()), sbTemp.ToString(), _GetPageFoot(String.Empty), String.Empty, String.Empty + _GetJsScriptCall(StringTable.Get(-780996447)) + string.Empty));
        }
    }
}

namespace ASP 
{
    using System.Data;
    using System;
    using System.Text;
    using System.Web;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageHandlerFactory", "16.0.0.0")]
    public class Admin_SEO_Land : InitPage, System.Web.SessionState.IRequiresSessionState {
        
        public void Page_Load(object sender, System.EventArgs e) {
            this.Page_Load_Run();
        }
        
        private void Page_Load_Run() {
            #region Kernel

            var cSysInfo = Will.InitCompany.Company;

            Will.User.UserStruct psUserInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());
            bool bAllow = _IsAllow(ref psUserInfo, psUserInfo.Team, psUserInfo.Role, Will.InitPower.PowerType.System.ToString(), Will.OperationType.View);
            if (!bAllow)
            {
                Response.Redirect(_Init.SysRelativePath + StringTable.Get(-781007788)); return;
            }

            StringBuilder sbTemp = new StringBuilder();
            #endregion
            #region Html
            sbTemp.Append(StringTable.Get(-780999163));
            sbTemp.Append(StringTable.Get(-781008881));
            sbTemp.Append(StringTable.Get(-780998963));
            sbTemp.Append(_GetMainMenu(_GetPageRelativePath()));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-780943300));
            sbTemp.Append(StringTable.Get(-780999022));
            sbTemp.Append(StringTable.Get(-780998865));
            sbTemp.Append(StringTable.Get(-780998689) + _Init._GetFileRelativeUrl(StringTable.Get(-780998759)) + StringTable.Get(-781000608) + Will.InitLanguage._GetLan(StringTable.Get(-781000581)) + StringTable.Get(-781000585));
            sbTemp.Append(StringTable.Get(-780943339));
            sbTemp.Append(StringTable.Get(-780943110));
            sbTemp.Append(StringTable.Get(-781000453));
            sbTemp.Append(StringTable.Get(-781000457));
            sbTemp.Append(StringTable.Get(-781000490));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000513));
            sbTemp.Append(_GetSEOMenu(HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000557));
            sbTemp.Append(StringTable.Get(-781000413));
            sbTemp.Append(StringTable.Get(-780943231));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781049050));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-780943040));
            sbTemp.Append(StringTable.Get(-780942903));
            sbTemp.Append(StringTable.Get(-780942646));
            sbTemp.Append(StringTable.Get(-780942387));
            sbTemp.Append(StringTable.Get(-780940126));
            sbTemp.Append(StringTable.Get(-780939809));
            sbTemp.Append(StringTable.Get(-780939554));
            sbTemp.Append(StringTable.Get(-780939299));
            sbTemp.Append(StringTable.Get(-780941104));
            sbTemp.Append(StringTable.Get(-780940755));
            sbTemp.Append(StringTable.Get(-780940450));
            sbTemp.Append(StringTable.Get(-780938165));
            sbTemp.Append(StringTable.Get(-780937870));
            sbTemp.Append(StringTable.Get(-780937827));
            sbTemp.Append(StringTable.Get(-781046601));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-780937576));
            sbTemp.Append(StringTable.Get(-780937471));
            sbTemp.Append(StringTable.Get(-780939038));
            sbTemp.Append(StringTable.Get(-780938757));
            sbTemp.Append(StringTable.Get(-780938732));
            sbTemp.Append(StringTable.Get(-780938323));
            sbTemp.Append(StringTable.Get(-780936030));
            sbTemp.Append(StringTable.Get(-780935777));
            sbTemp.Append(StringTable.Get(-780935534));
            sbTemp.Append(StringTable.Get(-780937101));
            sbTemp.Append(StringTable.Get(-780936868));
            sbTemp.Append(StringTable.Get(-780936623));
            sbTemp.Append(StringTable.Get(-781046601));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-780936404));
            sbTemp.Append(StringTable.Get(-780936214));
            sbTemp.Append(StringTable.Get(-781046601));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781046654));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            #endregion
            Response.Write(_GetPageHtml(_GetPageInit(StringTable.Get(-780934097)), _GetPageHead(_GetPageRelativePath()), sbTemp.ToString(), _GetPageFoot(String.Empty), String.Empty, String.Empty + _GetJsScriptCall(StringTable.Get(-780996447)) + string.Empty));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}

namespace ASP 
{
    using System.Data;
    using System;
    using System.Text;
    using System.Web;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageHandlerFactory", "16.0.0.0")]
    public class Admin_SEO_Online : InitPage, System.Web.SessionState.IRequiresSessionState {
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public void Page_Load(object sender, System.EventArgs e) {
            this.Page_Load_Run();
        }
        
        private void Page_Load_Run() {
            #region Kernel

            var cSysInfo = Will.InitCompany.Company;

            Will.User.UserStruct psUserInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());
            bool bAllow = _IsAllow(ref psUserInfo, psUserInfo.Team, psUserInfo.Role, Will.InitPower.PowerType.System.ToString(), Will.OperationType.View);
            if (!bAllow)
            {
                Response.Redirect(_Init.SysRelativePath + StringTable.Get(-781007788)); return;
            }

            StringBuilder sbTemp = new StringBuilder();
            #endregion
            #region Html
            sbTemp.Append(StringTable.Get(-780999163));
            sbTemp.Append(StringTable.Get(-781008881));
            sbTemp.Append(StringTable.Get(-780998963));
            sbTemp.Append(_GetMainMenu(_GetPageRelativePath()));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781046466));
            sbTemp.Append(StringTable.Get(-780999022));
            sbTemp.Append(StringTable.Get(-780998865));
            sbTemp.Append(StringTable.Get(-780998689) + _Init._GetFileRelativeUrl(StringTable.Get(-780998759)) + StringTable.Get(-781000608) + Will.InitLanguage._GetLan(StringTable.Get(-781000581)) + StringTable.Get(-781000585));
            sbTemp.Append(StringTable.Get(-781049151));
            sbTemp.Append(StringTable.Get(-781043895));
            sbTemp.Append(StringTable.Get(-781000453));
            sbTemp.Append(StringTable.Get(-781000457));
            sbTemp.Append(StringTable.Get(-781000490));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000513));
            sbTemp.Append(_GetSEOInteractMenu(HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000557));
            sbTemp.Append(StringTable.Get(-781000413));
            sbTemp.Append(StringTable.Get(-781043952));
            sbTemp.Append(StringTable.Get(-781008498));
            DataSet dsTop = _Con._ExecuteDataset(Will.DBSource.Default, StringTable.Get(-781043821));
            string cpuCoreCount = String.Empty;
            string cpuUsed = String.Empty;
            string ramSize = String.Empty;
            string ramUsed = String.Empty;
            string Transmit = String.Empty;
            string iOps = String.Empty;
            string iInOps = String.Empty;
            string iInOut = String.Empty;
            string onlineMax = String.Empty;
            string onlineCount = String.Empty;
            if (dsTop.Tables[0].Rows.Count > 0)
            {
                cpuCoreCount = dsTop.Tables[0].Rows[0][StringTable.Get(-781045641)].ToString();
                cpuUsed = dsTop.Tables[0].Rows[0][StringTable.Get(-781045672)].ToString();
                ramSize = dsTop.Tables[0].Rows[0][StringTable.Get(-781045720)].ToString();
                ramUsed = dsTop.Tables[0].Rows[0][StringTable.Get(-781045722)].ToString();
                Transmit = dsTop.Tables[0].Rows[0][StringTable.Get(-781045708)].ToString();
                iOps = dsTop.Tables[0].Rows[0][StringTable.Get(-781045758)].ToString();
                iInOps = dsTop.Tables[0].Rows[0][StringTable.Get(-781045744)].ToString();
                iInOut = dsTop.Tables[0].Rows[0][StringTable.Get(-781045522)].ToString();
                onlineMax = dsTop.Tables[0].Rows[0][StringTable.Get(-781045508)].ToString();
                onlineCount = dsTop.Tables[0].Rows[0][StringTable.Get(-781045558)].ToString();
            }
            sbTemp.Append(StringTable.Get(-781000376));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-781045544));
            sbTemp.Append(StringTable.Get(-781045395));
            sbTemp.Append(StringTable.Get(-781045330));
            sbTemp.Append(StringTable.Get(-781046601));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000275));
            sbTemp.Append(StringTable.Get(-781045019));
            sbTemp.Append(StringTable.Get(-781045118));
            sbTemp.Append(StringTable.Get(-781045097) + (cpuCoreCount == StringTable.Get(-781044925) || cpuCoreCount == String.Empty ? StringTable.Get(-781044898) : String.Empty) + StringTable.Get(-781044946));
            sbTemp.Append(StringTable.Get(-781046601));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-781044753));
            sbTemp.Append(StringTable.Get(-781044748) + (cpuUsed == StringTable.Get(-781044925) || cpuUsed == String.Empty ? StringTable.Get(-781044898) : String.Empty) + StringTable.Get(-781044817));
            sbTemp.Append(StringTable.Get(-781042578) + (cpuUsed == StringTable.Get(-781042599) ? StringTable.Get(-781044898) : String.Empty) + StringTable.Get(-781042604));
            sbTemp.Append(StringTable.Get(-781046601));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-781042669));
            sbTemp.Append(StringTable.Get(-781042548) + ramSize + StringTable.Get(-781054047));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-781042189));
            sbTemp.Append(StringTable.Get(-781042068) + ramUsed + StringTable.Get(-781054047));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-781041965));
            sbTemp.Append(StringTable.Get(-781041844) + Transmit + StringTable.Get(-781054047));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-781041741));
            sbTemp.Append(StringTable.Get(-781043668) + iOps + StringTable.Get(-781054047));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-781043565));
            sbTemp.Append(StringTable.Get(-781043444) + iInOps + StringTable.Get(-781054047));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-781043085));
            sbTemp.Append(StringTable.Get(-781042964) + iInOut + StringTable.Get(-781054047));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-781042861));
            sbTemp.Append(StringTable.Get(-781042740) + onlineMax + StringTable.Get(-781054047));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781048835));
            sbTemp.Append(StringTable.Get(-780942285));
            sbTemp.Append(StringTable.Get(-780942164) + onlineCount + StringTable.Get(-781054047));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-780942061));
            sbTemp.Append(StringTable.Get(-780941864));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            #endregion
            Response.Write(_GetPageHtml(_GetPageInit(StringTable.Get(-780941651)), _GetPageHead(_GetPageRelativePath()), sbTemp.ToString(), _GetPageFoot(String.Empty), String.Empty, String.Empty + _GetJsScriptCall(StringTable.Get(-780996447)) + string.Empty));
        }
    }
}

namespace ASP 
{
    using System.Data;
    using System;
    using System.Web;
    using System.Text;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageHandlerFactory", "16.0.0.0")]
    public class Admin_SEO_Outlink : InitPage, System.Web.SessionState.IRequiresSessionState {
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public void Page_Load(object sender, System.EventArgs e) {
            this.Page_Load_Run();
        }
        
        private void Page_Load_Run() {
            #region Kernel

            var cSysInfo = Will.InitCompany.Company;

            Will.User.UserStruct psUserInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());
            bool bAllow = _IsAllow(ref psUserInfo, psUserInfo.Team, psUserInfo.Role, Will.InitPower.PowerType.System.ToString(), Will.OperationType.View);
            if (!bAllow)
            {
                Response.Redirect(_Init.SysRelativePath + StringTable.Get(-781007788)); return;
            }

            StringBuilder sbTemp = new StringBuilder();
            #endregion
            #region Html
            sbTemp.Append(StringTable.Get(-780999163));
            sbTemp.Append(StringTable.Get(-781008881));
            sbTemp.Append(StringTable.Get(-780998963));
            sbTemp.Append(_GetMainMenu(_GetPageRelativePath()));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-780943300));
            sbTemp.Append(StringTable.Get(-780999022));
            sbTemp.Append(StringTable.Get(-780998865));
            sbTemp.Append(StringTable.Get(-780998689) + _Init._GetFileRelativeUrl(StringTable.Get(-780998759)) + StringTable.Get(-781000608) + Will.InitLanguage._GetLan(StringTable.Get(-781000581)) + StringTable.Get(-781000585));
            sbTemp.Append(StringTable.Get(-780943339));
            sbTemp.Append(StringTable.Get(-780934094));
            sbTemp.Append(StringTable.Get(-781000453));
            sbTemp.Append(StringTable.Get(-781000457));
            sbTemp.Append(StringTable.Get(-781000490));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000513));
            sbTemp.Append(_GetSEOMenu(HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781000557));
            sbTemp.Append(StringTable.Get(-781000413));
            sbTemp.Append(StringTable.Get(-780933927));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781049050));
            _GetDomainAndPort();
            if (!_IsLocal())
            {
                sbTemp.Append(StringTable.Get(-780942061));
                var cLinks = cSysInfo.Outlink;
                sbTemp.Append(StringTable.Get(-781008498));
            }
            else
            {
                sbTemp.Append(StringTable.Get(-781048835));
                sbTemp.Append(StringTable.Get(-780934008));
                sbTemp.Append(StringTable.Get(-781046601));
                sbTemp.Append(StringTable.Get(-781008498));
            }
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781046654));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            sbTemp.Append(StringTable.Get(-781008498));
            #endregion
            Response.Write(_GetPageHtml(_GetPageInit(StringTable.Get(-780933805)), _GetPageHead(_GetPageRelativePath()), sbTemp.ToString(), _GetPageFoot(String.Empty), String.Empty, String.Empty + _GetJsScriptCall(StringTable.Get(-780996447)) + string.Empty));
        }
    }
}
