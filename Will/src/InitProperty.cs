/*
 * Part of an ASP.NET page class that gives its other partial parts and subclasses five protected
 * Will objects, all created along with the page.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Will;
using Microsoft.JScript;
using Microsoft.Win32;
using System.Web.Script.Serialization;
using System.Net.Mail; 
public partial class InitProperty : System.Web.UI.Page
{
    /// <summary>
    /// These initializers run each time the page is constructed, and ASP.NET builds a new page per
    /// request, so no request shares these objects.
    /// </summary>
    protected Will.Init _Init = new Will.Init();
    protected Will.Con _Con = new Will.Con();
    protected Will.Info _Info = new Will.Info();
    protected Will.Tree _Tree = new Will.Tree();
    protected Will.User _User = new Will.User();    
}
