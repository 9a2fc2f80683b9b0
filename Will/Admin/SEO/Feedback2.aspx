<%@ Page Language="C#" Inherits="ASP.Admin_SEO_Feedback2" %>
