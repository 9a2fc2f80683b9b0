/*
 * Builds image paths and menu markup for the InitBox controls. Static images and thumbnails are
 * resized into files whose names come from MD5 hashes of the source path and the requested size.
 * Static images are only resized when that file does not exist yet. GetMenu and GetMenuBox load
 * the shared menu tree and its root list, then pass them to a recursive walker. The walker carries
 * a running item index, a start depth and a has-items flag through every call by reference, so
 * numbering and menu scope carry over across siblings and nested levels. When buildList is set, a
 * by-ref menuList string collects a plain list as well.
 */
using System.Linq;
using System;
using System.Collections;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Text;
using System.Drawing;
using System.IO;
using System.Configuration;


namespace Will
{
    /// <summary>
    /// Client Box Control Methods
    /// </summary>
    public partial class InitBox
    {

        /// <summary>
        /// Build Static Html Img
        /// </summary> 
        private string BuildStaticImage(string imagePath, string imgAttributes, string sourceRoot, string targetRoot, string extra, string width, string height, string compressOption, string returnType, string rootPath)
        {
            // The hasher is only used to derive the cached file name below.
            InitEncrypt encrypt = new InitEncrypt();
            // An empty path returns an empty string before any file or markup work.
            if (_Init._IsEmpty(imagePath)) return string.Empty;
            // A seven-character value starting with '#', such as "#1A2B3C", is passed back
            // unchanged, with no file lookup or resizing.
            if (imagePath[0] == '#' && imagePath.Length == 7) return imagePath;


            // The attribute fragments are built from the caller's width and height before defaults
            // replace them, so an empty size emits no attribute at all.
            string widthAttr = _Init._IsEmpty(width) ? string.Empty : c.av(-780774980) + width + c.av(-780988032);
            string heightAttr = _Init._IsEmpty(height) ? string.Empty : c.av(-780781772) + height + c.av(-780988032);
            // Defaults are needed because int.Parse below needs numeric text; a non-numeric width
            // or height throws there, since this method has no catch.
            width = _Init._IsEmpty(width) ? c.av(-780781820) : width;
            height = _Init._IsEmpty(height) ? c.av(-781155271) : height;

            // A path longer than seven characters that contains the marker goes straight into
            // markup with the size attributes, skipping normalisation, hashing and resizing.
            if (imagePath.Length > 7 && imagePath.IndexOf(c.av(-780988953)) != -1)
                return c.av(-780984916) + imagePath + c.av(-780955809) + widthAttr + heightAttr + c.av(-780772114) + imgAttributes + c.av(-780772101);

            // Separators in the image path and both roots are brought to one form, so the hash and
            // the existence check below see the same path however the caller wrote it.
            imagePath = imagePath.Replace(c.av(-780956129), c.av(-781005426));
            sourceRoot = sourceRoot.Replace(c.av(-780956129), c.av(-781005426));
            targetRoot = targetRoot.Replace(c.av(-780956129), c.av(-781005426));


            string fileName = _Init._GetFileLastName(imagePath);
            string sourcePath = sourceRoot + c.av(-781005426) + imagePath;
            // The cached name is the first 10 characters of the MD5 of the path, then 6 characters
            // from index 3 of the MD5 of width, height and compressOption joined as text. For
            // example, width "200", height "150" and an empty option hash "200150". Any change of
            // size or option gives a new file, while repeated calls reuse the old one.
            string targetPath = targetRoot + c.av(-781005426) + encrypt._MD5(imagePath.Replace(c.av(-780956129), c.av(-781005426))).Substring(0, 10) + encrypt._MD5(width + height + compressOption).Substring(3, 6) + c.av(-781017243) + fileName;

            Image image = new Image();
            image.ImageRootPath = rootPath;

            // The existence test is made under rootPath with separators switched back, so a file
            // already on disk skips compression entirely.
            if (!File.Exists(rootPath + targetPath.Replace(c.av(-781005426), c.av(-780956129))))
            {
                // Both calls use 90 and false; compressOption is only passed when it is non-empty.
                if (_Init._IsEmpty(compressOption)) image._ImageCompress(sourcePath, targetPath, int.Parse(width), int.Parse(height), 90, false);
                else image._ImageCompress(sourcePath, targetPath, int.Parse(width), int.Parse(height), 90, false, compressOption);
            }

            // returnType chooses between returning full markup around the cached path and
            // returning the bare path.
            if (returnType == c.av(-780772184)) return (c.av(-780984916) + targetPath + c.av(-780781794) + imgAttributes + c.av(-780772101));

            return targetPath;

        }

