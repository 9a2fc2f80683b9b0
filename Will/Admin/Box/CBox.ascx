<%@ Control Language="C#" Inherits="Admin_Box_CBox" %>
<% Show(); %>
