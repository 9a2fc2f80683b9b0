<%@ Page Language="C#" Inherits="Admin_SEO_Rules" %>
