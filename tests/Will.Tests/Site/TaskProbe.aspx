<%@ Page Language="C#" %>
<%-- Test helper, copied into the site root while the site tests run: one run of the start's timer job with the FeedbackEmail that the query names (the started company's without one), on a new global_asax in a thread of its own, outside any request, as the start's timer runs it. --%>
<%
    Will.InitCompany.CompanyStruct saved = Will.InitCompany.Company;
    Will.InitCompany.CompanyStruct company = saved;
    if (Request.QueryString["mail"] != null) company.FeedbackEmail = Request.QueryString["mail"];
    Will.InitCompany.SetCompany(company);
    try
    {
        System.Threading.Thread timer = new System.Threading.Thread(() => new global_asax().TaskRun(null, null));
        timer.Start();
        timer.Join();
    }
    finally
    {
        Will.InitCompany.SetCompany(saved);
    }
    Response.Write("Ran\n");
%>
