/*
 * Renders the article management centre. After the same System/Style_3 power check used by the
 * other admin pages, it collects filter values from the query string, falling back to defaults. It
 * writes a toolbar whose inline script calls embed those values, then the Info category tree as
 * table rows. A closing script block receives the same values. The tree comes from a recursive
 * _GetData that threads a shared visibility flag (bl_is), a base depth (menu_minus), a row counter
 * and an indent-image stack through every level. That sharing lets it show either the whole tree
 * or only the subtree under one chosen category RID.
 */
using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections;
using System.Text;
using Newtonsoft.Json;
using Will;

public partial class Admin_Info_ArticleCenter : InitPage
{
    #region Page_Load 文章管理中心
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
        // The current user comes from the cookie ID. Its Team and Role feed both the page-level
        // check and the later _IsAllow2 check for the global-config fragment.
        Will.User.UserStruct Mystruct = _User._GetUser(_Init.SysDomain,
            _GetCookieID());
        //判断权限
        bool System_IsRoot = _IsAllow(ref Mystruct,
            Mystruct.Team, Mystruct.Role, Will.InitPower.PowerType.System.ToString(), OperationType.Style_3);
        //检验是否登录
        if (!System_IsRoot)
        {
            // The redirect ends the response, so an unauthorised user never reaches the filter
            // parsing or tree rendering below.
            Response.Redirect(_Init.SysRelativePath + c.av(-781007788));
        }

        StringBuilder strHtml = new StringBuilder();
        //获取用户信息
        Will.InitCompany.CompanyStruct myCompany = Will.InitCompany.Company;
        //筛选条件
        string GetID = _Init._IsEmpty(Request.QueryString.Get("id")) ?
            c.av(-781008352) : Request.QueryString.Get("id");
        // Each filter falls back to a fixed value or to string.Empty when its query parameter is
        // empty. The keyword value on the next line is lowercased, so later comparisons and the
        // script both see the lowercase form.
        string GetMainID = _Init._IsEmpty(Request.QueryString.Get("mainid")) ?
            c.av(-780771280) : Request.QueryString.Get("mainid");
        string GetstrKeyword = _Init._IsEmpty(Request.QueryString.Get(c.av(-781008382))) ?
            c.av(-781008357) : Request.QueryString.Get(c.av(-781008382)).ToLower();
        string GetstrTimeTreeID = _Init._IsEmpty(Request.QueryString.Get("dtreeid")) ?
            string.Empty : Request.QueryString.Get("dtreeid");
        string Getstr = _Init._IsEmpty(Request.QueryString.Get(c.av(-781008160))) ?
            string.Empty : Request.QueryString.Get(c.av(-781008160));
        string GetCommend = _Init._IsEmpty(Request.QueryString.Get(c.av(-781008135))) ?
            string.Empty : Request.QueryString.Get(c.av(-781008135));
        // The nested conditional gives three levels of priority. The diskostype query value wins.
        // Otherwise the user's stored DiskListType is used if non-empty. Otherwise a fixed default
        // applies. Example: with no query value and an empty DiskListType, the default is used.
        string Getdiskotype = _Init._IsEmpty(Request.QueryString.Get("diskostype")) ?
            _Init._IsEmpty(Mystruct.DiskListType) ?
            c.av(-781046495) : Mystruct.DiskListType.ToString() :
            Request.QueryString.Get("diskostype");
        // GetstrRID is the category filter. When it is empty, the tree is rendered in full and the
        // "no RID" style fragment is chosen below.
        string GetstrRID = _Init._IsEmpty(Request.QueryString.Get("rid")) ?
            string.Empty : Request.QueryString.Get("rid");


        //开始分页
        strHtml.Append(c.av(-780963131));
        strHtml.Append(c.av(-780999022));
        strHtml.Append(c.av(-780998865));
        strHtml.Append(c.av(-780998689) + _Init._GetFileRelativeUrl(c.av(-780998759)) + c.av(-781000608)
            + Will.InitLanguage._GetLan(c.av(-781000581)) + c.av(-781000585));
        strHtml.Append(c.av(-781116289));

