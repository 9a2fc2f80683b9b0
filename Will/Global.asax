<%@ Application Inherits="global_asax" Language="C#" %>
