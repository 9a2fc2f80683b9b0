/*
 * Builds nested HTML menu markup from a tree of nodes kept in a Hashtable, and provides small
 * helpers that cut text by estimated display width, pad single characters with a zero, and turn a
 * link into an anchor-tag pair or a JavaScript navigation string. BuildMenuHtml walks one list of
 * node ids and recurses into each node's Child list. Through ref parameters, every level of that
 * recursion shares the running index, firstIndex, baseDepth, hasItems and the collected linkHtml.
 * Because of this, output for a node depends on which nodes came before it in depth-first order.
 * Callers are expected to pass 999999 as firstIndex to mean no first entry has been recorded yet.
 */
using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Will;
using static Will.User;
using JRO;
using System.Web.Security;
using System.Security.Authentication;
using System.Security.Principal;
#region mschema
namespace  Will
{
	public partial class InitBox
	{

        string BuildMenuHtml(ref string linkHtml, Hashtable nodes, ArrayList ids, int level, ref int index, ref int firstIndex, ArrayList extra, string rootId, int maxDepth, ref int baseDepth, ref bool hasItems, string normalMark, string activeMark, string currentUrl, string cssPrefix, string activeClass, string normalClass, string menuId, string menuStyle, string langPath, string hostPrefix, string currentPath, string imageOption, bool collectLinks, string menuType, string boxType)
        {
            // homePath is "/" when hostPrefix is "www" in any letter case, otherwise "/en/". index
            // rises once per visited node across the whole recursion, whether or not the node is
            // emitted, so menuId + index stays unique within one build.
            StringBuilder html = new StringBuilder(); string homePath = (hostPrefix.ToLower() == "www")?"/":"/en/"; foreach (string nodeKey in ids)
            {index = index + 1;
            Tree.TreeStruct node = (Tree.TreeStruct)nodes[nodeKey];
            // Outside the home language path, the case-sensitive marker "inc_lan_Hyperlink" in
            // Href is rewritten to "inc_lan_inc_sub_Hyperlink". The same rewrite is repeated for
            // children and siblings before their Href is compared with currentUrl.
            node.Href = ((langPath == homePath) ? node.Href : node.Href.Replace("inc_lan_Hyperlink", "inc_lan_inc_sub_Hyperlink"));
            // Matching rootId without regard to case marks the start of the subtree to render:
            // baseDepth becomes that node's Depth. For the special root id "EvteTia", every node
            // sets baseDepth to -2, so the whole tree counts as inside.
            if (node.RID.ToLower() == rootId.ToLower() || rootId == "EvteTia")
            {
            if (rootId == "EvteTia")
            {
            baseDepth = -2;
            }
            else
            {
            baseDepth = node.Depth;
            }}
            // Leaves the subtree once a later node sits at the same depth as the root or
            // shallower. Example: root at Depth 1 gives baseDepth 1; the next node at Depth 1 sets
            // baseDepth to -1, and nothing is emitted until another node matches rootId.
            if (rootId != "EvteTia" && node.RID.ToLower() != rootId.ToLower() && baseDepth != -1 && node.Depth <= baseDepth)
            {
            baseDepth = -1;
            }
            bool isOpen = false; string tag = string.Empty;bool isCurrent = false;
            bool isGroup = false;
            // Language choice here tests langPath against "/", not against homePath.
            string image = ((langPath == "/")) ? node.CnImage : node.EnImage;
            // A node is emitted only when it is inside the subtree, is not the root itself, and
            // has NoShow equal to "0".
            if (baseDepth != -1 && node.RID.ToLower() != rootId.ToLower() && node.NoShow == "0")
            {
            // Depth limit relative to the root. Example: baseDepth 1 and maxDepth 2 let nodes at
            // Depth 2 and 3 through. Under the special root id, Depth must be below maxDepth.
            if ((node.Depth - baseDepth <= maxDepth) || (rootId == "EvteTia" && node.Depth < maxDepth))
            {
            hasItems = true;
            // For list style, a node is current only when its own Href equals currentUrl. Panel
            // and tree styles also mark it current when any direct child's Href matches.
            if (menuStyle == "_BoxMenuList")
            {
            if (currentUrl.ToLower() == node.Href.ToLower())
            {
            isCurrent = true;
            }}
            else if ((menuStyle == "_BoxMenuPanel") || (menuStyle == "_BoxMenuTree"))
            {
            if (currentUrl.ToLower() == node.Href.ToLower())
            {
            isCurrent = true;
            }
            else
            {
            foreach (string childKey in node.Child)
            {
            Tree.TreeStruct child = (Tree.TreeStruct)nodes[childKey];
            child.Href = ((langPath == homePath) ? child.Href : child.Href.Replace("inc_lan_Hyperlink", "inc_lan_inc_sub_Hyperlink"));
            if (child.Href.ToLower() == currentUrl.ToLower())
            {
            isCurrent = true;
            break;
            }}
            }}
            // A non-empty currentPath decides isOpen by RID alone. Without one, in "MenuType" mode
            // a URL match opens the node, unless another node in the same ids list has the same
            // URL.
            if (!_Init._IsEmpty(currentPath))
            {
            if (currentPath.ToLower() == node.RID.ToLower())
            {
            isOpen = true;
            }
            else
            {
            isOpen = false;
            }}
            else if ((currentUrl.ToLower() == node.Href.ToLower()) && (menuType == "MenuType"))
            {
            isOpen = true;
            foreach (string siblingKey in ids)
            {
            Tree.TreeStruct sibling = (Tree.TreeStruct)nodes[siblingKey];
            sibling.Href = ((langPath == homePath) ? sibling.Href : sibling.Href.Replace("inc_lan_Hyperlink", "inc_lan_inc_sub_Hyperlink"));
            if (siblingKey != nodeKey && sibling.Href.ToLower() == currentUrl.ToLower())
            {
            isOpen = false;
            break;
            }}
            }
            // First-level entry relative to the root, or Depth 0 under the special root id.
            if (((node.Depth - baseDepth == 1)) || (rootId == "EvteTia" && node.Depth == 0))
            {html.Append("<span class=\"module_menu_separator\"></span>" + menuId + index + "\""); 
            string panelHtml = string.Empty;
            // Nodes with children get an opening tag even when current. In text mode, used when
            // imageOption is "_BoxImageOption" or the node has no image, that tag is an anchor or
            // a bare div. Otherwise it is an image link that swaps to the Off image on mouseover.
            if (node.Child.Count != 0)
            {
            if (menuStyle == "_BoxMenuPanel")
            {
            panelHtml = "<div id=\"" + menuId + "_MenuPanel\" onmouseover=\"_MenuCloseTimer.stop();_MenuPop('" + menuId + "')\" onmouseout=\" _MenuCloseTimer.stop();_MenuCloseTimer.start();\">";
            }
            if ((imageOption == "_BoxImageOption") || (_Init._IsEmpty(image)))
            {
            if (isCurrent)
            {
            tag = "<div>";
            html.Append(tag);
            }
            else
            {
            tag = "<a class=\"module_menu_first\" href=\"" + activeMark + "\" title=\"" + normalMark + "\">";
            html.Append(tag);
            }}
            else if (isCurrent)
            {
            tag = "<div>";
            html.Append(tag);
            }
            else
            {
            tag = "<div><a href=\"" + activeMark + "\" title=\"" + normalMark + "\"><img src=\"" + ((langPath == "/") ? node.CnImage : node.EnImage) + "\" border=\"0\" alt=\"" + activeMark + "\" align=\"absbottom\" onmouseover=\"this.src='" + ((langPath == "/") ? node.CnImageOff : node.EnImageOff) + "'\" onmouseout=\"this.src='" + ((langPath == "/") ? node.CnImage : node.EnImage) + "'\"></a></div>";
            html.Append(tag);
            }}
            else if ((imageOption == "_BoxImageOption") || (_Init._IsEmpty(image)))
            {
            if (!isCurrent)
            {
            tag = "<a class=\"module_menu_first\" href=\"" + activeMark + "\" title=\"" + normalMark + "\">";
            html.Append(tag);
            }}
            else if (!isCurrent)
            {
            tag = "<div><a href=\"" + activeMark + "\" title=\"" + normalMark + "\"><img src=\"" + ((langPath == "/") ? node.CnImage : node.EnImage) + "\" border=\"0\" alt=\"" + activeMark + "\" align=\"absbottom\" onmouseover=\"this.src='" + ((langPath == "/") ? node.CnImageOff : node.EnImageOff) + "'\" onmouseout=\"this.src='" + ((langPath == "/") ? node.CnImage : node.EnImage) + "'\"></a></div>";
            html.Append(tag);
            }
            bool firstDone = false;
            // In "MenuType" mode with no currentPath, and a currentUrl that contains neither
            // hyperlink marker, only the first first-level node reached records its index. After
            // that, firstIndex is no longer 999999 for the rest of the recursion.
            if (_Init._IsEmpty(currentPath) && (menuType == "MenuType") && firstIndex == 999999 && !firstDone && currentUrl.ToLower().IndexOf("inc_sub_hyperlink") == -1 && currentUrl.ToLower().IndexOf("inc_lan_hyperlink") == -1)
            {
            firstIndex = index;
            html.Append("<div><a href=\"" + activeMark + "\">|</a></div>");
            }
            else
            {
            // The count checked depends on boxType: ArtCount for "ArtBoxMenu", ProCount otherwise.
            // activeMark is written only when the node is open, the count is non-zero, and the
            // style is list, tree, or a panel node with no children.
            int itemCount = -1;
            if (boxType == "ArtBoxMenu")
            {
            itemCount = node.ArtCount;
            }
            else
            {
            itemCount = node.ProCount;
            }
            html.Append("<div>" + ((isOpen) && (itemCount != 0) && ((menuStyle == "_BoxMenuList")|| (menuStyle == "_BoxMenuTree") || ((menuStyle == "_BoxMenuPanel") && (node.Child.Count == 0))) ? activeMark : normalMark) + "</div>");
            }
            bool closeAnchor = false;
            // Panel style opens the panel div after the arrow for nodes with children. A text-mode
            // panel leaf instead falls through to the closing-anchor branch below via closeAnchor.
            if (menuStyle == "_BoxMenuPanel")
            {
            if ((imageOption == "_BoxImageOption") || (_Init._IsEmpty(image)))
            {
            if (node.Child.Count != 0)
            {
            html.Append("<img alt=\"\" src=\"img/Arrow02.gif\" border=\"0\" class=\"arrow\" />" + panelHtml + "<span class=\"module_menu_title\">" + ((langPath == "/") ? node.Name : node.EName) + "</span>");
            }
            else
            {
            closeAnchor = true;
            }}
            else
            {
            if ((isOpen) && ((menuStyle == "_BoxMenuList") || (menuStyle == "_BoxMenuTree")))
            {
            html.Append("<img alt=\"\" src=\"img/Arrow02.gif\" border=\"0\" class=\"arrow\" />" + panelHtml + "<img src=\"" + menuId + index + "/" + ((langPath == "/") ? node.CnImage : node.EnImage) + "\" align=\"absbottom\">");
            }
            else
            {
            html.Append("<img alt=\"\" src=\"img/Arrow02.gif\" border=\"0\" class=\"arrow\" />" + panelHtml + "<img src=\"" + menuId + index + "/" + ((langPath == "/") ? node.CnImageOff : node.EnImageOff) + "\" align=\"absbottom\">");
            }}}
            // Runs for non-panel styles and for text-mode panel leaves.
            if (menuStyle != "_BoxMenuPanel" || closeAnchor)
            {
            html.Append("</a>");
            if (!_Init._IsEmpty(node.Href))
            {
            // Adds inc_Box_Path to the URL unless Href already carries it. Example: Href
            // "page.aspx" with RID "R7" gives "page.aspx?inc_Box_Path=R7" before ToSiteLink.
            string joiner = (node.Href.IndexOf("?") == -1) ? "?" : "&";
            string pathUrl;
            if (node.Href.IndexOf("inc_Box_Path=") != -1)
            {
            pathUrl = node.Href;
            }
            else
            {
            pathUrl = node.Href.Split('?')[0] + joiner + "inc_Box_Path=" + node.RID;
            }
            string url = pathUrl;
            url = ToSiteLink(url);
            html.Append("<span class=\"inc_para_gethtmlcode\"><span class=\"inc_para_url\">" + url + "</span><span class=\"inc_para_target\">" + node.Target + "</span></span>");
            }
            if ((imageOption == "_BoxImageOption") || (_Init._IsEmpty(image)))
            {
            html.Append("" + ((langPath == "/") ? node.Name : node.EName) + "");
            }
            else
            {
            if ((isOpen) && ((menuStyle == "_BoxMenuList") || (menuStyle == "_BoxMenuTree")))
            {
            html.Append("<img alt=\"\" src=\"img/Arrow02.gif\" border=\"0\" class=\"arrow\" />" + menuId + index + "/" + ((langPath == "/") ? node.CnImage : node.EnImage) + "");
            }
            else
            {
            html.Append("<img alt=\"\" src=\"img/Arrow02.gif\" border=\"0\" class=\"arrow\" />" + menuId + index + "/" + ((langPath == "/") ? node.CnImageOff : node.EnImageOff) + "");
            }}
            if (!_Init._IsEmpty(node.Href))
            {
            html.Append("</span>");
            }
            html.Append("</span>");
            }
            // When collectLinks is set, a plain anchor with the lowercased Href is appended to the
            // shared linkHtml for every emitted first-level node.
            if (collectLinks)
            {
            linkHtml = linkHtml + "<a href=\"" + node.Href.ToLower() + "\">" + ((langPath == "/") ? node.Name : node.EName) + "</a>";
            }
            html.Append("</span>");
            // Marks a first-level node so that its children are wrapped in a container span after
            // this block.
            isGroup = true;
            }
            else if ((node.Depth - baseDepth == 2) || (rootId == "EvteTia" && node.Depth == 1))
            {
            // A second-level node opens by default only under these conditions: its parent has a
            // zero count and it has a non-zero count; no sibling has a smaller numeric ID;
            // currentPath names no sibling; and currentPath is empty or names the parent.
            // int.Parse throws FormatException when an ID is not numeric.
            bool isDefaultOpen = false;
            Tree.TreeStruct parent = (Tree.TreeStruct)nodes[node.ParentID];
            bool parentEmpty = false;
            if (boxType == "ArtBoxMenu")
            {
            if (parent.ArtCount == 0 && node.ArtCount != 0)
            {
            parentEmpty = true;
            }}
            else
            {
            if (parent.ProCount == 0 && node.ProCount != 0)
            {
            parentEmpty = true;
            }}
            if (parentEmpty)
            {
            ArrayList siblings = parent.Child;
            bool isFirst = true;
            foreach (string siblingId in siblings)
            {
            // The sibling list includes the node itself, and comparing with its own ID never
            // clears isFirst. Example: siblings 4 and 7 leave node 4 first and clear it for node
            // 7.
            if (int.Parse(node.ID) > int.Parse(siblingId))
            {
            isFirst = false;
            }
            Tree.TreeStruct siblingNode = (Tree.TreeStruct)nodes[siblingId];
            if (currentPath.ToLower() == siblingNode.RID.ToLower())
            {
            isFirst = false;
            }}
            bool parentSelected = false;
            Tree.TreeStruct parentNode = (Tree.TreeStruct)nodes[node.ParentID];
            if (currentPath.ToLower() == parentNode.RID.ToLower())
            {
            parentSelected = true;
            }
            if (isFirst)
            {
            if (_Init._IsEmpty(currentPath.ToLower()) || parentSelected)
            {
            isDefaultOpen = true;
            }}
            }
            // The cell text is menuId + index + "_cmd_td" followed by activeClass when open or
            // default-open, otherwise normalClass.
            html.Append("<td align=\"center\">" + menuId + index + "_cmd_td" + ((isOpen || isDefaultOpen) ? activeClass : normalClass) + "</td>");
            html.Append("<img alt=\"\" src=\"img/Arrow02.gif\" border=\"0\" class=\"arrow\" />");
            if (!_Init._IsEmpty(node.Href))
            {
            string joiner = (node.Href.IndexOf("?") == -1) ? "?" : "&";
            string pathUrl;
            if (node.Href.IndexOf("inc_Box_Path=") != -1)
            {
            pathUrl = node.Href;
            }
            else
            {
            pathUrl = node.Href.Split('?')[0] + joiner + "inc_Box_Path=" + node.RID;
            }
            string url = pathUrl;
            url = ToSiteLink(url);
            html.Append("<span class=\"inc_para_gethtmlcode\"><span class=\"inc_para_url\">" + url + "</span><span class=\"inc_para_target\">" + node.Target + "</span></span>");
            }
            if ((imageOption == "_BoxImageOption") || (_Init._IsEmpty(image)))
            {
            html.Append("" + ((langPath == "/") ? node.Name : node.EName) + "");
            }
            else
            {
            if ((isOpen) && ((menuStyle == "_BoxMenuList") || (menuStyle == "_BoxMenuTree")))
            {
            html.Append("<img alt=\"\" src=\"img/Arrow02.gif\" border=\"0\" class=\"arrow\" />" + menuId + index + "/" + ((langPath == "/") ? node.CnImage : node.EnImage) + "");
            }
            else
            {
            html.Append("<img alt=\"\" src=\"img/Arrow02.gif\" border=\"0\" class=\"arrow\" />" + menuId + index + "/" + ((langPath == "/") ? node.CnImageOff : node.EnImageOff) + "");
            }}
            if (!_Init._IsEmpty(node.Href))
            {
            html.Append("</span>");
            }
            html.Append("</span>");
            html.Append("</span>");
            }
            }}
            // Only first-level nodes wrap their children. List style writes the wrapper directly.
            // Other styles first reopen the node when currentPath names one of its children, then
            // hide the wrapper with display:none while the node is closed.
            if (node.Child.Count != 0)
            {
            if (isGroup)
            {
            if (menuStyle == "_BoxMenuList")
            {
            html.Append("<span id=\"" + menuId + index + "\" class=\"inc_para_span\"><span class=\"inc_para_span_class\">" + cssPrefix + "cmdClass</span><span class=\"inc_para_span_display\">");
            }
            else
            {
            if (isCurrent)
            {
            html.Append("<table width=\"140px\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" id=\"" + menuId + index + "\" onmouseover=\"_MenuCloseTimer.stop();\" onmouseout=\"_MenuCloseTimer.stop();_MenuCloseTimer.start();\">");
            }
            foreach (string childKey in node.Child)
            {
            Tree.TreeStruct childNode = (Tree.TreeStruct)nodes[childKey];
            childNode.Href = ((langPath == homePath) ? childNode.Href : childNode.Href.Replace("inc_lan_Hyperlink", "inc_lan_inc_sub_Hyperlink"));
            if (!_Init._IsEmpty(currentPath) && currentPath.ToLower() == childNode.RID.ToLower())
            {
            isOpen = true;
            break;
            }}
            string hideStyle = string.Empty;
            if (menuStyle != "_BoxMenuList")
            {
            hideStyle = (!isOpen) ? "style=\"display:none;\"" : string.Empty;
            }
            else
            {
            hideStyle = (!isCurrent) ? "style=\"display:none;\"" : string.Empty;
            }
            html.Append("<span id=\"" + menuId + index + "\" class=\"inc_para_span\"><span class=\"inc_para_span_display\"" + hideStyle + "><span class=\"inc_para_span_class\">" + cssPrefix + "cmdClass</span>");
            }}
            // Recursion happens for every node with children, emitted or not. This lets a rootId
            // deep in the tree be found, and keeps baseDepth tracking in depth-first order.
            html.Append(BuildMenuHtml(ref linkHtml, nodes, node.Child, level + 1, ref index, ref firstIndex, extra, rootId, maxDepth, ref baseDepth, ref hasItems, normalMark, activeMark, currentUrl, cssPrefix, activeClass, normalClass, menuId, menuStyle, langPath, hostPrefix, currentPath, imageOption, collectLinks, menuType, boxType));
            if (isGroup)
            {
            // Closes the two spans opened by the first-level wrapper.
            html.Append("</span></span>");
            }}
            }
            return html.ToString();
        }