        /// <summary>
        /// The height is derived from the width at a 68:90 ratio with integer division. Width 90
        /// gives height 68, and width 200 gives 13600 / 90 = 151. Any exception, including a null
        /// orientation, yields an empty string.
        /// </summary>
        private string BuildThumbnail(string imagePath, int width, string orientation)
        {


            if (_Init._IsEmpty(imagePath)) return string.Empty;

            try
            {
                InitEncrypt encrypt = new InitEncrypt();
                string fileName = _Init._GetFileLastName(imagePath);
                // The thumbnail root is read from the application settings on every call.
                string thumbRoot = ConfigurationManager.AppSettings[c.av(-781007760)];

                int height = width * 68 / 90;
                int swap;
                // When the orientation contains the marker, width and height swap, so width 200
                // becomes 151 wide and 200 high.
                if (orientation.IndexOf(c.av(-780769121)) != -1)
                {
                    swap = width;
                    width = height;
                    height = swap;
                }

                // The name follows the same hash scheme as BuildStaticImage, but there is no
                // existence check, so compression runs on every call.
                string targetPath = thumbRoot + c.av(-781005426) + encrypt._MD5(imagePath.Replace(c.av(-780956129), c.av(-781005426))).Substring(0, 10) + encrypt._MD5(width + height + c.av(-780772196)).Substring(3, 6) + c.av(-781017243) + fileName;

                Image image = new Image();
                // Both source and target are mapped through _GetFileLocalPath before compression,
                // while the unmapped targetPath is what the method returns.
                image._ImageCompress(_Init._GetFileLocalPath(imagePath), _Init._GetFileLocalPath(targetPath), width, height, 90, false);

                return targetPath;

            }
            catch
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Inserts padding between the characters of one- to three-character text; for example,
        /// "AB" becomes 'A', the padding, then 'B'. Empty or longer text comes back unchanged, and
        /// a null argument throws on Length.
        /// </summary>
        private string PadShortText(string text)
        {

            string result = string.Empty;

            if (text.Length == 1)
                result = text + c.av(-780781588);

            else if (text.Length == 2)
                result = text[0] + c.av(-780781613) + text[1];

            else if (text.Length == 3)
                result = text[0] + c.av(-781124218) + text[1] + c.av(-781017131) + text[2];

            else
                result = text;

            return result;

        }


        /// <summary>
        /// Returns the default for null or for a value whose text is empty; otherwise it returns
        /// the value's ToString result.
        /// </summary>
        private string ToStringOrDefault(object value, string defaultValue)
        {
            if (value == null) return defaultValue;
            if (_Init._IsEmpty(value.ToString())) return defaultValue;
            return value.ToString();
        }




        /// <summary>
        /// Fills in a fallback when the tree has no root list. Otherwise it walks the roots with
        /// index 0 and startDepth -1, and adds a second fallback when no node qualified for output.
        /// </summary>
        private string GetMenu(ref string menuList, string rootRid, int maxDepth, string offClass, string onClass, string currentHref, string subMenuClass, string childText, string childClass, string menuId, string language, string defaultLanguage, bool buildList, string displayMode)
        {

            StringBuilder menu = new StringBuilder();
            Hashtable tree = Tree._GetTree(TreeType.Menu);
            ArrayList roots = Tree._GetTreeRoot(TreeType.Menu);

            if (roots == null)
            {
                menu.Append(c.av(-780781682));
            }
            else
            {
                int index = 0;
                // A start depth of -1 means the walk is outside the requested subtree;
                // BuildMenuItems sets it once it meets rootRid.
                int startDepth = -1;
                bool hasItems = false;
                ArrayList pathList = new ArrayList();

                menu.Append(BuildMenuItems(ref menuList, tree, roots, 0, ref index, pathList, rootRid, maxDepth, ref startDepth, ref hasItems, offClass, onClass, currentHref, subMenuClass, childText, childClass, menuId, language, defaultLanguage, buildList, displayMode));

                if (!hasItems) menu.Append(c.av(-780783509));


            }

            return menu.ToString();

        }

        /// <summary>
        /// Visits nodes depth-first and increments the shared index for every node visited,
        /// rendered or not, so each element ID menuId+index is unique across the whole walk. Script
        /// text for active items is gathered apart from the markup and placed before the markup of
        /// the same call.
        /// </summary>
        private string BuildMenuItems(ref string menuList,
            Hashtable tree,
            ArrayList nodes,
            int level,
            ref int index,
            ArrayList pathList,
            string rootRid,
            int maxDepth,
            ref int startDepth,
            ref bool hasItems,
            string offClass,
            string onClass,
            string currentHref,
            string subMenuClass,
            string childText,
            string childClass,
            string menuId,
            string language,
            string defaultLanguage,
            bool buildList,
            string displayMode)
        {

            StringBuilder items = new StringBuilder();
            StringBuilder scripts = new StringBuilder();

            // defaultLanguage resolves to one of two language values. When language equals it,
            // hrefs stay as they are; otherwise each href gets a substring replacement here and
            // for children below.
            string defaultLang = defaultLanguage.ToLower() == c.av(-780783540) ? c.av(-780987045) : c.av(-780987070);
            foreach (string key in nodes)
            {
                index++;

                Tree.TreeStruct node = (Tree.TreeStruct)tree[key];


                node.Href = language == defaultLang ? node.Href : node.Href.Replace(c.av(-780778555), c.av(-780988810));
                // Scope opens at the node whose RID matches rootRid, case-insensitively, recording
                // its depth. The special rootRid sets -2 at every node, so the whole tree stays in
                // scope.
                if (node.RID.ToLower() == rootRid.ToLower() || rootRid == c.av(-780783528))
                {
                    if (rootRid == c.av(-780783528))
                        startDepth = -2;
                    else
                        startDepth = node.Depth;
                }

                // A later node at the same depth or shallower than the start closes the scope by
                // resetting it to -1, which skips the root's siblings and their descendants. A
                // node whose NoShow equals the value tested here never closes it.
                if (rootRid != c.av(-780783528) && node.RID.ToLower() != rootRid.ToLower() && node.NoShow != c.av(-781008352) && startDepth != -1)
                {
                    if (node.Depth <= startDepth) startDepth = -1;
                }

                string markup = string.Empty;
                bool hasSubMenu = false;

                // The image is picked from the Cn or En field by language; an empty image makes
                // the item render as a text link further down.
                string image = language == c.av(-780987045) ? node.CnImage : node.EnImage;

                // Only in-scope nodes other than the root itself, with the displayable NoShow
                // value, are rendered. With the root at depth 1 and maxDepth 2, nodes at depths 2
                // and 3 render and depth 4 does not; in whole-tree mode the absolute depth is
                // compared with maxDepth instead.
                if (startDepth != -1 && node.RID.ToLower() != rootRid.ToLower() && node.NoShow == c.av(-781003246))
                {
                    if (node.Depth - startDepth <= maxDepth || (rootRid == c.av(-780783528) && node.Depth <= maxDepth))
                    {
                        hasItems = true;

                        // First-level items are one level below the start, or at depth 0 in
                        // whole-tree mode.
                        if (node.Depth - startDepth == 1 || (rootRid == c.av(-780783528) && node.Depth == 0))
                        {
                            int activeDepth = -1;
                            bool isActive = false;

                            // An item is active when its own href or one of its direct children's
                            // hrefs equals currentHref, ignoring case; activeDepth records the
                            // depth of that match.
                            if (currentHref.ToLower() == node.Href.ToLower())
                            {
                                isActive = true;
                                activeDepth = node.Depth;
                            }
                            else
                            {
                                foreach (string childKey in node.Child)
                                {
                                    Tree.TreeStruct child = (Tree.TreeStruct)tree[childKey];

                                    child.Href = language == defaultLang ? child.Href : child.Href.Replace(c.av(-780778555), c.av(-780988810));

                                    if (child.Href.ToLower() == currentHref.ToLower())
                                    {
                                        isActive = true;
                                        activeDepth = child.Depth;
                                        break;
                                    }
                                }
                            }

                            // Activity is cancelled if any node in the tree with the same href
                            // sits shallower than the match. So when the current page appears both
                            // at depth 0 and as a depth-1 child here, only the depth-0 item is
                            // highlighted.
                            if (isActive)
                            {
                                Tree._GetTree(TreeType.Menu);
                                foreach (object treeKey in tree.Keys)
                                {
                                    Tree.TreeStruct other = (Tree.TreeStruct)tree[treeKey];
                                    if (other.Href.ToLower() == currentHref.ToLower() && other.Depth < activeDepth)
                                    {
                                        isActive = false;
                                        break;
                                    }
                                }
                            }

                            items.Append(c.av(-780783531) + menuId + c.av(-781019433) + index + c.av(-780988032));

                            // Items with and without children get different leading markup. An
                            // active item with children emits a short form, while an active
                            // childless item emits nothing here. Each else belongs to the inner
                            // test, so with buildList set neither branch runs.
                            if (node.Child.Count != 0)
                            {
                                if (!buildList)
                                    if (displayMode == c.av(-780772388) || _Init._IsEmpty(image))
                                    {
                                        if (isActive)
                                        {
                                            markup = c.av(-780783554) + menuId + c.av(-781056161) + index + c.av(-780783380);
                                            items.Append(markup);
                                        }
                                        else
                                        {
                                            markup = c.av(-780783554) + menuId + c.av(-781056161) + index + c.av(-780783363) + offClass + c.av(-781056161) + onClass + c.av(-780783411) + menuId + c.av(-781056161) + index + c.av(-780783363) + offClass + c.av(-781056161) + onClass + c.av(-780772334);
                                            items.Append(markup);
                                        }
                                    }
                                    else
                                    {
                                        if (isActive)
                                        {
                                            markup = c.av(-780783554) + menuId + c.av(-781056161) + index + c.av(-780783380);
                                            items.Append(markup);
                                        }
                                        else
                                        {
                                            // The image form also embeds the off and on image
                                            // names next to both classes.
                                            markup = c.av(-780783427) + menuId + c.av(-781056161) + index + c.av(-780783363) + offClass + c.av(-781056161) + onClass + c.av(-781056161) + (language == c.av(-780987045) ? node.CnImageOff : node.EnImageOff) + c.av(-781056161) + (language == c.av(-780987045) ? node.CnImage : node.EnImage) + c.av(-780783254) + menuId + c.av(-781056161) + index + c.av(-780783363) + offClass + c.av(-781056161) + onClass + c.av(-781056161) + (language == c.av(-780987045) ? node.CnImageOff : node.EnImageOff) + c.av(-781056161) + (language == c.av(-780987045) ? node.CnImage : node.EnImage) + c.av(-780772334);
                                            items.Append(markup);
                                        }
                                    }
                            }
                            else
                            {

                                if (!buildList)
                                    if (displayMode == c.av(-780772388) || _Init._IsEmpty(image))
                                    {
                                        if (!isActive)
                                        {
                                            markup = c.av(-780783554) + menuId + c.av(-781056161) + index + c.av(-780783363) + offClass + c.av(-781056161) + onClass + c.av(-780783411) + menuId + c.av(-781056161) + index + c.av(-780783363) + offClass + c.av(-781056161) + onClass + c.av(-780772334);
                                            items.Append(markup);
                                        }
                                    }
                                    else
                                    {
                                        if (!isActive)
                                        {
                                            markup = c.av(-780783427) + menuId + c.av(-781056161) + index + c.av(-780783363) + offClass + c.av(-781056161) + onClass + c.av(-781056161) + (language == c.av(-780987045) ? node.CnImageOff : node.EnImageOff) + c.av(-781056161) + (language == c.av(-780987045) ? node.CnImage : node.EnImage) + c.av(-780783254) + menuId + c.av(-781056161) + index + c.av(-780783363) + offClass + c.av(-781056161) + onClass + c.av(-781056161) + (language == c.av(-780987045) ? node.CnImageOff : node.EnImageOff) + c.av(-781056161) + (language == c.av(-780987045) ? node.CnImage : node.EnImage) + c.av(-780772334);
                                            items.Append(markup);
                                        }
                                    }

                            }

                            string link = ToSiteLink(node.Href);

                            // The class attribute is the on class for active items and the off
                            // class otherwise.
                            items.Append(c.av(-780783271) + (isActive ? onClass : offClass) + c.av(-781015377));

                            // Only active items add script text; it references this item's ID, the
                            // on class and both images, and it ends up ahead of every item in the
                            // returned string.
                            if (isActive)
                                scripts.Append(c.av(-780783312) + menuId + c.av(-780783157) + menuId + c.av(-781019433) + index + c.av(-780783162) + menuId + c.av(-780783200) + menuId + c.av(-781019433) + index + c.av(-780783175) + menuId + c.av(-780783200) + (language == c.av(-780987045) ? node.CnImage : node.EnImage) + c.av(-780783228) + menuId + c.av(-780783200) + onClass + c.av(-780783007) + menuId + c.av(-780783200) + (language == c.av(-780987045) ? node.CnImageOff : node.EnImageOff) + c.av(-780783027) + menuId + c.av(-780783200) + (language == c.av(-780987045) ? node.CnImageOff : node.EnImageOff) + c.av(-781050273));

                            // A text link is used when displayMode matches or there is no image.
                            // Otherwise an image with ID menuId+index is shown, using the on image
                            // when active and the off image otherwise.
                            if (displayMode == c.av(-780772388) || _Init._IsEmpty(image))
                                items.Append(c.av(-780783062) + link + c.av(-780783041) + node.Target + c.av(-781015377) + (language == c.av(-780987045) ? node.Name : node.EName) + c.av(-781130478));
                            else if (isActive)
                                items.Append(c.av(-780783062) + link + c.av(-780783041) + node.Target + c.av(-780783104) + menuId + c.av(-781019433) + index + c.av(-780732625) + (language == c.av(-780987045) ? node.CnImage : node.EnImage) + c.av(-780782866));
                            else
                                items.Append(c.av(-780783062) + link + c.av(-780783041) + node.Target + c.av(-780783104) + menuId + c.av(-781019433) + index + c.av(-780732625) + (language == c.av(-780987045) ? node.CnImageOff : node.EnImageOff) + c.av(-780782866));

                            items.Append(c.av(-781008498));

                            // The suffix for the list entry depends on whether the href already
                            // contains the marker.
                            string listHref = node.Href;
                            if (node.Href.ToLower().IndexOf(c.av(-780778998)) != -1) listHref += c.av(-780779006);
                            else listHref += c.av(-780778979);

                            if (buildList) menuList += c.av(-780782898) + listHref + c.av(-780782914) + (language == c.av(-780987045) ? node.Name : node.EName) + c.av(-780782968);

                            // Only first-level items set this flag, and it decides whether their
                            // children get a wrapper element below.
                            hasSubMenu = true;
                        }
                        else if (node.Depth - startDepth == 2 || (rootRid == c.av(-780783528) && node.Depth == 1 && maxDepth == 2))
                        {
                            // The joiner depends on whether the href already contains the marker.
                            // The RID parameter is then appended to the full href, unless the
                            // href already carries that parameter.
                            string joiner = node.Href.IndexOf(c.av(-780778998)) == -1 ? c.av(-780778998) : c.av(-780986826);

                            string link;
                            if (node.Href.IndexOf(c.av(-781136945)) != -1)
                                link = node.Href;
                            else
                                link = node.Href + joiner + c.av(-781136945) + node.RID;

                            // The site link is formed after the RID parameter is added, so that
                            // parameter survives the conversion.
                            link = ToSiteLink(link);

                            // Second-level items carry childClass and childText, and their ID
                            // still uses the shared index.
                            items.Append(c.av(-780783531) + menuId + c.av(-781019433) + index + c.av(-780960889) + childClass + c.av(-780782945) + childText + c.av(-780782731) + childClass + c.av(-781000608));

                            if (displayMode == c.av(-780772388) || _Init._IsEmpty(image))
                                items.Append(c.av(-780783062) + link + c.av(-780783041) + node.Target + c.av(-781015377) + (language == c.av(-780987045) ? node.Name : node.EName) + c.av(-781130478));
                            else
                                items.Append(c.av(-780783062) + link + c.av(-780783041) + node.Target + c.av(-780783104) + menuId + c.av(-781019433) + index + c.av(-780732625) + (language == c.av(-780987045) ? node.CnImageOff : node.EnImageOff) + c.av(-780782866));

                            items.Append(c.av(-781008498));

                        }
                    }
                }

                // Children are walked whenever the node has any and the node is displayable, even
                // outside the scope, because the scope is only found during the walk. Index, start
                // depth and the has-items flag carry back out to later siblings.
                if (node.Child.Count != 0 && node.NoShow == c.av(-781003246))
                {
                    if (hasSubMenu) items.Append(c.av(-780782804) + menuId + c.av(-781019433) + index + c.av(-780782794) + subMenuClass + c.av(-781015377));
                    items.Append(BuildMenuItems(ref menuList, tree, node.Child, level + 1, ref index, pathList, rootRid, maxDepth, ref startDepth, ref hasItems, offClass, onClass, currentHref, subMenuClass, childText, childClass, menuId, language, defaultLanguage, buildList, displayMode));
                    if (hasSubMenu) items.Append(c.av(-781008498));
                }

            }

            // Script text comes first, then the item markup.
            return scripts.ToString() + items.ToString();

        }

        /// <summary>
        /// Same tree loading and fallbacks as GetMenu, but it starts minDepth at 999999 and passes
        /// the extra class, style, text and link values on to BuildMenuHtml.
        /// </summary>
        private string GetMenuBox(ref string menuList, string rootRid, int maxDepth, string offClass, string onClass, string currentHref, string subMenuClass, string childText, string childClass, string menuId, string language, string defaultLanguage, string displayMode, bool buildList, string extraClass, string extraStyle, string extraText, string extraLink)
        {

            StringBuilder box = new StringBuilder();
            Hashtable tree = Tree._GetTree(TreeType.Menu);
            ArrayList roots = Tree._GetTreeRoot(TreeType.Menu);




            // The container with menuId is opened before the roots check, so the fallback text and
            // the walked markup both follow it.
            box.Append(c.av(-780782641) + menuId + c.av(-780782696));

            if (roots == null)
            {
                box.Append(c.av(-780781682));
            }
            else
            {
                int index = 0;
                int minDepth = 999999;
                int startDepth = -1;
                bool hasItems = false;
                ArrayList pathList = new ArrayList();

                box.Append(BuildMenuHtml(ref menuList, tree, roots, 0, ref index, ref minDepth, pathList, rootRid, maxDepth, ref startDepth, ref hasItems, offClass, onClass, currentHref, subMenuClass, childText, childClass, menuId, language, defaultLanguage, displayMode, extraClass, extraStyle, buildList, extraText, extraLink));

                if (!hasItems) box.Append(c.av(-780783509));


            }

            return box.ToString();

        }

    }
}
