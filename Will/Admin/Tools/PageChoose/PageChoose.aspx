<%@ Page Language="C#" Inherits="Admin_Tools_PageChoose_PageChoose" %>