        /// <summary>
        /// Forwards to GetStringCut_Run.
        /// </summary>
        public string GetStringCut(string InputString, int Length)
        {
            return GetStringCut_Run(InputString, Length);
        }

        /// <summary>
        /// Truncates by estimated pixel width. Characters that _IsCNChar accepts, and the listed
        /// punctuation, count 15; all others count 8. Output stops before the first character that
        /// would push the total past Length. Example: Length 30 and "ab中" give 8, 16, then 31,
        /// returning "ab". Empty input returns empty, and null input throws NullReferenceException.
        /// </summary>
        public string GetStringCut_Run(string InputString, int Length)
        {
            int width = 0;
            StringBuilder result = new StringBuilder();
            string wideChars = "\"\'<>\\~!@#%=-+|&*()[]{}.,:;/";
            for (int i = 0; i < InputString.Length; i++)
            {
                if (_Init._IsCNChar(InputString[i].ToString()) || wideChars.IndexOf(InputString[i].ToString()) != -1)
                {
                    width = width + 15;
                }
                else
                {
                    width = width + 8;
                }
                if (width > Length)
                {
                    break;
                }
                result.Append(InputString[i].ToString());
            }
            return result.ToString();
        }


        /// <summary>
        /// Forwards to GetCharFill_Run.
        /// </summary>
        public string GetCharFill(string InputString)
        {
            return GetCharFill_Run(InputString);
        }

