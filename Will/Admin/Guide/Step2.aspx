<%@ Page Language="C#" Inherits="Admin_Guide_Step2" %>
<% Part1(); %>
<% TempInfo(); %>
<form id="form1" runat="server">
<asp:RadioButton ID="RD1" runat="server" GroupName="Install" />
<asp:RadioButton ID="RD2" runat="server" GroupName="Install" />
<input type="text" id="ProductWord" runat="server" />
<input type="hidden" id="Hidden1" runat="server" />
<input type="hidden" id="Hidden2" runat="server" />
<input type="hidden" id="Hidden3" runat="server" />
<input type="hidden" id="Hidden4" runat="server" />
<asp:Button ID="Button0" runat="server" OnClick="Button0_Click" />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" />
</form>
<% Part2(); %>
