<%@ Page Language="C#" Inherits="Admin_Tools_SqlEditor_SqlEditor" %>
