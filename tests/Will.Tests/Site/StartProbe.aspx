<%@ Page Language="C#" %>
<%-- Test helper, copied into the site root while the site tests run: shows what Application_Start left. --%>
<%
    Will.InitCompany.CompanyStruct company = Will.InitCompany.Company;
    Response.Write("Company=" + company.Name + "\n");
    Response.Write("Admin=" + company.AdminUser + "\n");
    Response.Write("Language=" + company.Language + "\n");
    System.Collections.ArrayList boxes = new Will.Module().CBox;
    Response.Write("CBox=" + (boxes == null ? "null" : boxes.Count.ToString()) + "\n");
    if (boxes != null)
        foreach (string[] box in boxes)
            if (box[1].StartsWith("+")) Response.Write("UserBox=" + box[0] + box[1] + "\n");
    System.Reflection.Assembly[] plugins = new Will.Module().Assemble;
    if (plugins != null)
        foreach (System.Reflection.Assembly plugin in plugins)
            Response.Write("Assemble=" + (plugin == null ? "null" : plugin.GetName().Name) + "\n");
    Response.Write("FullVer=" + Will.Info.SysInfo.FullVer + "\n");
%>
