/*
 * Renders the visit statistics page of the SEO interaction area. After the permission check and
 * the shared layout with the interaction menu, it reads a count DataSet from _GetAllCount and the
 * time elapsed since company.BeginTime. It then writes a table with the start time, the total
 * count, and a rounded-up average per hour or per day.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Will;

public partial class Admin_SEO_Statistics : InitPage
{
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }
    #region "=======Page_Load_Run======="
    private void Page_Load_Run()
    {
        InitCompany.CompanyStruct company = InitCompany.Company;
        User.UserStruct userInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());
        //>>>>>权限>>>>>>>>>>>>>
        Boolean IsAllow;
        IsAllow = _IsAllow(ref userInfo, userInfo.Team, userInfo.Role, InitPower.PowerType.System.ToString(),OperationType.List);
        // Response.Redirect(url) ends the response, so denied users never reach the count query.
        if(!IsAllow){
            Response.Redirect(_Init.SysRelativePath + "Tools/Login/Regist.aspx");
        }
        //========页面公共区域==========
        System.Text.StringBuilder cStr = new System.Text.StringBuilder();
        //--1.内容--
        cStr.Append("\r\n");
        cStr.Append("<div id=\"page-content\" class=\"page-content\">\r\n");
        //Position
        cStr.Append(_GetMainMenu(_GetPageRelativePath()));
        //--divHead end
        cStr.Append("</div>\r\n");
        //--divMain--
        cStr.Append("<div class=\"main-container\">\r\n");
        //左侧菜单
        cStr.Append("<div class=\"sidebar em9 mh\">\r\n");
        cStr.Append("<div class=\"sidebar-shortcuts\">\r\n");
        cStr.Append("	<div class=\"sidebar-shortcuts-large\" style=\"display:block\">\r\n");
        cStr.Append("	<img src=\""
            + _Init._GetFileRelativeUrl("Images/Default/user.png")
            + "\" />"
            + InitLanguage._GetLan("操作者：")
            + "\r\n");
        cStr.Append("    </div>\r\n");
        cStr.Append("</div>\r\n");
        //conMenuLeft
        cStr.Append("<ul id=\"conMenuLeft\" class=\"nav nav-list\">\r\n");
        //==INTERACT-menu
        cStr.Append(_GetSEOInteractMenu(System.Web.HttpContext.Current.Request.Url.AbsolutePath.ToString().Substring(1)));
        //==LIST 显示条件
        cStr.Append("<li class=\"line-without\">\r\n");
        // This menu entry links to javascript:void(0), so clicking it does nothing.
        cStr.Append("<a href=\"javascript:void(0)\">\r\n");

        cStr.Append("</a>\r\n");
        cStr.Append("</li>\r\n");


        //--conMenuLeft End
        cStr.Append("</ul>\r\n");
        cStr.Append("</div>\r\n");




        //右侧Left菜单区域
        cStr.Append("<div class=\"main-content em82\">\r\n");

        //--无菜单

        cStr.Append("<div id=\"divMain\" class=\"mh ovauto\" style=\"margin:5px;\">\r\n");
        //========页面内容区域==========
        cStr.Append("<div class=\"em99\">\r\n");
        cStr.Append("    <div class=\"box z1\">\r\n");
        cStr.Append("		<span class=\"pagetitle\" title=\"访问统计\">访问统计</span>\r\n");
        cStr.Append("    </div>\r\n");
        cStr.Append("    <p>\r\n");
        //table
        cStr.Append("<table class=\"table table-bordered table-striped\" title=\"网站总体访问统计\">\r\n");
        // The header names five columns; each data row below fills all five cells, some with a
        // full-width space.
        cStr.Append("<tr class=\"hui\">\r\n");
        cStr.Append("   <th align=\"center\">统计项目</th>\r\n");
        cStr.Append("   <th align=\"center\">访问量</th>\r\n");
        cStr.Append("   <th align=\"center\">日平均</th>\r\n");
        cStr.Append("   <th align=\"center\">所占比例</th>\r\n");
        cStr.Append("   <th align=\"center\">详情</th>\r\n");

        cStr.Append("</tr>\r\n");

        //--Statistics DataSe
        DataSet ds = _GetAllCount();
        // BeginTime is a string parsed with the server's culture, and one DateTime.Parse can't
        // read throws FormatException. The elapsed span is measured from DateTime.Now.
        var ts = DateTime.Now - DateTime.Parse(company.BeginTime);

        //TOTAL-
        cStr.Append("<tr class=\"lightyellow\" onmouseout=\"this.className=\'lightyellow\'\" onmouseover=\"this.className=\'pink\'\">\r\n");
        cStr.Append("   <th width=\"190\" class=\"hui\" valign=\"middle\">统计时间</th>\r\n");
        cStr.Append("   <td align=\"center\" valign=\"middle\">\r\n");
        // BeginTime is printed exactly as stored, followed by 起.
        cStr.Append(company.BeginTime
            + "起</td>\r\n");
        cStr.Append("   <td align=\"center\" valign=\"middle\">　</td>\r\n");
        cStr.Append("   <td align=\"center\" valign=\"middle\">　</td>\r\n");
        cStr.Append("   <th align=\"center\" valign=\"middle\">&nbsp;</th>\r\n");
        cStr.Append("</tr>\r\n");

        cStr.Append("<tr>\r\n");
        cStr.Append("   <th class=\"hui\" valign=\"middle\">总计流量</th>\r\n");
        // The total is the first cell of the first row of the first table; if that table has no
        // rows, the indexer throws.
        cStr.Append("   <td align=\"center\" valign=\"middle\">&nbsp;"
            + ds.Tables[0].Rows[0][0].ToString()
            + "　</td>\r\n");
        //--Day Calulate
        if (ts.TotalHours < 24)
        {
            // Under a day old, the average is per hour with at least one hour as divisor. For
            // example, 100 visits after 0.5 hours gives 100/1 = 100/时, and after 10 hours gives
            // 10/时. A BeginTime in the future makes TotalHours negative and also falls back to 1.
            double difh = ts.TotalHours;
            if (difh <= 1) { difh = 1; }
            // int.Parse throws if the count cell isn't an integer string. The division is done in
            // double, so Math.Ceiling below rounds any fraction up, e.g. 25/10 = 2.5 shows 3.
            var each = (int.Parse(ds.Tables[0].Rows[0][0].ToString())) / difh;
            cStr.Append("   <td align=\"center\" valign=\"middle\">&nbsp;"
                + Math.Ceiling(each).ToString()//方法三：回取到 大于改数取 最大 整数，相比round不丢失很多信息。
                + "/时</td>\r\n");
        }
        else
        {
            // From 24 hours on, the average is per day over the fractional day count: 100 visits
            // after 30 hours is 100/1.25 = 80/天.
            double difd = ts.TotalDays;
            if (difd <= 1) { difd = 1; }
            var each = (int.Parse(ds.Tables[0].Rows[0][0].ToString())) / difd;
            cStr.Append("   <td align=\"center\" valign=\"middle\">&nbsp;"
                + Math.Ceiling(each).ToString()//方法三：回取到 大于改数取 最大 整数，相比round不丢失很多信息。
                + "/天</td>\r\n");
        }

        cStr.Append("   <th align=\"center\" valign=\"middle\">　</th>\r\n");
        cStr.Append("</tr>\r\n");
        // The table ends after two rows; the ratio and detail columns stay empty in both.
        cStr.Append("</table>\r\n");
        cStr.Append("    <p>\r\n");
        cStr.Append("    </p>\r\n");
        cStr.Append("</div>\r\n");//<!--w96-->
        //========页面内容区域===========2个div
        cStr.Append("</div>\r\n");// <!--<div id=conContainer>-->
        cStr.Append("</div>\r\n");
        cStr.Append("</div>\r\n");// divMain End


        //--完成
        cStr.Append("</div>\r\n");
        //页脚
        cStr.Append("\r\n");
        cStr.Append("</div>\r\n");

        //加载页面
        Response.Write(_GetPageHtml(
            //页面参数>>
            _GetPageInit("访问统计"),//标题
            _GetPageHead(_GetPageRelativePath()),//Header
            cStr.ToString(),//Content
            _GetPageFoot(string.Empty),//Footer
            string.Empty,
            string.Empty//JsBlock
            //页面参数<<
            + _GetJsScriptCall("")
            + ""
            ));
    }
    #endregion
}
