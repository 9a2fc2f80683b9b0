<%@ Page Language="C#" Inherits="Admin_Disk_Share" %>
