<%@ Page Language="C#" Inherits="Admin_Box_Action_CBox" %>
