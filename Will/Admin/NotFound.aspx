<%@ Page Language="C#" Inherits="Admin_NotFound" %>
