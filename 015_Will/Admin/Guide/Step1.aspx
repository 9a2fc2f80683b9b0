<%@ Page Language="C#" Inherits="Admin_Guide_Step1" %>
<% Part1(); %>
<form id="form1" runat="server">
<asp:Button ID="Button0" runat="server" OnClick="Button0_Click" />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" />
</form>
<% Part2(); %>
