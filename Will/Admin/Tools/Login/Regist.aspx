<%@ Page Language="C#" Inherits="Admin_Tools_Login_Regist" %>
