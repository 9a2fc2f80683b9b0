<%@ Page Language="C#" Inherits="Admin_index" %>
<% Part1(); %>
<form id="form1" runat="server">
<asp:TextBox ID="passport" runat="server" />
<asp:TextBox ID="pwd" runat="server" TextMode="Password" />
<asp:Button ID="login" runat="server" OnClick="login_Click" />
</form>
<% Show1(); %>
<% Show2(); %>
