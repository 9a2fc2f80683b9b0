<%@ Page Language="C#" Inherits="Admin_Disk_Upload" %>
<% GetCompanyImageInfo(); %>
<form id="form1" runat="server" enctype="multipart/form-data">
<input type="hidden" id="UploadHidden" runat="server" />
<asp:FileUpload ID="FileUpload1" runat="server" />
<asp:CheckBox ID="__ZipAuto" runat="server" />
<asp:CheckBox ID="__ImageAuto" runat="server" />
<asp:CheckBox ID="__ImageCut" runat="server" />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" />
</form>
