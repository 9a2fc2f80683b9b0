/*
 * Emits a small script-only page for the HTML editor. It loads the editor script, then passes the
 * fileName and action query values into it, each escaped with JavaScriptStringEncode so that a
 * quote or line break in them cannot end the string literal.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

using System.Text;

using Will;
using static Will.User;
using static Will.Info;
using static Will.Power;
using static Will.Tree;
using Newtonsoft.Json;

public partial class Admin_Tools_wEditor_HtmlModify : InitPage
{
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }
    private void Page_Load_Run()
    {
        StringBuilder sbHtml = new StringBuilder();
        string action = this._GetRequestQuery("action", "");
        string filePath = Server.UrlDecode(_GetRequestQuery("filepath", "").ToLower());
        string fileName = _GetRequestQuery("fileName", "");

        //如果是父页面之类
        sbHtml.Append(_GetJsScriptCall(@"WillWebEditor/js/wEditor"));

        //追加其他属性
        sbHtml.Append(@"<script>PageJs.wFile.POS.filePath=""" + HttpUtility.JavaScriptStringEncode(fileName) + @""";");
        sbHtml.Append(@"</script>");
        sbHtml.Append(@"<script> _id('" + HttpUtility.JavaScriptStringEncode(action) + @"');");
        sbHtml.Append(@"</script>");
        sbHtml.Append("<br><br>");

        //retrun page code
        Response.Write(_GetPageHtml(_GetPageInit("HTML编辑"), "", sbHtml.ToString(), "", "", ""+_GetJsScript("") , true));
    }
}