        /// <summary>
        /// Only a one-character string is padded: "5" becomes "05". "12" and the empty string come
        /// back unchanged.
        /// </summary>
        public string GetCharFill_Run(string InputString)
        {
            if (InputString.Length != 1)
            {
                return InputString;
            }
            return "0" + InputString;
        }



		/// <summary>
		/// Returns the opening and closing anchor tags as a two-element array. A link that is blank
		/// after trimming yields two empty strings, and a null Link throws on Trim.
		/// </summary>
		public string[] _BoxTurnLinkArr(string Link, string Target, string Prefix, string Suffix)
		{
			if(_Init._IsEmpty(Link.Trim()))
			{
				return new string[]{String.Empty,String.Empty};
			}
			// When Link already has a query, the '?' in Suffix becomes '&'. Example: "a.aspx?x=1"
			// with Suffix "?p=2" gives "a.aspx?x=1&p=2" before ToSiteLink.
			if(Link.IndexOf("?") != -1)
			{
				Suffix = Suffix.Replace("?","&");
			}
			Target = _Init._IsEmpty(Target) ?string.Empty : " target=\"" + Target + "\"";
			if(Link.ToLower().IndexOf("http://") != -1 || Link.ToLower().IndexOf("https://") != -1 || Link.ToLower().IndexOf("javascript:") != -1)
			{
				return new string[]{"<a href=\"" + Link.ToLower() + "\"" + Target + ">","</a>"};
			}
			string url =  Prefix + Link + Suffix;
			url = ToSiteLink(url);
			return new string[]{"<a href=\"" + url.ToLower() + "\"" + Target + ">","</a>"};
		}


