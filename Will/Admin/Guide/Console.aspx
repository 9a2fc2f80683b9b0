<%@ Page Language="C#" Inherits="Admin_Guide_Console" %>
