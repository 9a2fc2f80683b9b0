/*
 * Renders a data table as HTML list markup with paging controls by filling caller-supplied
 * templates with row values. Callers set the properties (data, templates, paging numbers, CSS
 * names, image settings) and then call _GetList. _GetList takes the first table or the given view
 * and computes the page count. It builds numbered and navigation links through _GetPageLinks, then
 * writes an optional top toolbar, one filled template per row and an optional bottom bar. Image
 * placeholders are resolved by _SaveThumbnailImage, which uses isImgFile and the ImageExtPath
 * table to choose between a cached thumbnail and an icon path.
 */
using System;
using System.Data;
using System.Collections;
using Will;
using System.Text;
using System.Web;

namespace Will
{
    /// <summary>
    /// State lives only in the properties below; _GetList itself overwrites DataSource,
    /// DataSourceView, Ascending and PageCount, so a second call starts from those changed values.
    /// </summary>
    public class List
    {
        #region 字段
        private string _listID;
        /// <summary>
        /// A '|'-separated label list; _GetList indexes parts 0 through 8, so any value given
        /// through ListLanguage needs at least nine parts or rendering throws
        /// IndexOutOfRangeException.
        /// </summary>
        private string _listLanguage = StringTable.j(-1508085455);
        /// <summary>
        /// Only Common and Image produce row markup in _GetList; any other value renders paging and
        /// toolbar but no rows.
        /// </summary>
        private ListType _ListType;
        /// <summary>
        /// Both or Up puts the page links in the top toolbar, and Both or Down adds a bottom bar.
        /// </summary>
        private PagingPosType _PagingPosType;
        /// <summary>
        /// Normal builds a numbered window of page links, and Short builds one entry per page; any
        /// other value leaves the numbered part empty.
        /// </summary>
        private PagingType _PagingType;
        private System.Data.DataSet _DataSource;
        private System.Data.DataView _DataSourceView;
        /// <summary>
        /// Keys are lowercase extensions with the leading dot, matching what _SaveThumbnailImage
        /// extracts. The "NoFile" and ".jpg" entries are read as fallbacks, so they must exist when
        /// those branches run.
        /// </summary>
        private System.Collections.Hashtable _imageExtPath;
        /// <summary>
        /// A '|'-separated list of image extensions; isImgFile compares each entry to an extension
        /// that includes the dot, so entries need the dot too.
        /// </summary>
        private string _imageType;

        private int _auditPos;
        private string _pageName;
        /// <summary>
        /// One-based current page; _GetList compares it with 1 and with PageCount to decide which
        /// navigation items are links.
        /// </summary>
        private int _iPageIndex;
        private int _iPageCount;
        /// <summary>
        /// Total record count supplied by the caller; PageCount is derived from this and PageSize,
        /// not from how many rows the view holds.
        /// </summary>
        private int _iDataCount;
        private string _primaryKey;
        /// <summary>
        /// Lowercased by _GetList; only the value "desc" is carried into generated links.
        /// </summary>
        private string _strAscending;
        /// <summary>
        /// Exposed as Kind and appended to links as a plain query value; it is separate from the
        /// PagingType enum that picks the link layout.
        /// </summary>
        private string _pagingType;
        private int _iPageSize;
        /// <summary>
        /// Each element is cast to string when links are built, so a non-string element throws
        /// InvalidCastException.
        /// </summary>
        private System.Collections.ArrayList _Search;
        private string _strImagePath;
        private string _imageTempPath;
        private string _strNoPic;
        /// <summary>
        /// Thumbnail size kept as text because it is also part of the cached file name; both values
        /// must parse with int.Parse.
        /// </summary>
        private string _img_h = "95";
        private string _img_w = "120";
        private int _iCutLength;
        private bool _isHavToolBar = true;
        private bool _isHavPagingInput;
        private bool _isHavPagingType;
        private bool _isHavOrderBar;
        private string _ctrlPagingBarCss;
        private string _ctrlPagingCss;
        private string _ctrlPagingInputCss;
        private string _ctrlCheckCss;
        private string _ctrlInfoCss;
        /// <summary>
        /// Name of the column whose value fills each row's checkbox and the comma list that
        /// replaces [MyChkedInfo].
        /// </summary>
        private string _strSelectKey = StringTable.j(-1508085313);
        private string _ControlHTML;
        /// <summary>
        /// Template for the info block; [MyHtmlClass] and [MyDataInfoID] are replaced when the
        /// toolbar is drawn.
        /// </summary>
        private string _InfoHTML = StringTable.j(-1508082442);
        /// <summary>
        /// Only element 0 is used, as the row template repeated once per data row.
        /// </summary>
        private string[] _ListHTML = { StringTable.j(-1508085082) };
        #endregion

