<%@ Page Language="C#" Inherits="Admin_WebPage_Action_PageManage" %>
