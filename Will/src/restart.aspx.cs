/*
 * Guards a restart action with a System-level Modify permission and, when the owner check applies,
 * a match between the signed-in passport and the company's admin user. Rejected users are
 * redirected before anything else happens. It then briefly creates and deletes a directory under a
 * configured path, twice, and finally redirects to one of two fixed targets chosen by the cid
 * query value.
 */
using System;
using System.Threading;
using System.Configuration;
using System.IO;

public partial class Admin_Tools_restart : InitPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // 取得用户信息
        Will.User.UserStruct userInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());

        // 判断该用户，是否有此功能的操作权限。
        bool havePower = _IsAllow(ref userInfo, userInfo.Team, userInfo.Role, Will.InitPower.PowerType.System.ToString(), Will.OperationType.Modify);
        if (!havePower)
        {
            // Redirect with default arguments ends the request, so denied users never reach the
            // directory steps.
            Response.Redirect(_Init.SysRelativePath + _Init._App(-781007788));
        }

        // 系统站长的特殊判断
        Will.InitCompany.CompanyStruct wc = Will.InitCompany.Company;
        // Applies only when PageTitle and the user name are both set; the passport must then equal
        // AdminUser, ignoring case.
        if (wc.PageTitle != null && userInfo.Name != null && wc.AdminUser.ToLower() != userInfo.Passport.ToLower())
        {
            Response.Redirect(_Init.SysRelativePath + _Init._App(-781007788));
        }

        // WEB.config文件的备份路径
        string url1;

        // 重启IIS命令文件的备份路径
        string url2;

        // 待重启IIS的公司ID。
        string cid = Request.QueryString.Get(_Init._App(-781002836));

        url1 = ConfigurationManager.AppSettings[_Init._App(-781007760)] + _Init._App(-781007805);
        // If the directory already exists nothing is done; otherwise it is created, kept for 50 ms
        // and removed.
        if (!Directory.Exists(_Init._GetFileLocalPath(url1)))
        {
            Directory.CreateDirectory(_Init._GetFileLocalPath(url1));

            // 等待50毫秒
            Thread.Sleep(50);
            Directory.Delete(_Init._GetFileLocalPath(url1));
        }

        // url2 is built from the same setting and suffix as url1, so after the first block deletes
        // the directory this block normally repeats the create and delete.
        url2 = ConfigurationManager.AppSettings[_Init._App(-781007760)] + _Init._App(-781007805);
        if (!Directory.Exists(_Init._GetFileLocalPath(url2)))
        {
            Directory.CreateDirectory(_Init._GetFileLocalPath(url2));

            // 等待50毫秒
            Thread.Sleep(50);
            Directory.Delete(_Init._GetFileLocalPath(url2));
        }

        // 重启系统的Web.Config文件
        if (cid == _Init._App(-781008352))
        {
            Response.Redirect(_Init._App(-780861659));
        }
        else if (cid == _Init._App(-781008177))
        {
            // 重启此公司的Web.Config文件，此站更新是自动重启，所以此站无需重新。
            Response.Redirect(_Init._App(-780999336));
        }
    }
}
