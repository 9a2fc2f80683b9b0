<%@ Page Language="C#" Inherits="Admin_SEO_Feedback" %>
