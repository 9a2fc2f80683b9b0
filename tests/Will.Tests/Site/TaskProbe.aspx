<%@ Page Language="C#" %>
<%-- Test helper, copied into the site root while the site tests run: one run of the start's timer job with the FeedbackEmail that the query names. --%>
<%
    Will.InitCompany.CompanyStruct saved = Will.InitCompany.Company;
    Will.InitCompany.CompanyStruct company = saved;
    company.FeedbackEmail = Request.QueryString["mail"];
    Will.InitCompany.SetCompany(company);
    try
    {
        ((global_asax)Context.ApplicationInstance).TaskRun(null, null);
    }
    finally
    {
        Will.InitCompany.SetCompany(saved);
    }
    Response.Write("Ran\n");
%>
