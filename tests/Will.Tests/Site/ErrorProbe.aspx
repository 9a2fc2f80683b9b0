<%@ Page Language="C#" %>
<%-- Test helper, copied into the site root while the site tests run: a page that fails. --%>
<% throw new InvalidOperationException("probe"); %>
