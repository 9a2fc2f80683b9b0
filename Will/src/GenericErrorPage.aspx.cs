/*
 * Writes a bare error page in one response: the init markup for language text 118727, the cookie
 * script from the parent folder, two stylesheets, Common.js and a line break.
 */
using System;
using System.Text;
using Will;

public partial class Admin_GenericErrorPage : InitPage
{
    protected void Page_Load(object sender, System.EventArgs e)
    {
        StringBuilder _Builder = new StringBuilder();

        _Builder.Append(_GetPageInit(118727));
        _Builder.Append("<script language=javascript src=../_fw_cookie.js></script>");
        _Builder.Append("<link href=Common.css rel=stylesheet type=text/css><link href=Control.css rel=stylesheet type=text/css>");
        _Builder.Append("<script language=javascript src=Common.js></script>");
        _Builder.Append("<br>");

        Response.Write(_Builder.ToString());
    }
}
