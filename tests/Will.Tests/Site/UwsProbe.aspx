<%@ Page Language="C#" %>
<%-- Test helper, copied into the site root while the site tests run: the update-service client as the site makes it. --%>
<%
    Will_NoIIS_Controler.WILL_UWS.UWS uws = new Will_NoIIS_Controler.WILL_UWS.UWS();
    uws.WillHeaderValue = new Will_NoIIS_Controler.WILL_UWS.WillHeader();
    Response.Write("Url=" + uws.Url + "\n");
    try
    {
        Response.Write("Version=" + uws.GetNewVersion() + "\n");
    }
    catch (Exception e)
    {
        Response.Write("Refused=" + e.GetType().Name + ": " + e.Message + "\n");
    }
%>
