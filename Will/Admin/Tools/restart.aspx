<%@ Page Language="C#" Inherits="Admin_Tools_restart" %>
