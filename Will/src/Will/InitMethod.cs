using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Web;

namespace Will
{
    /// <summary>
    /// The request, cookie, script and skin helpers that InitData and the pages call, over the
    /// page's own helper objects of InitProperty.
    /// </summary>
    public class InitMethod : global::InitProperty
    {
        private const string CookieIDName = "WillCookieID";
        private const string TempCookieName = "WillTemp";
        private const string LongCookieName = "WillLong";
        // The keys of the remembered passport: the sign-in page reads "username", the module
        // pop a hidden string.
        private static readonly string[] PassportKeys = { "username", c.av(-781135831) };

        /// <summary>
        /// A mark that the data methods join to table names, empty or the mark of another copy of
        /// a table ("cht", "0", …, each method its own); they switch it as they go.
        /// </summary>
        protected string TableSuffix = string.Empty;

        /// <summary>A parameter of the site database: the same as Con.OleParam.</summary>
        protected static IDataParameter OleParam(string Name, OleDbType Type, int Size, object Value)
        {
            return Con.OleParam(Name, Type, Size, Value);
        }

        /// <summary>A value as a parameter takes it: null becomes DBNull.</summary>
        protected object ToDbValue(object Value)
        {
            return Value ?? DBNull.Value;
        }

        protected object ParamValue(object Value)
        {
            return ToDbValue(Value);
        }

        protected object doFilterValue(object Value)
        {
            return ToDbValue(Value);
        }

        protected object ToVarChar(object Value)
        {
            return ToDbValue(Value);
        }

        protected object Cprpcrypt(object Value)
        {
            return ToDbValue(Value);
        }

        /// <summary>A posted form field; empty when it is missing.</summary>
        public string _GetRequestForm(string Key)
        {
            return _GetRequestForm(Key, string.Empty);
        }

        public string _GetRequestForm(string Key, string Default)
        {
            string value = Request.Form[Key];
            return value ?? Default;
        }

        /// <summary>A query-string field; empty when it is missing.</summary>
        public string _GetRequestQuery(string Key)
        {
            return _GetRequestQuery(Key, string.Empty);
        }

        public string _GetRequestQuery(string Key, string Default)
        {
            string value = Request.QueryString[Key];
            return value ?? Default;
        }

        /// <summary>
        /// A script element: a file (a path ending in .js, with or without a query) is included,
        /// anything else runs as code.
        /// </summary>
        public string _GetJsScript(string Code)
        {
            return _GetJsScript(Code, false);
        }

        public string _GetJsScript(string Code, bool IsVersioned)
        {
            if (Code != null && (Code.EndsWith(".js") || Code.IndexOf(".js?") != -1))
            {
                return "<script type=\"text/javascript\" src=\"" + _Init.SysRelativePath + Code + (IsVersioned ? Version(Code) : string.Empty) + "\"></script>";
            }
            return "<script type=\"text/javascript\">" + Code + "</script>";
        }

        /// <summary>
        /// A call of the site's scripts: a statement (a call, an assignment) runs as code; a name is the script file
        /// Admin/JavaScript/{name}.js, with the company's script version when IsVersioned.
        /// </summary>
        public string _GetJsScriptCall(string Name)
        {
            return _GetJsScriptCall(Name, false);
        }

        public string _GetJsScriptCall(string Name, bool IsVersioned)
        {
            if (Name != null && Name.IndexOfAny(new char[] { '(', ';', '=' }) != -1)
            {
                return _GetJsScript(Name);
            }
            string file = "Admin/JavaScript/" + Name + ".js";
            return "<script type=\"text/javascript\" src=\"" + _Init.SysRelativePath + file + (IsVersioned ? Version(file) : string.Empty) + "\"></script>";
        }

        private static string Version(string File)
        {
            return (File.IndexOf('?') == -1 ? "?v=" : "&v=") + InitCompany.Company.JsVersion;
        }

        /// <summary>A file of the company's skin: Skin/{SkinPath}{Path} under the site.</summary>
        public string _GetSkinUrl(string Path)
        {
            return _Init.SysRelativePath + "Skin/" + InitCompany.Company.SkinPath + Path;
        }

        /// <summary>A message's icon: the skin's picture of success or of a fault.</summary>
        public string _GetMesIcon(bool IsSuccess)
        {
            return "<img src=\"" + _GetSkinUrl(IsSuccess ? "/Images/Success.gif" : "/Images/Wrong.gif") + "\" alt=\"\" />";
        }

        /// <summary>The page's path below the site root, as in "Admin/Tools/index.aspx".</summary>
        public string _GetPageRelativePath()
        {
            return Request.AppRelativeCurrentExecutionFilePath.TrimStart('~', '/');
        }

