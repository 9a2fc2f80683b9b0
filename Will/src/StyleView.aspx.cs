/*
 * Writes a bare script fragment for the style editor, with no _GetPageHtml wrapper. It emits a tag
 * loading StyleSet.js from the folder named by the SysWebDir app setting, then a call to _id with
 * the escaped action query value.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using Will;
using static Will.Info;
using static Will.Power;
using static Will.Text;
using static Will.Tree;
using static Will.User;
using static Will.TW;

public partial class Admin_Tools_StyleEditor_StyleView : InitPage
{
    public void Page_Load(object sender, System.EventArgs e)
    {
        Page_Run();
    }

    private void Page_Run()
    {
        StringBuilder sbHtml = new StringBuilder();
        string action = this._GetRequestQuery("action", "");

         //读取元素样式
        sbHtml.Append(@"<script src=""" + _Init._GetFileRelativeUrl(System.Configuration.ConfigurationManager.AppSettings["SysWebDir"].ToString() + @"\Tools\StyleEditor\StyleSet.js?v=5.6") + @"""></script>");
        sbHtml.Append(@"<script>");
        sbHtml.Append(@" _id('"+HttpUtility.JavaScriptStringEncode(action)+@"');");
        sbHtml.Append(@"</script>");

        Response.Write(sbHtml.ToString());
    }
}
