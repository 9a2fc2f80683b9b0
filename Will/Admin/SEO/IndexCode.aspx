<%@ Page Language="C#" Inherits="ASP.Admin_SEO_IndexCode" %>
