using System.Collections;

namespace Will
{
    /// <summary>
    /// The members of InitBox that its other parts call and that they do not hold.
    /// </summary>
    public partial class InitBox
    {
        /// <summary>
        /// A box's link as the site serves it: a link from the site's root ("/about/") gets the
        /// site's virtual path in front; any other link stays as it is.
        /// </summary>
        private string ToSiteLink(string Url)
        {
            if (Url == null || !Url.StartsWith("/") || Url.StartsWith("//"))
            {
                return Url;
            }
            return _Init.SysRelativePath + Url.Substring(1);
        }

        /// <summary>
        /// The markup of the system box CallBox. The renderers of the system boxes are not part
        /// of this code, so every system box renders empty.
        /// </summary>
        private string GetSystemBoxHtml(string CallBox, Hashtable Paras)
        {
            return string.Empty;
        }
    }
}
