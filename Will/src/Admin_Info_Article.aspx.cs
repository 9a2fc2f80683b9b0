/*
 * Renders an admin page for articles, and only for users who hold the System power at the Style_3
 * operation level. It loads the current user from the cookie ID, checks the power, and reads the
 * query-string filters. It then builds the menu tree cache and wraps a main-menu fragment in the
 * shared page layout, which it writes straight to the response.
 */
using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using Newtonsoft.Json;
using Will;

public partial class Admin_Info_Article : InitPage
{
    /// <summary>
    /// 页面初始化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }
    /// <summary>
    /// Page_Load_Run
    /// </summary>
    private void Page_Load_Run()
    {
        // The user record is resolved from the site domain plus the ID stored in the visitor's
        // cookie, so it depends on a prior login having set that cookie.
        Will.User.UserStruct Mystruct = _User._GetUser(_Init.SysDomain,
            _GetCookieID());
        //判断权限
        bool System_IsRoot = _IsAllow(ref Mystruct,
            Mystruct.Team, Mystruct.Role, Will.InitPower.PowerType.System.ToString(), OperationType.Style_3);
        //检验是否登录
        if (!System_IsRoot)
        {
            // Response.Redirect(string) ends the response, so for a user without the power none of
            // the HTML below is built or written.
            Response.Redirect(_Init.SysRelativePath + c.av(-781007788));
        }

        StringBuilder strHtml = new StringBuilder();
        //获取用户信息
        Will.InitCompany.CompanyStruct myCompany = Will.InitCompany.Company;
        //获取GET(ID)
        if (!_Init._IsEmpty(Request.QueryString.Get("id")))
        {
            string GetID = Request.QueryString.Get("id");
        }
        //获取GET(MainID)
        if (!_Init._IsEmpty(Request.QueryString.Get("mainid")))
        {
            string GetMainID = Request.QueryString.Get("mainid");
        }
        //获取GET(strRID)
        if (!_Init._IsEmpty(Request.QueryString.Get(c.av(-781008382))))
        {
            string GetstrRID = Request.QueryString.Get(c.av(-781008382));
        }
        //获取GET(strTimeTreeID)
        if (!_Init._IsEmpty(Request.QueryString.Get("dtreeid")))
        {
            string GetstrTimeTreeID = Request.QueryString.Get("dtreeid");
        }
        //获取GET(strKeyword)
        if (!_Init._IsEmpty(Request.QueryString.Get(c.av(-781008160))))
        {
            string GetstrKeyword = Request.QueryString.Get(c.av(-781008160));
        }
        //获取GET(strKeyword)
        if (!_Init._IsEmpty(Request.QueryString.Get(c.av(-781008135))))
        {
            string Getstr = Request.QueryString.Get(c.av(-781008135));
        }
        //获取GET(string)
        if (!_Init._IsEmpty(Request.QueryString.Get("diskostype")))
        {
            string Getdiskotype = Request.QueryString.Get("diskostype");
        }
        //同一频道(如果大于10条 默认一周有效)
        else if (!_Init._IsEmpty(Mystruct.DiskListType))
        {
            string GetUserdiskotype = Mystruct.DiskListType.ToString();
        }

        //绑定栏目
        Will.Tree._GetTree(TreeType.Menu);


        //开始输出
        strHtml.Append(c.av(-780999163));
        strHtml.Append(c.av(-781008881));
        strHtml.Append(c.av(-780998963));
        // The main menu is generated from this page's own relative path, so the menu can reflect
        // where the page sits.
        strHtml.Append(_GetMainMenu(_GetPageRelativePath()));
        strHtml.Append(c.av(-781008498));


        #region 栏目设置权限
        //栏目统计
        strHtml.Append(c.av(-781046466));
        //InputAdd
        strHtml.Append(c.av(-780908521));
        #endregion

        strHtml.Append(c.av(-781008498));
        strHtml.Append(c.av(-781008498));

        // The layout is assembled from init, head, the built body, and a footer given an empty
        // argument; the final two arguments are empty strings.
        Response.Write(_GetPageHtml(_GetPageInit(c.av(-781116289)), _GetPageHead(_GetPageRelativePath())
        , strHtml.ToString(), _GetPageFoot(string.Empty), "", ""));
    }
}
