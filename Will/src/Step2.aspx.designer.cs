/// <summary>
/// The server controls of Admin/Guide/Step2.aspx.
/// </summary>
public partial class Admin_Guide_Step2
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.RadioButton RD1;
    protected global::System.Web.UI.WebControls.RadioButton RD2;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden Hidden2;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden Hidden3;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden Hidden4;
    protected global::System.Web.UI.HtmlControls.HtmlInputText ProductWord;
    protected global::System.Web.UI.WebControls.Button Button0;
    protected global::System.Web.UI.WebControls.Button Button1;
}
