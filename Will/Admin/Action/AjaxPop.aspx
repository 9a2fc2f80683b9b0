<%@ Page Language="C#" Inherits="Admin_Action_AjaxPop" %>
