<%@ Page Language="C#" Inherits="Admin_Guide_Finish" %>
<% Part1(); %>
<form id="form1" runat="server">
<input type="text" id="_CompanyName" runat="server" />
<input type="text" id="_City1" runat="server" />
<input type="hidden" id="_City1H" runat="server" />
<input type="text" id="_City2" runat="server" />
<input type="hidden" id="_City2H" runat="server" />
<input type="text" id="_MasterName" runat="server" />
<input type="text" id="_MasterTel" runat="server" />
<input type="text" id="SoftNum" runat="server" />
<% HowToGet(); %>
<% NowDomain(); %>
<asp:Button ID="Button00" runat="server" OnClick="Button00_Click" />
<asp:Button ID="Button0" runat="server" OnClick="Button0_Click" />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" />
<asp:Button ID="Button6" runat="server" />
</form>
<% Part2(); %>
