<%@ Page Language="C#" Inherits="InitPage" %>
<%-- Test helper, copied into the site root while the site tests run: who the site takes the visitor for. --%>
<%
    Will.User.UserStruct user = _User._GetUser(_Init.SysDomain, _GetCookieID());
    Response.Write("Passport=" + user.Passport + "\n");
    Response.Write("Name=" + user.Name + "|Team=" + user.Team + "|Role=" + user.Role + "|Email=" + user.Email + "\n");
%>
