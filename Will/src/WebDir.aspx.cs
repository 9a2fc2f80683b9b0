/*
 * JSON endpoint for loading web directories. messageFormat wraps a result in a ReParas object.
 * Page_Load_Run fills one only for the lowercased "loaddefaultdir" action and puts the directory
 * markup in Message. For any other action reParas stays null, and JsonConvert writes the literal
 * null.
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

public partial class Admin_WebPage_Action_WebDir : InitPage
{
    public class ReParas
    {
        public string Result { get;set; }
        public string Message { get; set; }
        public string Object { get; set; }
    }

    #region 回传
    /// <summary>
    /// On success the message passes through unchanged. On failure the message gets the icon from
    /// _GetMesIcon(false) in front and two line breaks after, so "failed" becomes the icon, a
    /// space, "failed" and two br tags.
    /// </summary>
    private ReParas messageFormat(bool success,string obj,string mes)
    {
        ReParas rtJson = new ReParas();
        if (success)
        {
            rtJson.Result = "success";
            rtJson.Message = mes;
        }
        else
        {
            rtJson.Result = "error";
            rtJson.Message = _GetMesIcon(success);
            rtJson.Message = rtJson.Message + " " + mes + "<br><br>";
        }

        rtJson.Object = obj;
        return rtJson;
    }
    #endregion
    public void Page_Load(object sender, System.EventArgs e)
    {
        Page_Load_Run();
    }
    private void Page_Load_Run()
    {
        string action = _Init._IsEmpty(this._GetRequestForm("action")) ? "" : this._GetRequestForm("action");
        bool success = false;

        // An empty or missing dirPath becomes "", and that value goes to _LoadDefaultWebDir.
        string dirPath = _Init._IsEmpty(this._GetRequestForm("dirPath")) ? "" : this._GetRequestForm("dirPath");
        
        ReParas reParas = null;

        action = action.ToLower();
        //载入默认目录
        if (action == "loaddefaultdir")
        {
            success = true;
            reParas = messageFormat(success, "", this._LoadDefaultWebDir(dirPath));
        }


        string jsonResult = JsonConvert.SerializeObject(reParas);
        this.Response.Write(jsonResult);
    }
}
