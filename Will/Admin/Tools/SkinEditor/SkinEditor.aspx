<%@ Page Language="C#" Inherits="Admin_Tools_SkinEditor_SkinEditor" %>
