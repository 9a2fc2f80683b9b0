<%@ Page Language="C#" Inherits="InitPage" %>
<%-- Test helper, copied into the site root while the site tests run: the page base's rights rules. --%>
<%
    // The allowed marker and the range separator of the rights are hidden strings (keys 465517551
    // and 465517527): the separator joins Range to the last entry, so a plain entry goes last.
    string team = "probe-" + Guid.NewGuid().ToString("N");
    new Will.Power()._AddPower(team, "System_Info_Article,0,465517551|probe-area,north", "", true);
    Will.User.UserStruct user = new Will.User.UserStruct();
    Response.Write("Editor=" + _IsAllow(ref user, team, "r", "System_Info_Article", Will.OperationType.操作) + "\n");
    Response.Write("EditorNone=" + _IsAllow(ref user, team, "r", "System_Info_Article", Will.OperationType.无) + "\n");
    Response.Write("Visitor=" + _IsAllow(ref user, "probe-nobody", "r", "System_Info_Article", Will.OperationType.操作) + "\n");
%>
