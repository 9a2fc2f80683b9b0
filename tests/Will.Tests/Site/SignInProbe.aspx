<%@ Page Language="C#" Inherits="InitPage" %>
<%-- Test helper, copied into the site root while the site tests run: signs the visitor in through the site's own calls, as the passport the query names, with a disk of the size it names (in MB). --%>
<%
    string[] land = _SetLandCookie(Request.QueryString["passport"]);
    Will.User.UserStruct user = new Will.User.UserStruct();
    user.Domain = _Init.SysDomain;
    user.CookieID = land[0];
    user.Passport = Request.QueryString["passport"];
    user.Team = "probe";
    user.ActionTime = DateTime.Now;
    user.DiskSize = int.Parse(Request.QueryString["disk"]);
    _User._AddUser(_Init.SysDomain, land[0], user);
    Response.Write("SignedIn=" + user.Passport + "\n");
%>
