/*
 * Logs the visitor out, then redirects. It clears the stored user for this domain and cookie ID
 * and blanks the temporary cookie. Unless NextPageReturn is exactly "1", it goes to the login
 * page; otherwise it goes to NextPageUrl under the site root, falling back to the login page when
 * IsLocalRedirect rejects the joined path.
 */
using System;
using System.Web.UI;
using Will;

public partial class Admin_Tools_Login_Leave : InitPage
{
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Run();
    }
    #region "=======Page_Run======="
    private void Page_Run()
    {
        InitCompany.CompanyStruct company = InitCompany.Company;
        _User._ClearUser(_Init.SysDomain, _GetCookieID());
        _SetTempCookie(string.Empty, string.Empty);

        string NextPageReturn = Request.QueryString.Get("NextPageReturn");
        string NextPageUrl = Request.QueryString.Get("NextPageUrl");

        if (NextPageReturn != "1")
        {
            Response.Redirect(_Init.SysRelativePath + "Tools/Login/Regist.aspx");
            return;
        }

        string target = _Init.SysRelativePath + NextPageUrl;
        if (!IsLocalRedirect(target))
        {
            Response.Redirect(_Init.SysRelativePath + "Tools/Login/Regist.aspx");
            return;
        }

        Response.Redirect(target);

    }

    private static bool IsLocalRedirect(string url)
    {
        // An empty string counts as local; a control character anywhere rejects the URL.
        if (string.IsNullOrEmpty(url)) return true;
        foreach (char c in url)
        {
            if (char.IsControl(c)) return false;
        }
        string u = url.TrimStart().Replace('\\', '/');
        // Once backslashes become slashes, \\host/x turns into //host/x, a host-relative address,
        // so it is refused.
        if (u.StartsWith("//")) return false;
        Uri parsed;
        // Mono reads a path from the root ("/Admin/x.aspx") as an absolute file URI: that is local too.
        return !Uri.TryCreate(u, UriKind.Absolute, out parsed) || (u.StartsWith("/") && parsed.IsFile);
    }
    #endregion
}
