<%@ Page Language="C#" Inherits="Admin_WebPage_PageCenter" %>