        #region 对外属性
        public string ListID
        {
            get
            {
                return _listID;
            }
            set
            {
                _listID = value;
            }
        }
        public ListType ListType
        {
            get { return _ListType; }
            set { _ListType = value; }
        }
        public PagingPosType PagingPosType
        {
            get { return _PagingPosType; }
            set { _PagingPosType = value; }
        }
        public PagingType PagingType
        {
            get { return _PagingType; }
            set { _PagingType = value; }
        }
        /// <summary>
        /// Write-only; the labels are read only inside _GetList through the backing field.
        /// </summary>
        public string ListLanguage
        {
            set
            {
                _listLanguage = value;
            }
        }
        public System.Data.DataSet DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; }
        }        
        public System.Data.DataView DataSourceView
        {
            get { return _DataSourceView; }
            set { _DataSourceView = value; }
        } 

        public System.Collections.Hashtable ImageExtPath
        {
            get
            {
                return _imageExtPath;
            }
            set
            {
                _imageExtPath = value;
            }
        }
        public string ImageType
        {
            get { return _imageType; }
            set { _imageType = value; }
        }
        public int AuditPos
        {
            get { return _auditPos; }
            set { _auditPos = value; }
        }
        public string PageName
        {
            get { return _pageName; }
            set { _pageName = value; }
        }
        public int PageIndex
        {
            get { return _iPageIndex; }
            set { _iPageIndex = value; }
        }
        /// <summary>
        /// Any value set here is replaced when _GetList recomputes it from DataCount and PageSize.
        /// </summary>
        public int PageCount
        {
            get { return _iPageCount; }
            set { _iPageCount = value; }
        }
        public int DataCount
        {
            get { return _iDataCount; }
            set { _iDataCount = value; }
        }
        public string PrimaryKey
        {
            get { return _primaryKey; }
            set { _primaryKey = value; }
        }
        public string Ascending
        {
            get { return _strAscending; }
            set { _strAscending = value; }
        }
        public string Kind
        {
            get { return _pagingType; }
            set { _pagingType = value; }
        }
        public int PageSize
        {
            get { return _iPageSize; }
            set { _iPageSize = value; }
        }
        public System.Collections.ArrayList Search
        {
            get { return _Search; }
            set { _Search = value; }
        }
        public string ImagePath
        {
            get { return _strImagePath; }
            set { _strImagePath = value; }
        }
        public string ImageTempPath
        {
            get { return _imageTempPath; }
            set { _imageTempPath = value; }
        }
        public string ImageNoPic
        {
            get { return _strNoPic; }
            set { _strNoPic = value; }
        }
        /// <summary>
        /// Write-only; the text must be an integer because _SaveThumbnailImage passes it through
        /// int.Parse.
        /// </summary>
        public string ImageHeight
        {
            set
            {
                _img_h = value;
            }
        }
        public string ImageWidth
        {
            set
            {
                _img_w = value;
            }
        }
        public int CutLength
        {
            get { return _iCutLength; }
            set { _iCutLength = value; }
        }
        /// <summary>
        /// Write-only; defaults to true, and _GetList reads the field directly to decide whether to
        /// draw the top toolbar.
        /// </summary>
        public bool HasToolBar
        {
            set { _isHavToolBar = value; }
        }
        public bool HasPagingInput
        {
            get { return _isHavPagingInput; }
            set { _isHavPagingInput = value; }
        }
        public bool HasPagingType
        {
            get { return _isHavPagingType; }
            set { _isHavPagingType = value; }
        }
        public bool HasSortBar
        {
            get { return _isHavOrderBar; }
            set { _isHavOrderBar = value; }
        }
        public string PagingBarCss
        {
            get { return _ctrlPagingBarCss; }
            set { _ctrlPagingBarCss = value; }
        }
        public string PagingCss
        {
            get { return _ctrlPagingCss; }
            set { _ctrlPagingCss = value; }
        }
        public string PagingInputCss
        {
            get { return _ctrlPagingInputCss; }
            set { _ctrlPagingInputCss = value; }
        }
        public string CheckCss
        {
            get { return _ctrlCheckCss; }
            set { _ctrlCheckCss = value; }
        }
        public string InfoCss
        {
            get { return _ctrlInfoCss; }
            set { _ctrlInfoCss = value; }
        }
        /// <summary>
        /// Changing this selects a different column for checkbox values; the column must exist in
        /// every rendered row or the row indexer throws.
        /// </summary>
        public string SelectKey
        {
            set
            {
                _strSelectKey = value;
            }
        }
        public string ControlHTML
        {
            get { return _ControlHTML; }
            set { _ControlHTML = value; }
        }
        public string InfoHTML
        {
            get { return _InfoHTML; }
            set { _InfoHTML = value; }
        }
        public string[] ListHTML
        {
            get { return _ListHTML; }
            set { _ListHTML = value; }
        }
        #endregion

        #region 私有公共函数
        /// <summary>
        /// Builds a link target by concatenation: page name, list type, then optional page index,
        /// key, kind, sort and numbered search terms. Empty or null optional values are left out
        /// entirely rather than written empty.
        /// </summary>
        private string _GetPageLinks(Boolean bTg, string strPageName, string strListType, int iPageIndex, string striPrimaryKey, string strAscending, string strPageKind, System.Collections.ArrayList strSearch)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(strPageName.ToString());
            sb.Append(StringTable.j(-1508084504) + strListType);
            // Callers pass true for the Short page list and the page input box, where the index is
            // not part of the base link, and false for fixed navigation targets.
            if (bTg == false)
            {
                sb.Append(StringTable.j(-1508084509) + iPageIndex.ToString());
            }
            if (striPrimaryKey != string.Empty && striPrimaryKey != null)
            {
                sb.Append(StringTable.j(-1508084490) + striPrimaryKey.ToString());
            }
            if (strPageKind != string.Empty && strPageKind != null)
            {
                sb.Append(StringTable.j(-1508084535) + strPageKind.ToString());
            }
            // The condition reads the Ascending property while the appended value is the
            // strAscending argument; _GetList always passes Ascending, so both refer to the same
            // lowercased value.
            if (Ascending == "desc")
            {
                sb.Append(StringTable.j(-1508084528) + strAscending.ToString());
            }

            // Search terms are numbered by position, starting at 1, and empty terms still take a
            // number. For example, ["a", "", "b"] emits entries numbered 1 and 3.
            int iSearchID = 0;
            if (strSearch != null && strSearch.Count != 0)
            {
                foreach (string searchKind in strSearch)
                {
                    iSearchID++;
                    if (searchKind != string.Empty && searchKind != null)
                    {
                        sb.Append(StringTable.j(-1508084565) + iSearchID.ToString() + StringTable.j(-1508084548) + searchKind.ToString());
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the complete HTML for toolbar, rows and bottom bar, or a fixed fallback string
        /// when there is no usable data. Paging links are built first because both the top and
        /// bottom bars reuse the same strPageLinks text.
        /// </summary>
        public string _GetList()
        {
            //判断数据是否为空
            if (DataSource == null)
            {
                // With no DataSet, the view must have been set and have at least one column;
                // otherwise the fallback string is returned before any property is touched.
                if (DataSourceView == null)
                {
                    return StringTable.j(-1508084556);
                }
                else
                {
                    if (DataSourceView.Table.Columns.Count <= 0)
                    {
                        return StringTable.j(-1508084556);
                    }
                }
            }
            else
            {
                if (DataSource.Tables.Count <= 0)
                {
                    return StringTable.j(-1508084556);
                }
                // Only the first table is rendered; any further tables in the DataSet are ignored.
                DataSourceView = DataSource.Tables[0].DefaultView;

                //为了节省内存资源
                //程序将进行处理控制,在数据加载完毕之后，DataSource不在使用，图让其释放
                //重新申明 DataSource表
                DataSource = null;
            }

            System.Text.StringBuilder HTML = new System.Text.StringBuilder();		//返回的HTML值
            string strPageLinks = string.Empty;			//HTML代码分页链接
            Init cinit = new Will.Init();
            int i = 0;

            // Ascending must be non-null here, since ToLower is called on it unconditionally.
            this.Ascending = this.Ascending.ToLower();
            // PageSize must be positive for a meaningful count. For example, DataCount 45 with
            // PageSize 10 gives 4.5, rounded up to 5, and DataCount 0 gives 0, which suppresses
            // every paging section.
            this.PageCount = (int)System.Math.Ceiling((double)this.DataCount / (double)this.PageSize);

            //分页HTML代码
            string[] pageStr = _listLanguage.Split('|');

            if (this.PagingType == PagingType.Normal)
            {
                if (PageCount == 0)
                {
                    strPageLinks = string.Empty;
                }
                else if (PageCount <= 8)
                {
                    for (int i1 = 1; i1 <= PageCount; i1++)
                    {
                        if (i1 == PageIndex)
                        {
                            strPageLinks = strPageLinks + StringTable.j(-1508084603) + PagingCss + "> " + i1 + "</SPAN>";
                        }
                        else
                        {
                            strPageLinks = strPageLinks + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084643) + this.ListID + "PageIndex=" + i1.ToString() + StringTable.j(-1508084723) + i1 + StringTable.j(-1508084735);
                        }
                    }
                }
                else
                {
                    // The window shows up to nine numbers. i2 is the budget for the current page
                    // and pages before it, and j is the budget for pages after it. With PageCount
                    // 20 and PageIndex 10, pages 6 to 14 are shown.
                    int i2 = 5;
                    int j = 4;
                    // Near the end, unused forward slots move backward. With PageCount 20 and
                    // PageIndex 19, j becomes 1 and i2 becomes 8, giving pages 12 to 20.
                    if (PageCount - PageIndex < 4)
                    {
                        j = PageCount - PageIndex;
                        i2 = i2 + 4 - j;
                    }
                    // Walks backward from the current page and prepends, so the finished string
                    // stays in ascending order; it stops emitting once i2 reaches 0.
                    for (int k = PageIndex; k > 0; k--)
                    {
                        if (i2 > 0)
                        {
                            if (k == PageIndex)
                            {
                                strPageLinks = StringTable.j(-1508084603) + PagingCss + "> " + k + "</SPAN>" + strPageLinks;
                            }
                            else
                            {
                                strPageLinks = StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084643) + this.ListID + "PageIndex=" + k.ToString() + StringTable.j(-1508084723) + k + StringTable.j(-1508084735) + strPageLinks;
                            }
                            i2--;
                        }
                    }
                    // Unused backward slots are added to the forward budget. With PageIndex 2,
                    // only pages 2 and 1 fit behind, leaving i2 at 3, so j becomes 7 and pages 3
                    // to 9 follow.
                    j = i2 + j;
                    for (int k2 = PageIndex + 1; k2 <= PageCount; k2++)
                    {
                        if (j > 0)
                        {
                            if (k2 == PageIndex)
                            {
                                strPageLinks = strPageLinks + StringTable.j(-1508084603) + PagingCss + "> " + k2 + "</SPAN>";
                            }
                            else
                            {
                                strPageLinks = strPageLinks + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084643) + this.ListID + "PageIndex=" + k2.ToString() + StringTable.j(-1508084723) + k2 + StringTable.j(-1508084735);
                            }
                            j--;
                        }
                    }
                    // A leading item is added only when the backward budget was fully used and
                    // pages before the window exist; PageIndex 6 gets a different fragment than
                    // later pages.
                    if (i2 == 0 && PageIndex > 5)
                    {
                        strPageLinks = (PageIndex == 6 ? StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084260) : StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084643) + this.ListID + StringTable.j(-1508084244)) + strPageLinks;
                    }
                    // Adds a link to the last page when the forward budget was used and that page
                    // lies outside the window. An extra fragment goes before the number unless the
                    // last page is exactly five past the current one.
                    if (j == 0 && PageCount - PageIndex > 4)
                    {
                        strPageLinks = strPageLinks + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084643) + this.ListID + "PageIndex=" + PageCount.ToString() + StringTable.j(-1508084723) + ((PageCount - PageIndex) == 5 ? string.Empty : StringTable.j(-1508084291)) + PageCount + StringTable.j(-1508084735);
                    }
                }
            }//end Normal
            else if (this.PagingType == PagingType.Short)
            {
                if (PageCount == 0)
                {
                    strPageLinks = string.Empty;
                }
                else
                {
                    // The Short layout starts with a base link that carries no page index, then
                    // adds one entry per page showing the page number and the total. The current
                    // page uses a different fragment from the others.
                    strPageLinks = strPageLinks + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084297) + _GetPageLinks(true, PageName.ToString(), this.ListType.ToString(), 0, PrimaryKey, Ascending, this.Kind, Search) + StringTable.j(-1508084384);
                    //显示分页快速标签
                    for (int i2 = 1; i2 <= PageCount; i2++)
                    {
                        if (i2 == this.PageIndex)
                        {
                            strPageLinks = strPageLinks + StringTable.j(-1508084412) + i2 + StringTable.j(-1508084398) + i2 + StringTable.j(-1508084420) + PageCount + StringTable.j(-1508084428);
                        }
                        else
                        {
                            strPageLinks = strPageLinks + StringTable.j(-1508084412) + i2 + StringTable.j(-1508084471) + i2 + StringTable.j(-1508084420) + PageCount + StringTable.j(-1508084428);
                        }
                    }
                    strPageLinks = strPageLinks + StringTable.j(-1508084478);
                }
            }

            // Navigation items are built only when there is at least one page, and are placed in
            // front of the numbered links.
            if (PageCount != 0)
            {
                //计算分页
                int PreIndex = PageIndex - 1 > 0 ? PageIndex - 1 : 1;
                // PreIndex is clamped to at least 1 and NexIndex to at most PageCount. On page 1
                // of 5, previous targets 1; on page 5 of 5, next targets 5.
                int NexIndex = PageIndex + 1 < PageCount ? PageIndex + 1 : PageCount;
                int FirstIndex = 1;
                int EndIndex = PageCount;

                string ShortPageHTML = string.Empty;			//HTML代码快速分页

                //显示分页操作按钮栏HTML代码
                if (HasPagingType)
                {
                    // Only Image and Common lists get the view switch. The current type's label is
                    // plain text and the other type's label is a link carrying a fixed list-type
                    // value in place of this.ListType.
                    if (this.ListType == ListType.Image)
                    {
                        ShortPageHTML = ShortPageHTML + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508083992) + _GetPageLinks(false, PageName.ToString(), StringTable.j(-1508083974), PageIndex, PrimaryKey, Ascending, Kind, Search) + StringTable.j(-1508084471) + pageStr[1] + StringTable.j(-1508084017);
                        ShortPageHTML = ShortPageHTML + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084471) + pageStr[0] + StringTable.j(-1508084735);
                    }
                    else if (this.ListType == ListType.Common)
                    {
                        ShortPageHTML = ShortPageHTML + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084471) + pageStr[1] + StringTable.j(-1508084735);
                        ShortPageHTML = ShortPageHTML + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508083992) + _GetPageLinks(false, PageName.ToString(), StringTable.j(-1508084010), PageIndex, PrimaryKey, Ascending, Kind, Search) + StringTable.j(-1508084471) + pageStr[0] + StringTable.j(-1508084017);
                    }
                }

                // First and previous are links unless the current page is 1, where they become
                // plain labels from pageStr[2] and pageStr[3].
                if (PageIndex != 1)
                {
                    ShortPageHTML = ShortPageHTML + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508083992) + _GetPageLinks(false, PageName.ToString(), this.ListType.ToString(), FirstIndex, PrimaryKey, Ascending, Kind, Search) + StringTable.j(-1508084471) + pageStr[2] + StringTable.j(-1508084017);
                }
                else
                {
                    ShortPageHTML = ShortPageHTML + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084471) + pageStr[2] + StringTable.j(-1508084735);
                }

                if (PageIndex != 1)
                {
                    ShortPageHTML = ShortPageHTML + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508083992) + _GetPageLinks(false, PageName.ToString(), this.ListType.ToString(), PreIndex, PrimaryKey, Ascending, Kind, Search) + StringTable.j(-1508084471) + pageStr[3] + StringTable.j(-1508084017);
                }
                else
                {
                    ShortPageHTML = ShortPageHTML + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084471) + pageStr[3] + StringTable.j(-1508084735);
                }

                // Next and last are links unless the current page is the final one, where they
                // become plain labels from pageStr[4] and pageStr[5].
                if (PageIndex != PageCount)
                {
                    ShortPageHTML = ShortPageHTML + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508083992) + _GetPageLinks(false, PageName.ToString(), this.ListType.ToString(), NexIndex, PrimaryKey, Ascending, Kind, Search) + StringTable.j(-1508084471) + pageStr[4] + StringTable.j(-1508084017);
                }
                else
                {
                    ShortPageHTML = ShortPageHTML + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084471) + pageStr[4] + StringTable.j(-1508084735);
                }

                if (PageIndex != PageCount)
                {
                    ShortPageHTML = ShortPageHTML + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508083992) + _GetPageLinks(false, PageName.ToString(), this.ListType.ToString(), EndIndex, PrimaryKey, Ascending, Kind, Search) + StringTable.j(-1508084471) + pageStr[5] + StringTable.j(-1508084017);
                }
                else
                {
                    ShortPageHTML = ShortPageHTML + StringTable.j(-1508084603) + PagingCss + StringTable.j(-1508084471) + pageStr[5] + StringTable.j(-1508084735);
                }

                //显示分页框HTML代码
                if (HasPagingInput)
                {
                    // The input box carries ListID, the input CSS, a label, the total page count
                    // and a base link without page index.
                    ShortPageHTML = ShortPageHTML + StringTable.j(-1508084054) + PagingCss + StringTable.j(-1508084041) + this.ListID +
                        StringTable.j(-1508084079) + PagingInputCss + StringTable.j(-1508084150) + pageStr[6] + StringTable.j(-1508084174) + PageCount +
                        StringTable.j(-1508083806) + _GetPageLinks(true, PageName.ToString(), this.ListType.ToString(), 0, PrimaryKey, Ascending, Kind, Search)
                        + StringTable.j(-1508083839);
                }

                // Final order is view switch, first, previous, next, last, input box, then the
                // numbered links; the combined text replaces strPageLinks.
                ShortPageHTML = ShortPageHTML + strPageLinks;
                strPageLinks = ShortPageHTML;

            }//end if (PageCount != 0)

            //显示工具栏
            if (this._isHavToolBar)
            {
                // The toolbar holds ControlHTML and, for Both or Up, the page links in a
                // right-floated div. The same closing fragment is appended once for that div and
                // once for the bar.
                HTML.Append(StringTable.j(-1508084603) + PagingBarCss + StringTable.j(-1508084471));
                HTML.Append(ControlHTML);

                // The top links are written even when PageCount is 0, in which case strPageLinks
                // is empty and the div is empty.
                if (this.PagingPosType == PagingPosType.Both || this.PagingPosType == PagingPosType.Up)
                {
                    HTML.Append("<div id='page_" + ListID + "' style='float:right' >");
                    HTML.Append(strPageLinks);
                    HTML.Append(StringTable.j(-1508084428));
                }

                HTML.Append(StringTable.j(-1508084428));

                if (this.ListType == ListType.Common || this.ListType == ListType.Image)
                {
                    // The info block is filled from a copy, so InfoHTML keeps its placeholders for
                    // later calls.
                    string TempInfoHTML = _InfoHTML;
                    TempInfoHTML = TempInfoHTML.Replace("[MyHtmlClass]", InfoCss);
                    TempInfoHTML = TempInfoHTML.Replace("[MyDataInfoID]", "DataInfo_" + this.ListID + StringTable.j(-1508085507) + pageStr[7] + StringTable.j(-1508085581));
                    HTML.Append(TempInfoHTML);
                }
            }
            //显示数据列表
            System.Text.StringBuilder chkedInfoHTML = new System.Text.StringBuilder();		//返回的HTML值

            // Every row in the view is rendered, whatever PageSize is; i counts rendered rows from
            // 0 and feeds the row id.
            foreach (System.Data.DataRowView dataRow in DataSourceView)
            {
                if (this.ListType == ListType.Common)
                {
                    string ShowDataHTML = ListHTML[0];
                    // Row ids take the form ListID_Tr_0, ListID_Tr_1, and so on in view order.
                    ShowDataHTML = ShowDataHTML.Replace("[MyTrClass]", ListID + "_Tr_" + i.ToString());
                    // Each key is followed by a comma, so keys 3 and 7 give "3,7," for
                    // [MyChkedInfo].
                    chkedInfoHTML.Append(HttpUtility.HtmlEncode(dataRow.Row[_strSelectKey].ToString()) + ",");
                    ShowDataHTML = ShowDataHTML.Replace("<!--CHECKBOX-->", "<input type='checkbox' name='itemCheckList' value='" + HttpUtility.HtmlEncode(dataRow.Row[_strSelectKey].ToString()) + "' id='" + HttpUtility.HtmlEncode(dataRow.Row[_strSelectKey].ToString()) + StringTable.j(-1508085746) + pageStr[8] + StringTable.j(-1508085581));

                    //替换[MycolumnValueX] 列索引从0开始
                    for (int k = 0; k < DataSourceView.Table.Columns.Count; k++)
                    {
                        // Placeholders are numbered by column position from 0, and each value is
                        // HTML-encoded. Because the closing bracket is part of the placeholder,
                        // [MycolumnValue1] does not match inside [MycolumnValue10].
                        ShowDataHTML = ShowDataHTML.Replace("[MycolumnValue" + k + "]", HttpUtility.HtmlEncode(dataRow.Row[k].ToString()));
                    }
                    // The image placeholder needs a column named IsPhoto; the named row indexer
                    // throws ArgumentException if the table lacks it.
                    if (ShowDataHTML.IndexOf(StringTable.j(-1508085270)) != -1)//判断列表中是否包含图片
                    {
                        if ((dataRow.Row["IsPhoto"] != null))
                        {
                            // A database null converts to an empty string, so rows with no photo
                            // value get ImageNoPic.
                            if ((dataRow.Row["IsPhoto"].ToString() != string.Empty) && (dataRow.Row["IsPhoto"].ToString() != string.Empty))
                            {
                                Image img = new Image();
                                // The photo value is joined to ImagePath and passed through
                                // _SaveThumbnailImage, which returns either a thumbnail web path
                                // or an icon path.
                                string Pic_strImagePath = _SaveThumbnailImage(ImagePath + StringTable.j(-1508084420) + dataRow.Row["IsPhoto"].ToString(), _img_w, _img_h);//缩略图原始图片
                                ShowDataHTML = ShowDataHTML.Replace(StringTable.j(-1508085270), Pic_strImagePath);
                            }
                            else
                            {
                                ShowDataHTML = ShowDataHTML.Replace(StringTable.j(-1508085270), ImageNoPic);
                            }
                        }
                        else
                        {
                            ShowDataHTML = ShowDataHTML.Replace(StringTable.j(-1508085270), ImageNoPic);
                        }
                    }
                    // Column 0 is used twice: JavaScript-encoded then attribute-encoded as the
                    // _Edit argument, and cut to CutLength then HTML-encoded as the visible text.
                    ShowDataHTML = ShowDataHTML.Replace("[MycolumnLink]", "<A HREF='javascript:_Edit(\"" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(dataRow.Row[0].ToString())) + StringTable.j(-1508084471) + HttpUtility.HtmlEncode(cinit._GetStringCut(dataRow.Row[0].ToString(), CutLength, string.Empty)) + "</A>");
                    HTML.Append(ShowDataHTML);
                    i++;
                }
                else if (this.ListType == ListType.Image)
                {
                    // Matches the Common branch except for the image placeholder, which is always
                    // resolved with no IsPhoto check.
                    string showImageHTML = ListHTML[0];
                    showImageHTML = showImageHTML.Replace("[MyTrClass]", ListID + "_Tr_" + i.ToString());
                    chkedInfoHTML.Append(HttpUtility.HtmlEncode(dataRow.Row[_strSelectKey].ToString()) + ",");
                    showImageHTML = showImageHTML.Replace("<!--CHECKBOX-->", "<input type='checkbox' name='itemCheckList' value='" + HttpUtility.HtmlEncode(dataRow.Row[_strSelectKey].ToString()) + "' id='" + HttpUtility.HtmlEncode(dataRow.Row[_strSelectKey].ToString()) + StringTable.j(-1508085746) + pageStr[8] + StringTable.j(-1508085581));

                    //替换[MycolumnValueX] 列索引从0开始
                    for (int k = 0; k < DataSourceView.Table.Columns.Count; k++)
                    {
                        showImageHTML = showImageHTML.Replace("[MycolumnValue" + k + "]", HttpUtility.HtmlEncode(dataRow.Row[k].ToString()));
                    }
                    if (showImageHTML.IndexOf(StringTable.j(-1508085270)) != -1)
                    {
                        Image img = new Image();
                        // The image file name comes from the column named by the same value that
                        // initialises _strSelectKey, not from IsPhoto.
                        string Pic_strImagePath = _SaveThumbnailImage(ImagePath + StringTable.j(-1508084420) + dataRow.Row[StringTable.j(-1508085313)].ToString(), _img_w, _img_h);
                        showImageHTML = showImageHTML.Replace(StringTable.j(-1508085270), Pic_strImagePath);
                    }
                    showImageHTML = showImageHTML.Replace("[MycolumnLink]", "<A HREF='javascript:_Edit(\"" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(dataRow.Row[0].ToString())) + StringTable.j(-1508084471) + HttpUtility.HtmlEncode(cinit._GetStringCut(dataRow.Row[0].ToString(), CutLength, string.Empty)) + "</A>");
                    HTML.Append(showImageHTML);
                    i++;
                }
            }

            //显示底部分页栏
            if (PageCount != 0)
            {
                // The bottom bar appears only when there are pages and the position is Both or
                // Down. strOrderBarHTML is empty, so the links are written unchanged.
                if (this.PagingPosType == PagingPosType.Both || this.PagingPosType == PagingPosType.Down)
                {
                    string strOrderBarHTML = string.Empty;

                    strPageLinks = strOrderBarHTML + strPageLinks;
                    HTML.Append(StringTable.j(-1508084603) + PagingBarCss + StringTable.j(-1508084471));
                    HTML.Append("<div id='page_" + ListID + "' align='right' >");
                    HTML.Append(strPageLinks);
                    HTML.Append(StringTable.j(-1508084428));
                    HTML.Append(StringTable.j(-1508084428));
                }

            }


            // [MyChkedInfo] may sit anywhere in the toolbar, info or row templates; it is replaced
            // once over the whole output.
            return HTML.ToString().Replace("[MyChkedInfo]", chkedInfoHTML.ToString());

        }

        /// <summary>
        /// Maps a source image path to a web path. Non-images get an icon from _imageExtPath.
        /// Images get a thumbnail in ImageTempPath, which is created only if a file with the
        /// derived name does not already exist.
        /// </summary>
        private string _SaveThumbnailImage(string strImagePath, string img_w, string img_h)
        {
            InitEncrypt crypt = new InitEncrypt();
            Init cinit = new Will.Init();

            string ImagePath = cinit._GetFileLocalPath(strImagePath);

            // The extension runs from the last dot and includes it, lowercased, so "pics/a.JPG"
            // gives ".jpg" and a path with no dot gives an empty string.
            string extension = strImagePath.LastIndexOf(".") != -1 ? strImagePath.Substring(strImagePath.LastIndexOf(".")).ToLower() : string.Empty;
            // The name is built from the first 10 characters of _MD5 over the normalised lowercase
            // path, plus 6 characters of _MD5 over the size, plus the extension. The same source
            // and size therefore always map to the same cached file.
            string newImageName = crypt._MD5(strImagePath.ToLower().Replace(StringTable.j(-1508085385), StringTable.j(-1508084420))).Substring(0, 10)
                + crypt._MD5(img_w + "_" + img_h + StringTable.j(-1508085433)).Substring(3, 6) + extension;

            string tempImagePath = cinit._GetFileLocalPath(ImageTempPath + StringTable.j(-1508085385) + newImageName);
            string outWebPath = string.Empty;

            // Paths with no extension use the "NoFile" entry; a missing key makes the Hashtable
            // return null and ToString throws.
            if (cinit._IsEmpty(extension))
            {
                outWebPath = _imageExtPath["NoFile"].ToString();
            }
            else
            {
                // For non-image extensions, the icon comes from the extension's own entry, falling
                // back to the ".jpg" entry when there is no match.
                if (!isImgFile(extension))
                {
                    if (_imageExtPath.Contains(extension))
                    {
                        outWebPath = _imageExtPath[extension].ToString();
                    }
                    else
                    {
                        outWebPath = _imageExtPath[".jpg"].ToString();
                    }
                }
                else
                {
                    // An existing file is reused as-is, so changing the source image without
                    // changing its path or size leaves the old thumbnail in place.
                    if (!System.IO.File.Exists(tempImagePath))
                    {
                        Image img = new Image();
                        // Width and height go through int.Parse, so non-numeric ImageWidth or
                        // ImageHeight values throw FormatException here.
                        img._ImageCompress(ImagePath, tempImagePath, int.Parse(img_w), int.Parse(img_h), 60, false, StringTable.j(-1508085442));
                    }
                    // The returned path joins SysRelativePath, ImageTempPath and the derived name,
                    // and it is returned whether or not compression produced a file.
                    outWebPath = cinit.SysRelativePath + ImageTempPath + StringTable.j(-1508085385) + newImageName;
                }
            }
            return outWebPath;
        }

        /// <summary>
        /// Returns true only when some '|'-separated entry of ImageType equals the extension;
        /// ImageType must be set or Split throws NullReferenceException.
        /// </summary>
        private bool isImgFile(string extension)
        {
            string fileExtStr = _imageType;

            bool flag = false;
            string[] fileArr = fileExtStr.Split('|');
            foreach (string fileName in fileArr)
            {
                // Only the entry is lowercased, and equality is exact. With ImageType ".JPG|.png",
                // ".jpg" matches, but an entry written as "jpg" never matches.
                if (fileName.ToLower() == extension)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }
        #endregion
    }
}
