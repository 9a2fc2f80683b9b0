<%@ Page Language="C#" Inherits="InitPage" %>
<%@ Register TagPrefix="will" TagName="CBox" Src="~/Admin/Box/CBox.ascx" %>
<%-- Test helper, copied into the site root while the site tests run: a page that holds the box control, showing the box that the query names with the style that it names. With "fields", the start's registry entry of that box gets that field list (in the form the control parses) while the page runs. --%>
<will:CBox runat="server" ID="Box" Width="200" Height="100" />
<script runat="server">
    string[] entry;
    string saved;

    protected void Page_Init(object sender, EventArgs e)
    {
        Admin_Box_CBox box = (Admin_Box_CBox)FindControl("Box");
        box.CallBox = Request.QueryString["box"];
        box.AStyle = Request.QueryString["style"];
        if (Request.QueryString["fields"] == null) return;
        foreach (string[] registered in new Will.Module().CBox)
            if (registered[1] == box.CallBox) entry = registered;
        saved = entry[5];
        entry[5] = Request.QueryString["fields"];
    }

    protected void Page_Unload(object sender, EventArgs e)
    {
        if (entry != null) entry[5] = saved;
    }
</script>
