<%@ Page Language="C#" Inherits="Admin_Wrong" %>
