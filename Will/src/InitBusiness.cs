/*
 * Declares InitBusiness, an InitData subclass that adds no members of its own.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using static Will.Init;
using static Will.Power;
using static Will.Text;
using static Will.User;
using static Will.TW;
using static Will.Info;
using UserBox;

/// <summary>
/// 请求初始化
/// </summary>
public class InitBusiness : InitData
{
    /// <summary>
    /// Adds no setup beyond the implicit call to InitData's parameterless constructor.
    /// </summary>
    public InitBusiness()
    {

    }
    
}
