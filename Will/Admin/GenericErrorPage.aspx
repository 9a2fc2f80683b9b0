<%@ Page Language="C#" Inherits="Admin_GenericErrorPage" %>
