using System.Collections;

/// <summary>
/// Base of the site's user controls: helper objects of their own, and the request, script, skin
/// and sign-in helpers of the InitPage that holds the control.
/// </summary>
public partial class InitControl : System.Web.UI.UserControl
{
    protected Will.Init _Init = new Will.Init();
    protected Will.Con _Con = new Will.Con();
    protected Will.Info _Info = new Will.Info();
    protected Will.Tree _Tree = new Will.Tree();
    protected Will.User _User = new Will.User();

    /// <summary>The page that holds the control.</summary>
    protected InitPage HostPage
    {
        get { return (InitPage)Page; }
    }

    public string _GetSkinUrl(string Path)
    {
        return HostPage._GetSkinUrl(Path);
    }

    public string _GetJsScript(string Code)
    {
        return HostPage._GetJsScript(Code);
    }

    public string _GetJsScript(string Code, bool IsVersioned)
    {
        return HostPage._GetJsScript(Code, IsVersioned);
    }

    public string _GetJsScriptCall(string Name)
    {
        return HostPage._GetJsScriptCall(Name);
    }

    public string _GetJsScriptCall(string Name, bool IsVersioned)
    {
        return HostPage._GetJsScriptCall(Name, IsVersioned);
    }

    public string _GetCookieID()
    {
        return HostPage._GetCookieID();
    }

    public Hashtable _GetLongCookie()
    {
        return HostPage._GetLongCookie();
    }

    public bool _IsAllow(ref Will.User.UserStruct sUse, string Team, string Role, string PowerType, Will.OperationType OT)
    {
        return HostPage._IsAllow(ref sUse, Team, Role, PowerType, OT);
    }

    public string _IsRegRight()
    {
        return HostPage._IsRegRight();
    }
}
