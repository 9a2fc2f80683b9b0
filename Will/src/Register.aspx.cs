/*
 * Has an empty Page_Load, so it adds no server-side behaviour and derives from Page rather than
 * InitPage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Will;
using static Will.Power;
using static Will.Text;
using static PinyinConverter;

using Newtonsoft.Json;


public partial class Admin_Register : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
