/// <summary>
/// The server controls of Admin/Guide/Finish.aspx.
/// </summary>
public partial class Admin_Guide_Finish
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlInputText SoftNum;
    protected global::System.Web.UI.HtmlControls.HtmlInputText _CompanyName;
    protected global::System.Web.UI.HtmlControls.HtmlInputText _City1;
    protected global::System.Web.UI.HtmlControls.HtmlInputText _City2;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden _City1H;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden _City2H;
    protected global::System.Web.UI.HtmlControls.HtmlInputText _MasterName;
    protected global::System.Web.UI.HtmlControls.HtmlInputText _MasterTel;
    protected global::System.Web.UI.WebControls.Button Button00;
    protected global::System.Web.UI.WebControls.Button Button0;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button6;
}
