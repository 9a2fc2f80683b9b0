<%@ Page Language="C#" Inherits="Admin_Tools_Download_index" %>
