/*
 * Page class whose Page_Load does nothing, so requests to it get no response content.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Will;
using static Will.User;

public partial class Admin_Action_UserCometDo : InitPage
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
