<%@ Page Language="C#" Inherits="Admin_Register" %>
