/*
 * Posted-form endpoint that answers with the default page centre markup. The action is lowercased.
 * "loaddefaultpage" writes the centre at once and stops. "insert" first checks Insert rights and
 * adds a first-level web directory from the posted fields. Every other action, including insert,
 * reloads the web directories before writing the centre.
 */
using Newtonsoft.Json;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Will;
using static Will.Info;
using static Will.Power;
using static Will.Tree;
using static Will.User;

public partial class Admin_WebPage_Action_PageManage : InitPage
{
    public void Page_Load(object sender, System.EventArgs e)
    {
        string action = _Init._IsEmpty(this._GetRequestForm("action")) ? "" : this._GetRequestForm("action").ToLower();

        // The web directory code is uppercased before use, so a posted "home" is passed on as
        // "HOME".
        string webDir = _GetRequestForm("web", "").ToUpper();
        string fileCode = _GetRequestForm("fileCode", "");
        string fileName = _GetRequestForm("fileName", "");
        string historyName = _GetRequestForm("historyName", "");

        string ownTeam = _GetRequestForm("ownTeam", "");
        string ownRole = _GetRequestForm("ownRole", "");
        string ownSite = _GetRequestForm("ownSite", "");
        string ownUser = _GetRequestForm("ownUser", "");

        // level defaults to "99" when absent. A non-numeric value makes int.Parse throw
        // FormatException before any action runs.
        int iLevel = int.Parse(_GetRequestForm("level", "99"));

        //载入默认页面目录
        if (action == "loaddefaultpage")
        {
            // This branch returns before the reload below, so loading the default page never
            // refreshes the web directories.
            this.Response.Write( this._LoadDefaultPageCenter());
            return;
        }
        //插入
        if (action == "insert")
        {
            //权限
            UserStruct user = _User._GetUser(_Init.SysDomain, this._GetCookieID());
            // Failing the Insert check redirects and ends the response, so the insert and reload
            // below do not run.
            if (!this._IsAllow(ref user, user.Team, user.Role, ((int)InitPower.PowerType.System).ToString(), OperationType.Insert))
            { this.Response.Redirect(_Init.SysRelativePath + "/AccessLimited.aspx?type=System_Manage"); }
            _InsertFristWebDir(webDir, fileCode, fileName, historyName, 0, "", "", ownTeam, ownRole, ownSite, ownUser);
        }
        //每次加载
        _ReloadWebDir();

        this.Response.Write(this._LoadDefaultPageCenter());
    }
}
