<%@ Page Language="C#" %>
<%-- Test helper, copied into the site root while the site tests run: sets the company's Step that the start loaded, and its AdminUser when the query names one. --%>
<%
    Will.InitCompany.CompanyStruct company = Will.InitCompany.Company;
    company.Step = Request.QueryString["step"];
    if (Request.QueryString["admin"] != null) company.AdminUser = Request.QueryString["admin"];
    Will.InitCompany.SetCompany(company);
    Response.Write("Step=" + Will.InitCompany.Company.Step + "\n");
%>
