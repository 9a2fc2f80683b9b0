/// <summary>
/// The server controls of Admin/index.aspx.
/// </summary>
public partial class Admin_index
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.TextBox passport;
    protected global::System.Web.UI.WebControls.TextBox pwd;
    protected global::System.Web.UI.WebControls.Button login;
}
