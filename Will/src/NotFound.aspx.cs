/*
 * Renders the access-denied page that other pages redirect to. It writes the page init header, the
 * Remend query value HTML-encoded as the shown source, and a script include straight to the
 * response, without any user or permission lookup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using Will;
using static Will.Power;
using static Will.Info;
using static Will.Text;


public partial class Admin_NotFound : InitPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        StringBuilder _sHtmlLink = new StringBuilder();
        _sHtmlLink.Append(_GetPageInit("你没有访问此页面的权限,请从正常路径访问!"));
        _sHtmlLink.Append(@"<table></br></br></br></br></br><tr><td align=""left"">");
        _sHtmlLink.Append(@"<li style=""font-size:16px;"">&nbsp;&nbsp;来源:" + HttpUtility.HtmlEncode(Request.QueryString.Get("Remend")) + "</li>");
        _sHtmlLink.Append(@"</td></tr></table>");
        _sHtmlLink.Append(_GetJsScript(@"WebSite/Admin/Member/index.aspx.htm"));
        Response.Write(_sHtmlLink.ToString());
    }
}
