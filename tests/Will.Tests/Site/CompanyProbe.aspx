<%@ Page Language="C#" %>
<%-- Test helper, copied into the site root while the site tests run: sets the company's Step that the start loaded. --%>
<%
    Will.InitCompany.CompanyStruct company = Will.InitCompany.Company;
    company.Step = Request.QueryString["step"];
    Will.InitCompany.SetCompany(company);
    Response.Write("Step=" + Will.InitCompany.Company.Step + "\n");
%>
