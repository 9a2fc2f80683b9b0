/// <summary>
/// The server controls of Admin/Disk/Upload.aspx.
/// </summary>
public partial class Admin_Disk_Upload
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden UploadHidden;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.CheckBox __ZipAuto;
    protected global::System.Web.UI.WebControls.CheckBox __ImageAuto;
    protected global::System.Web.UI.WebControls.CheckBox __ImageCut;
    protected global::System.Web.UI.WebControls.Button Button1;
}