        //绑定栏目
        ArrayList arrInfo = Will.Tree._GetTreeRoot(TreeType.Info);
        strHtml.Append(c.av(-781000453));
        // _GetTreeRoot returns null when there are no Info categories. In that case the filter
        // toolbar with the category controls is left out entirely.
        if (arrInfo != null)
        {
            strHtml.Append(c.av(-781046373));
            // Every user-supplied filter passes through _AttrJs, because it lands inside a
            // JavaScript string that itself sits inside an HTML attribute.
            strHtml.Append(c.av(-781046172) + _AttrJs(GetstrTimeTreeID) + c.av(-781046263)
                + Will.InitLanguage._GetLan("global") + c.av(-781046251) + _AttrJs(Getdiskotype)
                + c.av(-780991588) + _AttrJs(GetMainID) + c.av(-781056161) + _AttrJs(GetstrKeyword)
                + c.av(-781046055) + _AttrJs(Getstr) + c.av(-781056161) + _AttrJs(GetCommend)
                + c.av(-781056161) + _AttrJs(GetstrRID) + c.av(-781046098));
            strHtml.Append(c.av(-781046134) + Will.InitLanguage._GetLan(c.av(-781045928)) + c.av(-781046263)
                + Will.InitLanguage._GetLan(c.av(-781045932)) + c.av(-781045984) + _AttrJs(Getdiskotype)
                + c.av(-780991588) + _AttrJs(GetMainID) + c.av(-781056161) + _AttrJs(GetstrKeyword)
                + c.av(-781046003) + _AttrJs(Getstr) + c.av(-781056161) + _AttrJs(GetCommend)
                + c.av(-781056161) + _AttrJs(GetstrRID) + c.av(-781045777));
            strHtml.Append(c.av(-781000453));
        }
        strHtml.Append(c.av(-780985665));
        strHtml.Append(c.av(-781008498));