        /// <summary>A page name for a title: its pinyin, as URLs carry it.</summary>
        public string _GetAutoPageName(string Name)
        {
            return PinyinConverter._GetCha(Name ?? string.Empty);
        }

        /// <summary>The host that the request came to, with its port: the application's _GetDomainAndPort.</summary>
        public string _GetDomainAndPort()
        {
            return ((global_asax)Context.ApplicationInstance)._GetDomainAndPort();
        }

        public string _GetIp()
        {
            return Request.UserHostAddress;
        }

        /// <summary>The visitor's operating system and browser with its version.</summary>
        public string[] _GetOSAndBrowse()
        {
            HttpBrowserCapabilities browser = Request.Browser;
            return new string[] { browser.Platform, browser.Browser + " " + browser.Version };
        }

        /// <summary>
        /// The visitor's cookie ID, which signed-in users are kept under; a new visitor gets one.
        /// </summary>
        public string _GetCookieID()
        {
            HttpCookie cookie = Request.Cookies[CookieIDName];
            if (cookie != null && !_Init._IsEmpty(cookie.Value))
            {
                return cookie.Value;
            }
            string id = Guid.NewGuid().ToString("N");
            SetCookie(CookieIDName, id, DateTime.MinValue);
            return id;
        }

        /// <summary>The values of the session's sign-in cookie.</summary>
        public Hashtable _GetTempCookie()
        {
            return CookieValues(TempCookieName);
        }

        /// <summary>Sets the session's sign-in cookie to the visitor and the pass key.</summary>
        public void _SetTempCookie(string CookieID, string PassKey)
        {
            HttpCookie cookie = new HttpCookie(TempCookieName);
            cookie.Values["CookieID"] = CookieID;
            cookie.Values["PassKey"] = PassKey;
            cookie.Path = _Init.SysRelativePath;
            Response.Cookies.Set(cookie);
        }

        /// <summary>
        /// The values of the lasting sign-in cookie; the passport it remembers is always there
        /// under each of its keys (empty when nobody is remembered).
        /// </summary>
        public Hashtable _GetLongCookie()
        {
            Hashtable values = CookieValues(LongCookieName);
            foreach (string key in PassportKeys)
            {
                if (values[key] == null)
                {
                    values[key] = string.Empty;
                }
            }
            return values;
        }

        /// <summary>
        /// Signs the visitor in with passport and a new pass key (see _SetLandCookie2). Gives the
        /// new cookie ID and the pass key.
        /// </summary>
        public string[] _SetLandCookie(string Passport)
        {
            return _SetLandCookie2(Passport, Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Signs the visitor in with passport and pass key: a new cookie ID, the session cookie and
        /// the lasting cookie that remembers the passport for the company's cookie time (in days).
        /// Gives the new cookie ID and the pass key.
        /// </summary>
        public string[] _SetLandCookie2(string Passport, string PassKey)
        {
            string id = Guid.NewGuid().ToString("N");
            SetCookie(CookieIDName, id, DateTime.MinValue);
            _SetTempCookie(id, PassKey);
            HttpCookie cookie = new HttpCookie(LongCookieName);
            foreach (string key in PassportKeys)
            {
                cookie.Values[key] = Passport;
            }
            cookie.Path = _Init.SysRelativePath;
            int days = InitCompany.Company.CookieTimeOut;
            if (days > 0)
            {
                cookie.Expires = DateTime.Now.AddDays(days);
            }
            Response.Cookies.Set(cookie);
            return new string[] { id, PassKey };
        }

        /// <summary>Writes base-64 text into a file as the bytes that it encodes.</summary>
        public void base64Decode(string FilePath, string Base64)
        {
            File.WriteAllBytes(FilePath, Convert.FromBase64String(Base64));
        }

        private Hashtable CookieValues(string Name)
        {
            Hashtable values = new Hashtable();
            HttpCookie cookie = Request.Cookies[Name];
            if (cookie != null)
            {
                foreach (string key in cookie.Values.AllKeys)
                {
                    if (key != null)
                    {
                        values[key] = cookie.Values[key];
                    }
                }
            }
            return values;
        }

        private void SetCookie(string Name, string Value, DateTime Expires)
        {
            HttpCookie cookie = new HttpCookie(Name, Value);
            cookie.Path = _Init.SysRelativePath;
            if (Expires != DateTime.MinValue)
            {
                cookie.Expires = Expires;
            }
            Response.Cookies.Set(cookie);
            Request.Cookies.Set(cookie);
        }
    }
}
