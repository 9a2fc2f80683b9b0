<%@ Page Language="C#" Inherits="Admin_SEO_R301" %>
