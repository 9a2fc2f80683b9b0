<%@ Page Language="C#" Inherits="Admin_Admin" %>
