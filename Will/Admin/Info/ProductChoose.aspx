<%@ Page Language="C#" Inherits="Admin_Info_ProductChoose" %>
