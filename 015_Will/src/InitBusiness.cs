using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using Will.Control;
using Will.DB;
using Will.Init;
using Will.Power;
using Will.Text;
using Will.User;
using Will.TW;
using Will.Plat;
using Will.Info;
using UserBox;

/// <summary>
/// 请求初始化
/// </summary>
public class InitBusiness : InitData
{
    /// <summary>
    /// Empty constructor; all request initialization behaviour comes from the InitData base class.
    /// </summary>
    public InitBusiness()
    {

    }
    
}
