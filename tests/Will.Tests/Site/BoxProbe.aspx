<%@ Page Language="C#" Inherits="InitPage" %>
<%@ Register TagPrefix="will" TagName="CBox" Src="~/Admin/Box/CBox.ascx" %>
<%-- Test helper, copied into the site root while the site tests run: a page that holds the box control, showing the box that the query names. --%>
<will:CBox runat="server" ID="Box" Width="200" Height="100" />
<script runat="server">
    protected void Page_Init(object sender, EventArgs e)
    {
        ((Admin_Box_CBox)FindControl("Box")).CallBox = Request.QueryString["box"];
    }
</script>
