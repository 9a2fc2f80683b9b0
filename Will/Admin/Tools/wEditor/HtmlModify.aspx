<%@ Page Language="C#" Inherits="Admin_Tools_wEditor_HtmlModify" %>