		/// <summary>
		/// Same link building as _BoxTurnLinkArr, but returns a JavaScript statement instead of
		/// tags, and an empty string for a blank link.
		/// </summary>
		public string _BoxTurnLinkJs(string Link, string Target, string Prefix, string Suffix)
		{
			if(_Init._IsEmpty(Link.Trim()))
			{
				return string.Empty;
			}
			if(Link.IndexOf("?") != -1)
			{
				Suffix = Suffix.Replace("?","&");
			}
			Target = _Init._IsEmpty(Target) ?string.Empty : " target=\"" + Target + "\"";
			if(Link.ToLower().IndexOf("http://") != -1 || Link.ToLower().IndexOf("https://") != -1 || Link.ToLower().IndexOf("javascript:") != -1)
			{
				// A "_blank" target, in any case, opens a new window; any other target, or none,
				// assigns window.location.href. Lowercasing applies to the whole URL, including
				// any query values.
				if(Target.ToLower() == " target=\"_blank\"")
				{
					return "javascript:window.open('" + Link.ToLower() + "');";
				}
				else
				{
					return "javascript:window.location.href='" + Link.ToLower() + "'";
				}
			}
			string url =  Prefix + Link + Suffix;
			url = ToSiteLink(url);
			if(Target.ToLower() == " target=\"_blank\"")
			{
				return "javascript:window.open('" + url.ToLower() + "');";
			}
			else
			{
				return "javascript:window.location.href='" + url.ToLower() + "'";
			}
		}
	}
}
#endregion
