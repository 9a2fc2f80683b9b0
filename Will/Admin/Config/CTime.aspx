<%@ Page Language="C#" Inherits="Admin_Config_CTime" %>
