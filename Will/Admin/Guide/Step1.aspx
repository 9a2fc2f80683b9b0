<%@ Page Language="C#" Inherits="Admin_Guide_Step1" %>
<% Part1(); %>
<form id="form1" runat="server" enctype="multipart/form-data">
<input type="text" id="passport" runat="server" />
<input type="text" id="email" runat="server" />
<input type="password" id="pwd" runat="server" />
<input type="password" id="pwdag" runat="server" />
<input type="text" id="pagetitle" runat="server" />
<input type="checkbox" id="Checkbox1" runat="server" />
<input type="text" id="pagedescription" runat="server" />
<input type="text" id="pagekeywords" runat="server" />
<input type="text" id="footinformation" runat="server" />
<input type="file" id="companylogo" runat="server" />
<asp:Label ID="CompanyLogo2" runat="server" />
<input type="text" id="totalspacesize" runat="server" />
<input type="text" id="imagecutsize" runat="server" />
<input type="text" id="imagecutwidth" runat="server" />
<input type="text" id="passtxt" runat="server" />
<select id="lanorder" runat="server"></select>
<input type="checkbox" id="AgreeRule" runat="server" />
<asp:Button ID="Button0" runat="server" OnClick="Button0_Click" />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" />
<asp:Button ID="ButtonD" runat="server" />
</form>
<% Part2(); %>
