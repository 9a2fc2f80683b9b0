/*
 * Renders the admin product-center page as one HTML string. After a read-permission check on the
 * current user, it reads the query-string options and builds a search box, list-view controls, a
 * menu of product tables taken from the product tree, and the product-classification tree.
 * Everything is written through _GetPageHtml, with a script that hands the raw options to the
 * client. R_Display picks which classification subtrees to draw from the company's ProductMain
 * list, and R_Child walks the tree recursively, emitting one row per visible node. The two R_
 * values passed by ref through both methods carry the on/off state of the current subtree across
 * sibling and recursive calls, so they are reset before each walk.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.UI;
using Will;
using System.Text;
using System.Web.Configuration;
using Newtonsoft.Json;

public partial class Admin_Info_ProductCenter : InitPage
{
    public void Page_Load(object sender, System.EventArgs e)
    {
        Page_Load_Run();
    }

    /// <summary>
    /// Every markup fragment comes from _Init._Get by key, so the layout lives in those stored
    /// strings; this method only decides their order and the values spliced between them.
    /// </summary>
    private void Page_Load_Run()
    {
        // The user is looked up by the system domain and the cookie ID, and the permission checked
        // is read access on the System power type for that user's team and role.
        Will.User.UserStruct U1 = _User._GetUser(_Init.SysDomain, _GetCookieID());
        bool Authority = _IsAllow(ref U1, U1.Team, U1.Role, InitPower.PowerType.System.ToString(), OperationType.Read);

        if (!Authority)
        {
            // Redirect with a single argument ends the response, so no page content is built for a
            // user without the right.
            Response.Redirect(_Init.SysRelativePath + NoAuthority.NoFile);
        }

        StringBuilder sb = new StringBuilder();
        InitCompany.CompanyStruct cs = InitCompany.Company;

        // Each option falls back to a default when its query value is empty per _Init._IsEmpty;
        // DiskListShow is lower-cased only when it is supplied.
        string P_ShowType = _Init._IsEmpty(Request.QueryString.Get("ShowType")) ? "List" : Request.QueryString.Get("ShowType");
        string P_PID = _Init._IsEmpty(Request.QueryString.Get("PID")) ? "PF001907041555464000043999" : Request.QueryString.Get("PID");
        string P_DiskListShow = _Init._IsEmpty(Request.QueryString.Get("DiskListShow")) ? "show" : Request.QueryString.Get("DiskListShow").ToLower();
        string P_SearchKeyWord = _Init._IsEmpty(Request.QueryString.Get("SearchKeyWord")) ? string.Empty : Request.QueryString.Get("SearchKeyWord");
        string P_TreeTitle = _Init._IsEmpty(Request.QueryString.Get("TreeTitle")) ? string.Empty : Request.QueryString.Get("TreeTitle");
        string P_PageTitle = _Init._IsEmpty(Request.QueryString.Get("PageTitle")) ? string.Empty : Request.QueryString.Get("PageTitle");
        // The view type prefers the query value, then the user's stored DiskListType, then LIST.
        string P_DiskListType = _Init._IsEmpty(Request.QueryString.Get("DiskListType")) ? (_Init._IsEmpty(U1.DiskListType) ? "LIST" : U1.DiskListType.ToString()) : Request.QueryString.Get("DiskListType");
        string P_PCID = _Init._IsEmpty(Request.QueryString.Get("PCID")) ? string.Empty : Request.QueryString.Get("PCID");
        // The H_ copies are HTML-encoded for splicing into markup attributes, while the P_
        // originals are kept for the script block at the end, which encodes them with
        // JavaScriptStringEncode instead.
        string H_DiskListType = HttpUtility.HtmlEncode(P_DiskListType);
        string H_PID = HttpUtility.HtmlEncode(P_PID);
        string H_DiskListShow = HttpUtility.HtmlEncode(P_DiskListShow);
        string H_SearchKeyWord = HttpUtility.HtmlEncode(P_SearchKeyWord);
        string H_TreeTitle = HttpUtility.HtmlEncode(P_TreeTitle);
        string H_PageTitle = HttpUtility.HtmlEncode(P_PageTitle);
        string H_PCID = HttpUtility.HtmlEncode(P_PCID);
        // The form posts back to the same URL, since its action is empty.
        sb.Append("<form method=\"post\" name=\"Form1\" action=\"\" class=\"form-inline\" role=\"form\">");
        sb.Append("<input type=\"hidden\" name=\"Trash\" value=\"\">");
        sb.Append(_Init._Get("Admin_Info_ProductCenter_1"));
        sb.Append(_Init._Get("Admin_Info_ProductCenter_129") + _Init._GetFileRelativeUrl(_Init._Get("Admin_Info_ProductCenter_130")) + _Init._Get("Admin_Info_ProductCenter_131") + InitLanguage._GetLan(_Init._Get("Admin_Info_ProductCenter_132")) + _Init._Get("Admin_Info_ProductCenter_133"));

        sb.Append(_Init._Get("Admin_Info_ProductCenter_2"));

        // The classification root list decides the layout: when it is null, the search box and
        // toolbar section are left out and only the tree area is rendered.
        ArrayList TreeRoot = Tree._GetTreeRoot(TreeType.SystemCompanyProductClassify);
        sb.Append(_Init._Get("Admin_Info_ProductCenter_3"));

        if (TreeRoot != null)
        {
            sb.Append(_Init._Get("Admin_Info_ProductCenter_4"));
            // The button text shows at most eight characters of the keyword and is encoded after
            // cutting, so an entity is never split; for example abcdefghij becomes abcdefgh...
            // while abc stays abc.
            string TB = P_SearchKeyWord.ToString().Length > 8 ? HttpUtility.HtmlEncode(P_SearchKeyWord.Substring(0, 8)) + "..." : H_SearchKeyWord;
            // With no keyword, the button shows the default text stored under key 5.
            TB = _Init._IsEmpty(TB) ? _Init._Get("Admin_Info_ProductCenter_5") : TB;
            sb.Append(_Init._Get("Admin_Info_ProductCenter_6") + H_TreeTitle + _Init._Get("Admin_Info_ProductCenter_7") + InitLanguage._GetLan("在此范围查找") + _Init._Get("Admin_Info_ProductCenter_8") + H_DiskListType + _Init._Get("Admin_Info_ProductCenter_9") + H_PID + _Init._Get("Admin_Info_ProductCenter_10") + H_DiskListShow + _Init._Get("Admin_Info_ProductCenter_11") + H_SearchKeyWord + _Init._Get("Admin_Info_ProductCenter_12") + H_PageTitle + _Init._Get("Admin_Info_ProductCenter_13") + H_PCID + _Init._Get("Admin_Info_ProductCenter_14"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_16") + InitLanguage._GetLan("列表") + _Init._Get("Admin_Info_ProductCenter_17") + InitLanguage._GetLan(_Init._Get("Admin_Info_ProductCenter_102")) + _Init._Get("Admin_Info_ProductCenter_103") + H_DiskListType + _Init._Get("Admin_Info_ProductCenter_18") + H_PID + _Init._Get("Admin_Info_ProductCenter_19") + H_DiskListShow + _Init._Get("Admin_Info_ProductCenter_20") + H_SearchKeyWord + _Init._Get("Admin_Info_ProductCenter_21") + H_PageTitle + _Init._Get("Admin_Info_ProductCenter_22") + H_PCID + _Init._Get("Admin_Info_ProductCenter_23"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_24") + TB + _Init._Get("Admin_Info_ProductCenter_25"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_26"));
        }

        sb.Append(_Init._Get("Admin_Info_ProductCenter_27"));
        sb.Append(_Init._Get("Admin_Info_ProductCenter_28"));
        sb.Append(_Init._Get("Admin_Info_ProductCenter_29"));

        // The product tree is keyed by RID, and only its roots and their direct children are
        // visited, giving a two-level menu of tables whose Href is spliced into each link as the
        // table name.
        Hashtable TreeByRID = Tree._GetTree(TreeType.SystemCompanyProduct);
        sb.Append(_Init._Get("Admin_Info_ProductCenter_30"));
        sb.Append(_Init._Get("Admin_Info_ProductCenter_31") + H_DiskListType + _Init._Get("Admin_Info_ProductCenter_32") + H_PID + _Init._Get("Admin_Info_ProductCenter_33") + H_DiskListShow + _Init._Get("Admin_Info_ProductCenter_34") + H_TreeTitle + _Init._Get("Admin_Info_ProductCenter_35") + H_PageTitle + _Init._Get("Admin_Info_ProductCenter_104") + H_PCID + _Init._Get("Admin_Info_ProductCenter_105"));

        foreach (string R1 in Tree._GetTreeRoot(TreeType.SystemCompanyProduct))
        {
            Tree.TreeStruct T1 = (Tree.TreeStruct)TreeByRID[R1];
            if (T1.Child != null)
            {
                foreach (String item in T1.Child)
                {
                    Tree.TreeStruct T2 = (Tree.TreeStruct)TreeByRID[item];

                    // The check runs against the child's Href with an empty role, for read access
                    // on the product-info power type.
                    bool TableAuthority = _IsAllow2(T2.Href, string.Empty, InitPower.PowerType.System_Info_Product.ToString(), OperationType.Read);

                    // A menu entry is written when that check returns false and the Href is not
                    // article, compared case-insensitively.
                    if (!TableAuthority && T2.Href.ToLower() != "article")
                    {
                        sb.Append(_Init._Get("Admin_Info_ProductCenter_39") + T2.Href + _Init._Get("Admin_Info_ProductCenter_106") + H_DiskListType + _Init._Get("Admin_Info_ProductCenter_107") + H_PID + _Init._Get("Admin_Info_ProductCenter_108") + H_DiskListShow + _Init._Get("Admin_Info_ProductCenter_109") + H_TreeTitle + _Init._Get("Admin_Info_ProductCenter_110") + T2.Href + _Init._Get("Admin_Info_ProductCenter_111") + H_PageTitle + _Init._Get("Admin_Info_ProductCenter_112") + H_PCID + _Init._Get("Admin_Info_ProductCenter_113") + T2.Name + _Init._Get("Admin_Info_ProductCenter_114") + T2.Href + _Init._Get("Admin_Info_ProductCenter_115"));
                    }
                }
            }

        }

        sb.Append(_Init._Get("Admin_Info_ProductCenter_40"));
        sb.Append(_Init._Get("Admin_Info_ProductCenter_41"));

        // These two values are shared with R_Display and R_Child by ref: the flag says whether
        // rows are currently being emitted, and the number holds the tree depth of the node that
        // switched it on, with -1 meaning none.
        bool R_Need_Reload_Tree = false;
        int R_TD_ID = -1;

        if (TreeRoot != null)
        {
            sb.Append(_Init._Get("Admin_Info_ProductCenter_43"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_44"));

            // An empty PCID selects a different toolbar fragment than a selected classification
            // does.
            if (P_PCID.ToLower() == string.Empty)
            {
                sb.Append(_Init._Get("Admin_Info_ProductCenter_45"));
            }
            else
            {
                sb.Append(_Init._Get("Admin_Info_ProductCenter_46"));
            }

            // The extra fragment 47 appears only for users with read access to global
            // configuration.
            bool temp1 = _IsAllow2(U1.Team, U1.Role, InitPower.PowerType.System_Config_Global.ToString(), OperationType.Read);
            if (temp1)
            {
                sb.Append(_Init._Get("Admin_Info_ProductCenter_47"));
            }

            sb.Append(_Init._Get("Admin_Info_ProductCenter_48"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_49"));

            sb.Append(_Init._Get("Admin_Info_ProductCenter_50"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_116"));
            // P_PCID marks the selected classification, and cs.ProductMain limits which subtrees
            // are drawn.
            sb.Append(R_Display(P_PCID, cs.ProductMain, ref R_Need_Reload_Tree, ref R_TD_ID));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_51"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_52"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_53"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_54"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_117"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_55") + _GetSkinUrl("spacer.gif") + "\" width=\"100%\" height=\"1\" title=\"\" /></td></tr></td>");
            sb.Append(_Init._Get("Admin_Info_ProductCenter_57"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_58"));
        }
        else
        {
            // R_Display fetches the same root list itself, so in this branch it renders the prompt
            // for adding a first classification.
            sb.Append(_Init._Get("Admin_Info_ProductCenter_59"));
            sb.Append(R_Display(P_PCID, cs.ProductMain, ref R_Need_Reload_Tree, ref R_TD_ID));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_60"));
        }

        sb.Append(_Init._Get("Admin_Info_ProductCenter_61"));
        sb.Append(_Init._Get("Admin_Info_ProductCenter_62"));

        // Raw option values go into the script through JavaScriptStringEncode. The TreeTitle focus
        // script is added only when the classification tree exists, and BaseRightWeb is clicked
        // once after a 1000 millisecond timer.
        Response.Write(_GetPageHtml(_GetPageInit("Admin_Info_ProductCenter_63"), string.Empty, sb.ToString(), string.Empty, string.Empty, _Init._Get("Admin_Info_ProductCenter_118") + _GetJsScript(_Init._Get("Admin_Info_ProductCenter_119") + HttpUtility.JavaScriptStringEncode(P_PCID) + _Init._Get("Admin_Info_ProductCenter_120") + HttpUtility.JavaScriptStringEncode(P_PCID) + _Init._Get("Admin_Info_ProductCenter_121") + HttpUtility.JavaScriptStringEncode(P_DiskListType) + _Init._Get("Admin_Info_ProductCenter_122") + HttpUtility.JavaScriptStringEncode(P_ShowType) + _Init._Get("Admin_Info_ProductCenter_123") + HttpUtility.JavaScriptStringEncode(P_PID) + _Init._Get("Admin_Info_ProductCenter_124") + HttpUtility.JavaScriptStringEncode(P_DiskListShow) + _Init._Get("Admin_Info_ProductCenter_125") + HttpUtility.JavaScriptStringEncode(P_TreeTitle) + _Init._Get("Admin_Info_ProductCenter_126") + HttpUtility.JavaScriptStringEncode(P_SearchKeyWord) + _Init._Get("Admin_Info_ProductCenter_127") + HttpUtility.JavaScriptStringEncode(P_PageTitle) + _Init._Get("Admin_Info_ProductCenter_128")) + _Init._Get("Admin_Info_ProductCenter_118") + _GetJsScriptCall("ShowType();LVH();DocumentMouseDown.Add(CloseExplorerMenu);") + _Init._Get("Admin_Info_ProductCenter_118") + (TreeRoot != null ? _GetJsScript("if (top.OpenMainSelected.style.display == \"block\") {document.getElementById(\"TreeTitle\").focus();}") : string.Empty) + _GetJsScript("setTimeout(\"document.getElementById('BaseRightWeb').click()\", 1000);//启动计时器，1毫秒后跳转"), true));
    }

    /// <summary>
    /// Builds the classification tree markup, with S_Admin as the RID to show as selected. An empty
    /// ProductMain draws the whole tree in one pass. Otherwise ProductMain is split on commas and
    /// each non-empty id gets its own pass drawing only that node's subtree, so A,,B gives two
    /// passes, for A and B. Before each pass the row counter restarts at 0 and the shared flag and
    /// depth are reset, because a pass can end with the flag still on.
    /// </summary>
    private string R_Display(string S_Admin, string ProductMain, ref bool R_Need_Reload_Tree, ref int R_TD_ID)
    {
        StringBuilder sb = new StringBuilder();
        Hashtable TreeByRID = Tree._GetTree(TreeType.SystemCompanyProductClassify);
        ArrayList TreeRoot = Tree._GetTreeRoot(TreeType.SystemCompanyProductClassify);

        // With no classifications, a header and an add icon that opens ProductClassifyAdd.aspx in
        // a modal dialog are rendered instead of a tree.
        if (TreeRoot == null)
        {
            sb.Append(_Init._Get("Admin_Info_ProductCenter_64"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_65") + _Init._GetFileRelativeUrl("/Ajax/Image/FilePlus.gif") + "\" align=\"absmiddle\" style=\"cursor:pointer\" title=\"添加\" onClick=\"showModalDialog('ProductClassifyAdd.aspx','_blank','dialogWidth:480px;dialogHeight:350px;status:0')\"></td>");
            sb.Append(_Init._Get("Admin_Info_ProductCenter_67"));
            sb.Append(_Init._Get("Admin_Info_ProductCenter_68"));
        }
        else
        {
            // TRID2 is the indentation stack handed to R_Child; pushes and pops there are paired,
            // so it is empty again at the start of every pass.
            ArrayList TRID2 = new ArrayList();
            if (_Init._IsEmpty(ProductMain))
            {
                int Depth = 0;
                R_Need_Reload_Tree = false;
                R_TD_ID = -1;

                sb.Append(R_Child(TreeByRID, TreeRoot, 0, ref Depth, TRID2, S_Admin, string.Empty, ref R_Need_Reload_Tree, ref R_TD_ID));
            }
            else
            {
                string[] M = ProductMain.Split(',');
                foreach (string S in M)
                {
                    if (!_Init._IsEmpty(S))
                    {
                        int Depth = 0;
                        R_Need_Reload_Tree = false;
                        R_TD_ID = -1;
                        sb.Append(R_Child(TreeByRID, TreeRoot, 0, ref Depth, TRID2, S_Admin, S, ref R_Need_Reload_Tree, ref R_TD_ID));
                    }
                }
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Recursively renders the nodes in Root and their descendants. Depth is the recursion level
    /// and sets how many indentation prefixes from TimgStr precede each row. TDCount numbers every
    /// visited node, shown or not, so row ids follow tree order. TitleStr names the subtree to
    /// show; when it is empty, every node is shown.
    /// </summary>
    private string R_Child(Hashtable TreeByRID, ArrayList Root, int Depth, ref int TDCount, ArrayList TimgStr, string S_Admin, string TitleStr, ref bool R_Need_Reload_Tree, ref int R_TD_ID)
    {
        // R2 is the 1-based position of the current node among its siblings and is used to choose
        // connector images.
        int R2 = 0;
        StringBuilder sb = new StringBuilder();
        StringBuilder sbf = new StringBuilder();
        InitCompany.CompanyStruct cs = InitCompany.Company;

        foreach (string S1 in Root)
        {
            TDCount = TDCount + 1;
            R2++;
            Tree.TreeStruct T = (Tree.TreeStruct)TreeByRID[S1];

            bool Display = false;
            // A node switches output on when TitleStr is empty, or when output is off and its RID
            // matches TitleStr ignoring case; the node's own Depth field is then recorded as the
            // level of that subtree.
            if ((R_Need_Reload_Tree == false && TitleStr.ToLower() == T.RID.ToLower()) || _Init._IsEmpty(TitleStr))
            {
                R_Need_Reload_Tree = true;
                R_TD_ID = T.Depth;
                Display = true;
            }

            // Output switches off at the first later node whose Depth is at or above the matched
            // node's level, once the walk leaves that subtree. For example, a match at depth 1
            // shows its depth-2 and depth-3 descendants, and the next depth-1 sibling turns output
            // off; a later matching RID could turn it on again.
            if (R_Need_Reload_Tree && T.Depth <= R_TD_ID && Display == false)
            {
                R_Need_Reload_Tree = false;
            }

            if (R_Need_Reload_Tree)
            {
                sb.Append(_Init._Get("Admin_Info_ProductCenter_76"));
                // TDCount is spliced into the row, so each row's elements carry the node's visit
                // number.
                sb.Append(_Init._Get("Admin_Info_ProductCenter_77") + TDCount + _Init._Get("Admin_Info_ProductCenter_78") + TDCount + _Init._Get("Admin_Info_ProductCenter_79"));
                sb.Append(_Init._Get("Admin_Info_ProductCenter_80") + TDCount + _Init._Get("Admin_Info_ProductCenter_81"));

                // One stored prefix is written for each ancestor level; the stack holds at least
                // Depth entries here because every push before recursion is matched by a pop after
                // it.
                for (int I2 = 0; I2 < Depth; I2++)
                {
                    sb.Append(TimgStr[I2].ToString());
                }

                // The first child under a parent uses join_l when it is an only child without
                // children, join when it is a leaf with later siblings, and join_t when it has
                // children.
                if (Depth != 0 && R2 == 1)
                {
                    sb.Append(_Init._Get("Admin_Info_ProductCenter_82") + (Root.Count == 1 ? (T.Child.Count == 0 ? _GetSkinUrl("join_l.gif") : _GetSkinUrl("join_t.gif")) : T.Child.Count == 0 ? _GetSkinUrl("join.gif") : _GetSkinUrl("join_t.gif")) + _Init._Get("Admin_Info_ProductCenter_83"));
                }
                else
                {
                    // Other rows, including the first top-level node, choose by position: a leaf
                    // uses join_l_s when first, join_l when last and join otherwise; a node with
                    // children uses join_t_s when first and join_t otherwise.
                    sb.Append(_Init._Get("Admin_Info_ProductCenter_84") + (T.Child.Count == 0 ? (R2 == 1 ? _GetSkinUrl("join_l_s.gif") : (R2 == Root.Count ? _GetSkinUrl("join_l.gif") : _GetSkinUrl("join.gif"))) : (R2 == 1 ? _GetSkinUrl("join_t_s.gif") : (R2 == Root.Count ? _GetSkinUrl("join_t.gif") : _GetSkinUrl("join_t.gif")))) + _Init._Get("Admin_Info_ProductCenter_85"));
                }

                String S_Name = string.Empty;
                // The English name is used only when the company's language order is English.
                if (cs.LanOrder == Language.En)
                {
                    S_Name = T.EName;
                }
                else
                {
                    S_Name = T.Name;
                }

                // The selected classification, whose RID equals S_Admin ignoring case, is written
                // with fragment 86 and no RID; every other node carries its RID in fragment 89.
                if (S_Admin.ToLower() == T.RID.ToLower())
                {
                    sb.Append(_Init._Get("Admin_Info_ProductCenter_86") + S_Name + _Init._Get("Admin_Info_ProductCenter_87"));
                }
                else
                {
                    sb.Append(_Init._Get("Admin_Info_ProductCenter_89") + T.RID + _Init._Get("Admin_Info_ProductCenter_90") + S_Name + _Init._Get("Admin_Info_ProductCenter_91"));
                }

                // The product count is shown only when it is non-zero.
                sb.Append(T.ProCount == 0 ? string.Empty : _Init._Get("Admin_Info_ProductCenter_93") + T.ProCount.ToString() + _Init._Get("Admin_Info_ProductCenter_94"));
                sb.Append(_Init._Get("Admin_Info_ProductCenter_95"));
                sb.Append(_Init._Get("Admin_Info_ProductCenter_96"));
                sb.Append(_Init._Get("Admin_Info_ProductCenter_97") + TDCount + _Init._Get("Admin_Info_ProductCenter_98"));
            }

            // Children are walked whether or not this row was shown, so the counter and the flag
            // keep advancing through hidden parts of the tree.
            if (T.Child.Count != 0)
            {
                // The pushed prefix draws a vertical line under a node that has later siblings and
                // a blank spacer under the last one, so deeper rows line up under the right
                // branches.
                TimgStr.Add(_Init._Get("Admin_Info_ProductCenter_100") + ((R2) != Root.Count ? _GetSkinUrl("line.gif") : _GetSkinUrl("spacer.gif")) + _Init._Get("Admin_Info_ProductCenter_101"));
                sb.Append(R_Child(TreeByRID, T.Child, Depth + 1, ref TDCount, TimgStr, S_Admin, TitleStr, ref R_Need_Reload_Tree, ref R_TD_ID));
                // Popping restores the stack to this level before the next sibling is handled.
                TimgStr.RemoveAt(TimgStr.Count - 1);
            }

        }

        return sb.ToString();
    }
}
