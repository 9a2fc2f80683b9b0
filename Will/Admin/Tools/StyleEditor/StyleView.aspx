<%@ Page Language="C#" Inherits="Admin_Tools_StyleEditor_StyleView" %>
