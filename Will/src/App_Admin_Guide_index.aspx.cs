/*
 * Runs the first guide step. Each load makes sure the Temp/Manage folder exists, moves a missing
 * or "300" step to "360" and reports step 1 to the registration service. It then checks that the
 * visitor may run the guide, jumps to Finish.aspx for the later steps, and otherwise writes the
 * licence-agreement page. Every step change goes both to the database through _UpdateCompanyStep
 * and to the shared InitCompany.Company through InitCompany.SetCompany.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.IO;
using System.Data.OleDb;

using Newtonsoft.Json;

using Will;

public partial class Admin_Guide_index : InitPage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// User name and password placed in the service header for the step-1 call.
    /// </summary>
    private string[] ReSer = { "YOUR_SERVICE_USER", "YOUR_SERVICE_PASSWORD" };

    #region Page_Load.....
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }
    /// <summary>
    /// Builds the whole page in code. Each Response.Redirect ends the response, so nothing after a
    /// redirect is written.
    /// </summary>
    private void Page_Load_Run()
    {
        // Returns a row containing 1 only when dbo.Will_State exists as a user table.
        DataSet uDs = _Con._ExecuteDataset((Will.DBSource)DBCon.WillApp, "select 1 from dbo.Sysobjects where ID = object_id(N'[dbo].[Will_State]') and OBJECTPROPERTY(ID, N'IsUserTable') = 1");
        int TAll = uDs.Tables.Count;

        if (TAll.ToString() == "300")
        {
            _BuildTableAll();
        }

        StringBuilder cCode = new StringBuilder();

        InitCompany.CompanyStruct CompanyStruct = new InitCompany.CompanyStruct();
        CompanyStruct = InitCompany.Company;

        // Folder creation and the service call share one try block: a failure creating the folder
        // also skips the call, and all errors are hidden.
        try
        {
            if (!Directory.Exists(_Init._GetFileLocalPath("Temp/Manage/")))
            {
                Directory.CreateDirectory(_Init._GetFileLocalPath("Temp/Manage/"));
            }

            if (CompanyStruct.Step == "300" || CompanyStruct.Step == null)
            {
                WILL_RWS.RWS _ReSer = new WILL_RWS.RWS();
                _ReSer.Url = Info.SysInfo.RegSerSysInfo;
                WILL_RWS.WillHeader _WillHeader = new WILL_RWS.WillHeader();
                _WillHeader.Username = this.ReSer[0];
                _WillHeader.Password = this.ReSer[1];
                _ReSer.WillHeaderValue = _WillHeader;
                _ReSer.New310SetStep(1);
            }
        }
        catch
        {
        }

        // The local step moves to "360" even when the service call above failed.
        if (CompanyStruct.Step == "300" || CompanyStruct.Step == null)
        {
            this._UpdateCompanyStep("360");
            CompanyStruct.Step = "360";
            InitCompany.SetCompany(CompanyStruct);
        }
        
        cCode.Append(_GetPageInit("Main"));
        cCode.Append(_GetCssLink("Core/Css/iNet/Admin.css?v=709"));
        cCode.Append(_GetCssLink("Core/Css/iNet/Guide/Index.css?v=709"));
        cCode.Append("</head>");
        cCode.Append("<body>");
        cCode.Append(_GetPageHead(_GetPageRelativePath(), false));
        cCode.Append("<table width=\"800\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\" class=\"Main\">");
        cCode.Append("<tr bgcolor=\"#FFFFFF\" style=\"height: 30px;\">");
        cCode.Append("<td colspan=\"2\" style=\"color:#676767; font-size:14px;\">开始使用 (1 of 4)</td>");
        cCode.Append("</tr>");
        cCode.Append("<tr style=\"height:1px; background-color:#e1e1e1;\">");
        cCode.Append("<td colspan=\"2\" style=\"background-color:#FFFFFF;\"></td>");
        cCode.Append("</tr>");
        cCode.Append("<tr bgcolor=\"#FFFFFF\">");
        cCode.Append("<td colspan=\"2\" style=\"padding:0px 0px 0px 23px;\">");
        cCode.Append("");

        User.UserStruct LookUser = _User._GetUser(_Init.SysDomain, _GetCookieID());
        if ((CompanyStruct.PageTitle != null) && (LookUser.Name != null))
        {
            // A signed-in user without a passport goes to the login page, with newurl pointing
            // back to this guide.
            if (LookUser.Passport == null)
            {
                Response.Redirect("/User/Passport.aspx?newurl=/Admin/Guide/index.aspx");
            }

            if (CompanyStruct.AdminUser.ToLower() != LookUser.Passport.ToLower())
            {
                // With no admin recorded yet, the install folder under the RootAutofile setting is
                // created, held for 50 ms and deleted, but only when it did not already exist.
                // Errors there are not caught, and the visitor then still needs system read
                // permission.
                if (_Init._IsEmpty(CompanyStruct.AdminUser.ToLower()))
                {
                    string _CreateDir = ConfigurationManager.AppSettings["RootAutofile"] + "Guide/Install"; //安装时文件
                    if (!Directory.Exists(_Init._GetFileLocalPath(_CreateDir)))
                    {
                        Directory.CreateDirectory(_Init._GetFileLocalPath(_CreateDir));
                        System.Threading.Thread.Sleep(50);
                        Directory.Delete(_Init._GetFileLocalPath(_CreateDir));
                    }

                    bool hadPowerSys = _IsAllow(ref LookUser, LookUser.Team, LookUser.Role, InitPower.PowerType.System.ToString(), OperationType.Read);
                    if (!hadPowerSys)
                    {
                        Response.Redirect(_Init.SysRelativePath + "un_powered.htm");
                    }
                }
                else
                {
                    // Once an admin is recorded, any other user is refused whatever the step,
                    // because both branches redirect to the same page.
                    if (CompanyStruct.Step == "141")
                    {
                        Response.Redirect(_Init.SysRelativePath + "un_powered.htm");
                    }
                    else
                    {
                        Response.Redirect(_Init.SysRelativePath + "un_powered.htm");
                    }
                }
            }


        }

        // Companies already at step "121", "98" or "141" skip straight to the finish step.
        if (CompanyStruct.Step == "121" || CompanyStruct.Step == "98" || CompanyStruct.Step == "141")
        {
            Response.Redirect("Finish.aspx");
        }

        cCode.Append("");
        cCode.Append("</td>");
        cCode.Append("</tr>");
        cCode.Append("<tr bgcolor=\"#FFFFFF\">");
        cCode.Append("<td style=\"padding:0px 32px 0px 23px;\" align=\"left\">");
        cCode.Append("");
        string _Link = Info.SysInfo.EnName + "_" + Info.SysInfo.MainVer;
        cCode.Append("  <div> 请仔细阅读 <a class=\"LicenceShow\" href=\"javascript:\">《" + Info.SysInfo.CnName + " 软件许可协议》</a>。</div>");
        cCode.Append("  <div class=\"LicenceCheck\">");
        // The licence file name joins EnName and MainVer with an underscore; for example, "A" and
        // "1" give Core/Licence/A_1.html.
        cCode.Append("  <iframe name=\"_IfmAdmin9\" id=\"_IfmAdmin9\" run=\"run\" src=\"Core/Licence/"+ _Link + ".html\"></iframe>");
        cCode.Append("  </div>");
        // The radio button carries, in its href, script that focuses and clicks the element with
        // id Button00.
        cCode.Append("  <div class=\"LicenceRadio\"><input id=\"Radio1\" type=\"radio\" name=\"Radio1\" class=\"radio\" run=\"run\" href=\"javascript:document.getElementById('Button00').focus();document.getElementById('Button00').click();\"/><label for=\"Radio1\">我已阅读并遵照执行许可协议中的条款。</label></div>");
        cCode.Append(_GetPageFoot(""));

        cCode.Append("</td>");
        cCode.Append("</tr>");
        cCode.Append("</table>");
        cCode.Append("</body>");
        cCode.Append("</html>");
        cCode.Append("");
        Response.Write(cCode.ToString());
    }
    #endregion
}