        //判断栏目是否存在
        bool bl_is = false; int menu_minus = -1;
        #region 开始操作栏目
        // Both branches render the tree through _GetData. Only the non-null branch wraps it in the
        // menu_article list, the style switch, the optional global-config entry and the trailing
        // skin fragment.
        if (arrInfo != null)
        {
            strHtml.Append(c.av(-780863421));
            strHtml.Append(@"<ul id=""menu_article"">");
            //判断全局输出样式
            if (GetstrRID.ToLower() == string.Empty)
            {
                strHtml.Append(c.av(-780863274));
            }
            else
            {
                strHtml.Append(c.av(-780863049));
            }
            // This extra fragment is shown only to users whose team and role hold
            // System_Config_Global at Style_3. That check is separate from the System check at the
            // top of the page.
            if (_IsAllow2(Mystruct.Team, Mystruct.Role,
                Will.InitPower.PowerType.System_Config_Global.ToString(), OperationType.Style_3))
            {
                strHtml.Append(c.av(-780862610));
            }

            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-780893013));

            #region 开始绑定栏目
            strHtml.Append(c.av(-780892519));
            // The ref flags are reset inside _GetData before each pass, so their incoming values
            // here do not matter. myCompany.ArticleMain is a comma-separated list of root RIDs, or
            // empty for the whole tree.
            strHtml.Append(_GetData(GetstrRID, myCompany.ArticleMain, ref bl_is, ref menu_minus));
            #endregion

            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781000557));
            strHtml.Append(c.av(-780892340));
            strHtml.Append(c.av(-780963886) + _GetSkinUrl(c.av(-780963957)) + c.av(-780963948));
            strHtml.Append(c.av(-781008498));
            strHtml.Append(c.av(-781008498));
        }
        else
        {
            strHtml.Append(c.av(-781017144));
            #region 开始绑定栏目
            strHtml.Append(_GetData(GetstrRID, myCompany.ArticleMain, ref bl_is, ref menu_minus));
            #endregion
            strHtml.Append(c.av(-781008498));
        }
        #endregion

        strHtml.Append(c.av(-781008498));
        strHtml.Append(c.av(-780941548));


        // Values placed inside the inline script are escaped with JavaScriptStringEncode only,
        // because they sit in script text rather than in an HTML attribute. The tree-specific
        // script call is added only when categories exist, matching the markup branch above.
        Response.Write(_GetPageHtml(_GetPageInit(c.av(-781116289)), string.Empty
        , strHtml.ToString(), string.Empty, string.Empty
        , c.av(-781005923) + _GetJsScript(c.av(-780892376) + HttpUtility.JavaScriptStringEncode(GetstrRID) + c.av(-780892359)
        + HttpUtility.JavaScriptStringEncode(GetstrRID) + c.av(-780941421) + HttpUtility.JavaScriptStringEncode(Getdiskotype)
        + c.av(-781047635) + HttpUtility.JavaScriptStringEncode(GetID) + c.av(-781007970) + HttpUtility.JavaScriptStringEncode(GetMainID) + c.av(-781005719)
        + HttpUtility.JavaScriptStringEncode(GetstrKeyword) + c.av(-781005724)
        + HttpUtility.JavaScriptStringEncode(GetstrTimeTreeID) + c.av(-781005697) + HttpUtility.JavaScriptStringEncode(Getstr)
        + c.av(-781005750) + HttpUtility.JavaScriptStringEncode(GetCommend) + c.av(-781005755))
        + c.av(-781005923) + _GetJsScriptCall(c.av(-780892176))
        + c.av(-781005923) + (arrInfo != null ? _GetJsScript(c.av(-780892193)) : string.Empty)
        + _GetJsScript(c.av(-780892280)), true));
    }

    /// <summary>
    /// JavaScriptStringEncode runs first and HtmlAttributeEncode second, because the browser
    /// HTML-decodes the attribute before parsing it as script. Example: the input a"b becomes a\"b,
    /// then a\&amp;quot;b. The attribute decodes back to a\"b, which the script reads as a"b.
    /// </summary>
    private static string _AttrJs(string value)
    {
        return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value));
    }
    #endregion

    #region _GetData
    /// <summary>
    /// GetData
    /// </summary>
    /// <param name="strID"></param>
    /// <param name="strMain"></param>
    /// <param name="bl_is"></param>
    /// <param name="menu_minus"></param>
    /// <returns></returns>
    private string _GetData(string strID, string strMain,
        ref bool bl_is, ref int menu_minus)
    {
        // The outer _GetData decides how many passes the recursive renderer makes and resets the
        // shared counters before each pass.
        StringBuilder strHtml = new StringBuilder();
        // ht maps each tree key to its TreeStruct, while arrAll lists the root keys in display
        // order. The recursive overload needs both.
        Hashtable ht = Will.Tree._GetTree(TreeType.Info);
        ArrayList arrAll = Will.Tree._GetTreeRoot(TreeType.Info);
        // With no roots at all, a single table with one fixed message row is emitted in place of
        // the tree.
        if (arrAll == null)
        {
            strHtml.Append(@"<table border=""0"" cellpadding=""0"" cellspacing=""0"" id=""tablelist"" width=""100%"">
                ");
            strHtml.Append(c.av(-780893957) + _Init._GetFileRelativeUrl(c.av(-781019774)) + c.av(-780893858));
            strHtml.Append(c.av(-781008498));
            strHtml.Append(@"
            </table>");
        }
        else
        {
            // pid is the stack of indent images for ancestor levels. It is shared by every
            // recursive call and is pushed and popped around each descent.
            ArrayList pid = new ArrayList(); //节点深度为0的父节点
            // An empty strMain runs one pass with an empty RID, and an empty RID makes every node
            // visible. Otherwise each non-empty comma piece gets its own pass. Example: "a,,b"
            // runs the passes "a" and "b" and skips the empty middle piece.
            if (_Init._IsEmpty(strMain))
            {
                int id = 0;
                bl_is = false;
                menu_minus = -1;
                strHtml.Append(_GetData(ht, arrAll, 0, ref id, pid, strID, string.Empty, ref bl_is, ref menu_minus));
            }
            else
            {
                foreach (string strRID in strMain.Split(','))
                {
                    if (!_Init._IsEmpty(strRID))
                    {
                        int id = 0;
                        bl_is = false;
                        menu_minus = -1;
                        strHtml.Append(_GetData(ht, arrAll, 0, ref id, pid, strID, strRID, ref bl_is, ref menu_minus));
                    }
                }
            }
        }
        return strHtml.ToString();
    }
    #endregion

    #region _GetData
    /// <summary>
    /// _GetData
    /// </summary>
    /// <param name="ht"></param>
    /// <param name="arr"></param>
    /// <param name="depth"></param>
    /// <param name="id"></param>
    /// <param name="pid"></param>
    /// <param name="strID"></param>
    /// <param name="strRID"></param>
    /// <param name="bl_is">bl_is</param>
    /// <param name="menu_minus">menu_minus</param>
    /// <returns></returns>
    private string _GetData(Hashtable ht, ArrayList arr, int depth, ref int id, ArrayList pid, string strID, string strRID, ref bool bl_is, ref int menu_minus)
    {
        // The walk is depth-first over arr in list order. id is passed by ref and counts every
        // node visited in the whole pass, giving rows distinct numbers. count is the node's
        // 1-based position among its siblings and drives the connector icons.
        int count = 0;
        StringBuilder strHtml = new StringBuilder();
        InitCompany.CompanyStruct myCompany = InitCompany.Company;

        foreach (string key in arr)
        {
            id++;
            count++;
            // Keys in arr must exist in ht; a missing key would give null, and the unboxing cast
            // would throw.
            Will.Tree.TreeStruct myTree = (Will.Tree.TreeStruct)ht[key];

            bool bl = false;
            // A node opens the visible region when no RID filter is set, or when it is the first
            // node whose RID matches strRID case-insensitively. Its depth is then stored as the
            // region's base level, and bl marks it as the node that opened the region.
            if ((bl_is == false && strRID.ToLower() == myTree.RID.ToLower())
                || _Init._IsEmpty(strRID))
            {
                bl_is = true;
                menu_minus = myTree.Depth;
                bl = true;
            }

            // A later node at the base depth or shallower closes the region. Example: if the match
            // is at depth 1, its depth-2 and depth-3 descendants stay visible, and the next
            // depth-1 sibling turns bl_is off. With an empty RID, every node sets bl, so the
            // region never closes.
            if ((bl_is == true) && (myTree.Depth <= menu_minus) && bl == false)
            {
                //跳出
                bl_is = false;
            }

            if (bl_is)
            {
                strHtml.Append(@"
                <tr>");
                strHtml.Append(c.av(-780893710) + id + c.av(-780893797) + id + c.av(-780893683));
                strHtml.Append(c.av(-780749847) + id + c.av(-780893457));
                // One stored image is emitted per ancestor level, so pid must hold at least depth
                // entries. The push/pop around each recursive call keeps that true.
                for (int i = 0; i < depth; i++)
                {
                    strHtml.Append(pid[i]);
                }

                #region ICON
                // A first child below the root level gets m2 or m4 when it is the only child, and
                // m3 or m1 otherwise. The choice within each pair depends on whether it has
                // children of its own.
                if (depth != 0 && count == 1)
                {
                    strHtml.Append(@"<img src=""" + (arr.Count == 1 ?
                    myTree.Child.Count == 0 ? _GetSkinUrl("menu/treemenu/m2.gif")
                    : _GetSkinUrl("menu/treemenu/m4.gif")
                    : myTree.Child.Count == 0 ? _GetSkinUrl("menu/treemenu/m3.gif")
                    : _GetSkinUrl("menu/treemenu/m1.gif")) + @"""/>");
                }
                else
                {
                    // Other nodes are chosen by position. A leaf gets m0 when first, m2 when last
                    // and m3 in between. A node with children gets m8, m4 and m1 in the same
                    // positions. Example: three roots, the first with children, render m8, then m1
                    // or m3, then m4 or m2.
                    strHtml.Append(@"<img src=""" + (myTree.Child.Count == 0 ?
                    count != 1 ? count != arr.Count ? _GetSkinUrl("menu/treemenu/m3.gif")
                    : _GetSkinUrl("menu/treemenu/m2.gif") : _GetSkinUrl("menu/treemenu/m0.gif")
                    : count != 1 ? count != arr.Count ? _GetSkinUrl("menu/treemenu/m1.gif")
                    : _GetSkinUrl("menu/treemenu/m4.gif") : _GetSkinUrl("menu/treemenu/m8.gif")) + @"""/>");
                }
                #endregion

                string lan_strRName = string.Empty;
                // The company's language-order setting decides whether the English name or the
                // default name is shown.
                if (myCompany.LanOrder == c.av(-780988846))
                {
                    lan_strRName = myTree.EName;
                }
                else
                {
                    lan_strRName = myTree.Name;
                }

                #region 绑定栏目Title
                // The row for the category whose RID equals the current id filter
                // (case-insensitive) gets a fixed wrapper. Every other row links back to this page
                // with ?id=RID.
                if (strID.ToLower() == myTree.RID.ToLower())
                {
                    strHtml.Append(c.av(-780893538) + lan_strRName + c.av(-781001179));
                }
                else
                {
                    strHtml.Append(@"<span class='level_sub'><a href=""?id=" + myTree.RID + @""">" + lan_strRName + @"</a></span>");
                }
                #endregion

                #region 绑定栏目信息
                // Categories with zero articles get an empty span, so the row layout stays the
                // same; others show the count in brackets.
                strHtml.Append(myTree.ArtCount == 0 ? @"<span class='level_sub'></span>"
                    : @"<span class='level_count'>&nbsp;(" + myTree.ArtCount.ToString()
                    + ")&nbsp;&nbsp;</span>");
                #endregion

                strHtml.Append(@"
                    </td>");

                //绑定
                strHtml.Append(c.av(-781008498));
                // The row opened here carries the id t_ plus the same counter value used for the
                // node's own row.
                strHtml.Append(@"
                <tr id=""t_" + id + @""">");
            }

            //判断显示隐藏
            if (myTree.Child.Count != 0)
            {
                // The pushed image is empty.gif when this node is its parent's last child, and
                // I2.gif otherwise, so deeper rows draw a vertical line only while siblings remain
                // below. The recursion runs even for hidden nodes, so a matching RID deep in the
                // tree is still found.
                pid.Add(@"<img src=""" + (count == arr.Count ? _GetSkinUrl("menu/treemenu/empty.gif") : _GetSkinUrl("menu/treemenu/I2.gif"))
                   + @"""/>");
                strHtml.Append(_GetData(ht, myTree.Child, depth + 1, ref id, pid, strID, strRID, ref bl_is, ref menu_minus));
                // Popping after the call restores pid to this level's depth before the next
                // sibling is processed.
                pid.RemoveAt(pid.Count - 1);
            }
        }
        return strHtml.ToString();
    }
    #endregion
}
