<%@ Page Language="C#" Inherits="Admin_Tools_pwdupdate" %>
