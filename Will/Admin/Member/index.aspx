<%@ Page Language="C#" Inherits="Admin_Member_index" %>
