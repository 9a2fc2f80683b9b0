/*
 * Builds the admin page for creating or editing one product as a single HTML string and writes it
 * to the response, but only on the first (non-postback) request. Page_Load reads the list-state
 * values from the query string, works out which product to load and which category id applies,
 * then fetches the product row once. Every later read of that row is guarded by ProductID still
 * being non-empty, so an unknown id falls back to the empty "new product" form. The category
 * selector comes from the GetCategoryOptions pair, which walks the product category tree
 * recursively with a shared counter and indent stack. Parameter columns are filtered by the chosen
 * category, and their ids go into a trailing script block with OtherPhotoCode.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using System.Data;
using Will;
using static Will.TW;

public partial class Admin_Info_ProductCreate : InitPage
{
    ///<summary>
    ///载入页面
    ///</summary>
    public void Page_Load(object sender, EventArgs e)
    {
        // The current user is looked up from the cookie id so that their saved DiskListType can
        // serve as the default list type below.
        User.UserStruct UserInfo = _User._GetUser(_Init.SysDomain, _GetCookieID());

        // The list type comes from the query string, then from the user's DiskListType, then
        // "default". It is HTML-encoded because it is written straight into the page markup at the
        // top and bottom of the form.
        string type = HttpUtility.HtmlEncode(_GetRequestQuery("type", _Init._IsEmpty(UserInfo.DiskListType) ? "default" : UserInfo.DiskListType.ToString()));
        // updateid comes from the query, falls back to PID when it is absent, and is later
        // overridden by TempID.
        string updateid = _GetRequestQuery("updateid", string.Empty);
        string pid = _GetRequestQuery("PID", string.Empty);
        updateid = _Init._IsEmpty(updateid) ? pid : updateid;

        // int.Parse throws a FormatException when "part" is present but not numeric; it yields 1
        // only when the parameter is missing.
        int part = int.Parse(_GetRequestQuery("part","1"));
        string diskpath = HttpUtility.HtmlEncode(_GetRequestQuery("diskpath","/"));
        // The mapping is inverted: "true" in any letter case, or a missing parameter, gives false,
        // and any other value gives true.
        bool noflag = (_GetRequestQuery("noflag","true").ToLower()=="true"?false:true);
        string infopage = HttpUtility.HtmlEncode(_GetRequestQuery("infopage",string.Empty));
        string page = HttpUtility.HtmlEncode(_GetRequestQuery("page",string.Empty));
        string orderby = HttpUtility.HtmlEncode(_GetRequestQuery("orderby",string.Empty));

        // On a postback nothing is built or written by this method.
        if (!Page.IsPostBack)
        {
            StringBuilder html = new StringBuilder();

            // The query values are read raw here; ProductID, TempID and ForwardUpdateID default to
            // empty and Lan defaults to "1".
            string ProductID = _Init._IsEmpty(Request.QueryString.Get("ProductID")) ? string.Empty : Request.QueryString.Get("ProductID");
            string TempID = _Init._IsEmpty(Request.QueryString.Get("TempID")) ? string.Empty : Request.QueryString.Get("TempID");
            string Lan = _Init._IsEmpty(Request.QueryString.Get("Lan")) ? "1" : Request.QueryString.Get("Lan");
            string ForwardUpdateID = _Init._IsEmpty(Request.QueryString.Get("ForwardUpdateID")) ? string.Empty : Request.QueryString.Get("ForwardUpdateID");

            // ForwardUpdateID replaces ProductID only when no TempID was passed, so an explicit
            // TempID keeps ProductID as given.
            if (!_Init._IsEmpty(ForwardUpdateID) && _Init._IsEmpty(TempID))
            {
                ProductID = ForwardUpdateID;
            }

            //读取数据
            DataSet ds = null;
            // UpdateFlag is true only when a product row was found and its ManID is non-empty. It
            // switches several fields and buttons further down.
            bool UpdateFlag = false;

            string ManName = string.Empty;
            string CateOption = string.Empty;
            string PhotoCode = string.Empty;
            string OtherPhotoCode = string.Empty;
            string Province = string.Empty;
            string City = string.Empty;
            // ErrorID keeps a requested ProductID that matched no row, so the header can still
            // show that id after ProductID is cleared.
            string ErrorID = string.Empty;

            if (!_Init._IsEmpty(ProductID))
            {
                ds = _GetOneProduct(ProductID, Lan);
                // When the lookup returns no row, ProductID is cleared. Every later
                // `ds.Tables[0].Rows[0]` read is guarded by a non-empty ProductID, or by Province,
                // which is set only here, so no guarded read can touch a missing row. When a row
                // is found, TempID is replaced by the row's own value.
                if (ds.Tables[0].Rows.Count == 0) { ErrorID = ProductID; ProductID = string.Empty; }
                else { UpdateFlag = !_Init._IsEmpty(ds.Tables[0].Rows[0]["ManID"].ToString()); TempID = ds.Tables[0].Rows[0]["TempID"].ToString(); ManName = ds.Tables[0].Rows[0][c.av(-780765444)].ToString(); CateOption = ds.Tables[0].Rows[0][c.av(-781059532)].ToString(); PhotoCode = ds.Tables[0].Rows[0][c.av(-780720091)].ToString(); OtherPhotoCode = ds.Tables[0].Rows[0][c.av(-780790211)].ToString(); Province = ds.Tables[0].Rows[0][c.av(-780769198)].ToString(); City = ds.Tables[0].Rows[0][c.av(-780768765)].ToString(); }
            }
            // A non-empty TempID, from the row or the query, wins over updateid and PID. For
            // example, PID=5 with a row whose TempID is 9 gives updateid "9". This value
            // preselects the category and filters the parameter columns.
            if (!_Init._IsEmpty(TempID)) updateid=TempID;

            html.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            html.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            html.Append(c.av(-780998865));

            // TempID is written here only when the request itself carried an updateid; otherwise
            // that slot is left empty. The same list state is written again at the bottom of the
            // form.
            html.Append(c.av(-780906173) + (_Init._IsEmpty(_GetRequestQuery("updateid", string.Empty)) ? string.Empty : HttpUtility.HtmlEncode(TempID)) + c.av(-780941421) + type + c.av(-781047635) + part + c.av(-781007970) + diskpath + c.av(-781005719) + noflag + c.av(-781005724) + infopage + c.av(-781005697) + page + c.av(-781005750) + orderby + c.av(-780906214));
            // The category options are built with updateid as the selected id, so the entry whose
            // RID equals updateid (ignoring case) is marked selected.
            html.Append(c.av(-780905985) + (!_Init._IsEmpty(ProductID) || !_Init._IsEmpty(ErrorID) ? c.av(-780734020) : string.Empty) + c.av(-780906067) + GetCategoryOptions(updateid));

            html.Append(c.av(-781016125));
            html.Append(c.av(-780906062));
            // Product-specific values follow the same pattern here and below: the row value when
            // ProductID is non-empty, otherwise an empty string.
            html.Append(c.av(-780891741) + (!_Init._IsEmpty(ProductID) ? ds.Tables[0].Rows[0][c.av(-780771327)].ToString() : string.Empty) + c.av(-780905883));
            html.Append(c.av(-781000453));
            html.Append(c.av(-781046373));
            html.Append(c.av(-780905854));

            // The company's LanOrder chooses between the two header variants below and between the
            // plain and E-prefixed names in the category tree and parameter columns.
            InitCompany.CompanyStruct ComN = InitCompany.Company;

            // The header with ids is shown both for a found product and for a requested id that
            // matched no row. If Lan or LanOrder matches neither of the listed values, no header
            // markup is appended.
            if (!_Init._IsEmpty(ProductID) || !_Init._IsEmpty(ErrorID))
            {
                if (Lan == "1")
                {
                    if (ComN.LanOrder == c.av(-780783540))
                    {
                        html.Append(c.av(-780903373));
                        // The displayed id is ProductID, or ErrorID when the row was not found.
                        html.Append(c.av(-780903144) + HttpUtility.HtmlEncode(updateid) + c.av(-780888799) + HttpUtility.HtmlEncode(_Init._IsEmpty(ProductID) ? ErrorID : ProductID) + c.av(-780888772) + HttpUtility.HtmlEncode(TempID) + c.av(-780888824));
                    }
                    else if (ComN.LanOrder == "tw|cn|en")
                    {
                        html.Append(c.av(-780902697));
                        html.Append(c.av(-780902468) + HttpUtility.HtmlEncode(updateid) + c.av(-780888799) + HttpUtility.HtmlEncode(_Init._IsEmpty(ProductID) ? ErrorID : ProductID) + c.av(-780888772) + HttpUtility.HtmlEncode(TempID) + c.av(-780888824));
                    }
                }
                else if (Lan == c.av(-781008177))
                {
                    if (ComN.LanOrder == c.av(-780783540))
                    {
                        // In this language branch the ids are written before the second fixed
                        // piece, reversing the order used for Lan "1".
                        html.Append(c.av(-780904117) + HttpUtility.HtmlEncode(updateid) + c.av(-780888799) + HttpUtility.HtmlEncode(_Init._IsEmpty(ProductID) ? ErrorID : ProductID) + c.av(-780888772) + HttpUtility.HtmlEncode(TempID) + c.av(-780889765));
                        html.Append(c.av(-780889797));
                    }
                    else if (ComN.LanOrder == "tw|cn|en")
                    {
                        html.Append(c.av(-780903910) + HttpUtility.HtmlEncode(updateid) + c.av(-780888799) + HttpUtility.HtmlEncode(_Init._IsEmpty(ProductID) ? ErrorID : ProductID) + c.av(-780888772) + HttpUtility.HtmlEncode(TempID) + c.av(-780889765));
                        html.Append(c.av(-780889121));
                    }
                }
            }
            else
            {
                // With no product id requested at all, the fixed header for a new product is used
                // instead.
                html.Append(c.av(-780903511));
                html.Append(c.av(-780901190));
            }

            html.Append(c.av(-781000490));
            html.Append(c.av(-781008498));
            html.Append(c.av(-780900981));
            html.Append(c.av(-780900741));
            html.Append(c.av(-780900498) + (!_Init._IsEmpty(ManName) ? ManName : string.Empty) + c.av(-780900595));
            // Both fixed pieces around the category field depend only on whether CateOption is
            // empty, that is, whether the loaded row carried a category value.
            html.Append(c.av(-780902306) + (_Init._IsEmpty(CateOption) ? c.av(-781044898) : c.av(-781013199)) + c.av(-780901887) + (_Init._IsEmpty(CateOption) ? c.av(-780901696) : c.av(-780901643)) + c.av(-780901669));
            html.Append(c.av(-780901544) + (_Init._IsEmpty(CateOption) ? c.av(-780779662) : string.Empty) + c.av(-780884447) + (!_Init._IsEmpty(CateOption) ? CateOption : string.Empty) + c.av(-780901396));
            html.Append(c.av(-780899267) + (!_Init._IsEmpty(PhotoCode) ? c.av(-780959994) : string.Empty) + c.av(-780899166));
            // The photo field gets its alternate pieces when PhotoCode is empty, and the stored
            // PhotoCode otherwise.
            html.Append(c.av(-780898513) + (_Init._IsEmpty(PhotoCode) ? c.av(-780779662) : string.Empty) + c.av(-780898332) + (!_Init._IsEmpty(PhotoCode) ? PhotoCode : string.Empty) + c.av(-780898352) + (_Init._IsEmpty(PhotoCode) ? c.av(-780779662) : string.Empty) + c.av(-780900179) + InitLanguage._GetLan(c.av(-780945791)) + c.av(-780899971));
            html.Append(c.av(-781008498));
            html.Append(c.av(-780900028));
            html.Append(c.av(-780900076));
            html.Append(c.av(-780887946) + (!_Init._IsEmpty(ProductID) ? ds.Tables[0].Rows[0][c.av(-780957468)].ToString() : string.Empty) + c.av(-780899833));
            html.Append(c.av(-780887729) + (!_Init._IsEmpty(ProductID) ? ds.Tables[0].Rows[0][c.av(-780770803)].ToString() : string.Empty) + c.av(-780887807));
            // A new product shows today's date in the server's short date format. An existing one
            // re-formats the stored value, and DateTime.Parse throws if that value is not a
            // parseable date.
            html.Append(c.av(-780887086) + (_Init._IsEmpty(ProductID) ? DateTime.Now.ToShortDateString() : DateTime.Parse(ds.Tables[0].Rows[0][c.av(-781008335)].ToString()).ToShortDateString()) + c.av(-780899494));
            html.Append(c.av(-780899425));
            html.Append(c.av(-780884378) + c.av(-780884447) + (!_Init._IsEmpty(ProductID) ? ds.Tables[0].Rows[0][c.av(-780988551)].ToString() : string.Empty) + c.av(-780896928));
            html.Append(c.av(-781008498));
            html.Append(c.av(-780896879));
            html.Append(c.av(-780896725));
            html.Append(c.av(-780896466) + (!_Init._IsEmpty(Province) ? Province : string.Empty) + c.av(-780896292) + _Init.SysRelativePath + c.av(-780762728) + Server.UrlEncode(c.av(-780880798)) + c.av(-780762551) + InitLanguage._GetLan(c.av(-780945791)) + c.av(-781057844));
            // The province text is read from a second row column, but only when Province is
            // non-empty, which also guarantees a row exists.
            html.Append(c.av(-780898135) + (!_Init._IsEmpty(Province) ? ds.Tables[0].Rows[0][c.av(-780790706)].ToString() : string.Empty) + c.av(-780897958) + _Init.SysRelativePath + c.av(-780897751) + Server.UrlEncode(c.av(-780897765)) + c.av(-780897560));
            html.Append(c.av(-780880784));
            html.Append(c.av(-780880549) + (!_Init._IsEmpty(City) ? City : string.Empty) + c.av(-780895189));
            html.Append(c.av(-781008498));
            // This piece is added only when UpdateFlag is false; the same switch is used at 150.
            html.Append(c.av(-780885337) + (UpdateFlag ? string.Empty : c.av(-780987894)) + c.av(-781015377));
            html.Append(c.av(-780894872));
            // The stored value is HTML-decoded before it is inserted, unlike the other row values
            // here.
            html.Append(c.av(-780894615) + (!_Init._IsEmpty(ProductID) ? Server.HtmlDecode(ds.Tables[0].Rows[0][c.av(-780988567)].ToString()) : string.Empty) + c.av(-780954563));
            html.Append(c.av(-781008498));
            html.Append(c.av(-780882594) + (UpdateFlag ? string.Empty : c.av(-780987894)) + c.av(-781015377));
            html.Append(c.av(-780894348));
            html.Append(c.av(-780882204) + (!_Init._IsEmpty(ProductID) ? ds.Tables[0].Rows[0]["ManID"].ToString() : string.Empty) + c.av(-780896179));
            html.Append(c.av(-780882170));
            // These five appends compare one row column against five values, so at most one of
            // them gets the marker piece. An empty stored value marks the first one, and a new
            // product marks none.
            html.Append(c.av(-780881962) + (!_Init._IsEmpty(ProductID) ? (ds.Tables[0].Rows[0][c.av(-780754571)].ToString() == string.Empty ? c.av(-780976552) : string.Empty) : string.Empty) + c.av(-780881986));
            html.Append(c.av(-780882019) + (!_Init._IsEmpty(ProductID) ? (ds.Tables[0].Rows[0][c.av(-780754571)].ToString() == c.av(-780757371) ? c.av(-780976552) : string.Empty) : string.Empty) + c.av(-780883846));
            html.Append(c.av(-780883927) + (!_Init._IsEmpty(ProductID) ? (ds.Tables[0].Rows[0][c.av(-780754571)].ToString() == c.av(-780757359) ? c.av(-780976552) : string.Empty) : string.Empty) + c.av(-780883913));
            html.Append(c.av(-780883718) + (!_Init._IsEmpty(ProductID) ? (ds.Tables[0].Rows[0][c.av(-780754571)].ToString() == c.av(-780757138) ? c.av(-780976552) : string.Empty) : string.Empty) + c.av(-780883751));
            html.Append(c.av(-780883828) + (!_Init._IsEmpty(ProductID) ? (ds.Tables[0].Rows[0][c.av(-780754571)].ToString() == c.av(-780757124) ? c.av(-780976552) : string.Empty) : string.Empty) + c.av(-780883608));
            html.Append(c.av(-780883641));
            html.Append(c.av(-781008498));
            html.Append(c.av(-780896084));
            html.Append(c.av(-781008881));
            html.Append(c.av(-780895876));
            html.Append(c.av(-780895629));
            // Each of these lines picks one of two pieces depending on whether a fixed value
            // occurs anywhere in OtherPhotoCode. This is a substring test, so a value contained
            // inside a longer entry also counts as present. OtherPhotoCode is empty for new
            // products, so every test falls to the first piece.
            html.Append(c.av(-780895716) + (OtherPhotoCode.IndexOf(c.av(-780790260)) == -1 ? c.av(-780895596) : c.av(-780895610)) + c.av(-780895390));
            html.Append(c.av(-780895233));
            html.Append(c.av(-780895344) + (OtherPhotoCode.IndexOf(c.av(-780925922)) == -1 ? c.av(-780895596) : c.av(-780895610)) + c.av(-780925716));
            html.Append(c.av(-780925581));
            html.Append(c.av(-780925678) + (OtherPhotoCode.IndexOf(c.av(-780789765)) == -1 ? c.av(-780895596) : c.av(-780895610)) + c.av(-780925537));
            html.Append(c.av(-780925214));
            html.Append(c.av(-780925297) + (OtherPhotoCode.IndexOf(c.av(-780790947)) == -1 ? c.av(-780895596) : c.av(-780895610)) + c.av(-780925173));
            html.Append(c.av(-780925028));
            html.Append(c.av(-780926913) + (OtherPhotoCode.IndexOf(c.av(-780926787)) == -1 ? c.av(-780895596) : c.av(-780895610)) + c.av(-780926837));
            html.Append(c.av(-780926704));
            html.Append(c.av(-780926533) + (OtherPhotoCode.IndexOf(c.av(-780788734)) == -1 ? c.av(-780895596) : c.av(-780895610)) + c.av(-780926426));
            html.Append(c.av(-780926283));
            html.Append(c.av(-780926168) + (OtherPhotoCode.IndexOf(c.av(-780925994)) == -1 ? c.av(-780895596) : c.av(-780895610)) + c.av(-780926044));
            html.Append(c.av(-780923895));
            html.Append(c.av(-780923736) + (OtherPhotoCode.IndexOf(c.av(-780788236)) == -1 ? c.av(-780895596) : c.av(-780895610)) + c.av(-780923563));
            html.Append(c.av(-780923464));
            html.Append(c.av(-780923301) + (OtherPhotoCode.IndexOf(c.av(-780923175)) == -1 ? c.av(-780895596) : c.av(-780895610)) + c.av(-780923177));
            html.Append(c.av(-780923074));
            html.Append(c.av(-780922913) + (OtherPhotoCode.IndexOf(c.av(-780924833)) == -1 ? c.av(-780895596) : c.av(-780895610)) + c.av(-780924883));
            html.Append(c.av(-780924750));
            html.Append(c.av(-780924577) + (OtherPhotoCode.IndexOf(c.av(-780791645)) == -1 ? c.av(-780895596) : c.av(-780895610)) + c.av(-780924451));
            html.Append(c.av(-780924370));
            html.Append(c.av(-780924213) + (OtherPhotoCode.IndexOf(c.av(-780791192)) == -1 ? c.av(-780895596) : c.av(-780895610)) + c.av(-780924087));
            html.Append(c.av(-780923942));
            html.Append(c.av(-780921713) + (!_Init._IsEmpty(ProductID) ? ds.Tables[0].Rows[0][c.av(-780787932)].ToString() : string.Empty) + c.av(-780921511));
            html.Append(c.av(-781008498));
            html.Append(c.av(-781008881));
            html.Append(c.av(-780921224));
            // For a new product this field and the two below get the same fixed default instead of
            // an empty string.
            html.Append(c.av(-780920833) + (!_Init._IsEmpty(ProductID) ? ds.Tables[0].Rows[0][c.av(-780765482)].ToString() : c.av(-781003246)) + c.av(-780920945));
            html.Append(c.av(-780922682));
            // The stored value has four fixed substrings removed, applied in order, before it is
            // shown; the field at 197 is stripped the same way.
            html.Append(c.av(-780922453) + (!_Init._IsEmpty(ProductID) ? ds.Tables[0].Rows[0][c.av(-780765692)].ToString().Replace(c.av(-780922269), string.Empty).Replace(c.av(-780922245), string.Empty).Replace(c.av(-780922252), string.Empty).Replace(c.av(-781003249), string.Empty) : c.av(-781003246)) + c.av(-780922292));
            html.Append(c.av(-780922225));
            html.Append(c.av(-780921958) + (!_Init._IsEmpty(ProductID) ? ds.Tables[0].Rows[0][c.av(-780765613)].ToString().Replace(c.av(-780922269), string.Empty).Replace(c.av(-780922245), string.Empty).Replace(c.av(-780922252), string.Empty).Replace(c.av(-781003249), string.Empty) : c.av(-781003246)) + c.av(-780919726));
            html.Append(c.av(-781008498));
            html.Append(c.av(-781008498));

            //分类参数部分
            string ProductParaColsList = string.Empty;
            html.Append(c.av(-780896084));
            html.Append(c.av(-780919657));
            html.Append(c.av(-780919190));
            // Parameter columns are listed from the full column set, and each column decides for
            // itself whether it belongs to the current category.
            DataSet paraCols = _GetAllProductParaCols();
            foreach (DataRow paraCol in paraCols.Tables[0].Rows)
            {
                // A column is kept when its category list contains updateid (ignoring case) or is
                // empty. When updateid is empty, IndexOf("") returns 0, so every column is kept.
                if (paraCol[c.av(-780765203)].ToString().ToLower().IndexOf(updateid.ToLower()) != -1 || paraCol[c.av(-780765203)].ToString() == string.Empty)
                {
                    // Each kept column's id is appended with fixed separators to
                    // ProductParaColsList, which is passed to the closing script so it knows which
                    // parameter fields exist.
                    ProductParaColsList = ProductParaColsList + c.av(-781074026) + paraCol[c.av(-781059532)].ToString() + c.av(-781003249);
                    string paraColName = paraCol[c.av(-781005362)].ToString();
                    // With the "tw|cn|en" order, the alternate name column is used for the label.
                    if (ComN.LanOrder == "tw|cn|en")
                    {
                        paraColName = paraCol[c.av(-780765189)].ToString();
                    }
                    // The value comes from the product row column formed by a fixed prefix plus
                    // the column id, or from the column's default for a new product. If the row
                    // lacks that column, the DataRow indexer throws. A column flagged "1" gets the
                    // extra pieces on both sides of the label and value.
                    html.Append(c.av(-780919205) + paraCol[c.av(-780988567)].ToString() + c.av(-781015377) + (paraCol[c.av(-780719933)].ToString() == "1" ? c.av(-780919111) : string.Empty) + paraColName + c.av(-780919119) + paraCol[c.av(-781059532)].ToString() + c.av(-780918936) + paraCol[c.av(-781059532)].ToString() + c.av(-780731191) + (!_Init._IsEmpty(ProductID) ? ds.Tables[0].Rows[0][c.av(-781062263) + paraCol[c.av(-781059532)].ToString()].ToString() : paraCol[c.av(-780918916)].ToString()) + c.av(-780960889) + (paraCol[c.av(-780719933)].ToString() == "1" ? c.av(-780918945) : c.av(-780918963)) + c.av(-780919006));
                }
            }
            html.Append(c.av(-781008498));
            html.Append(c.av(-781008498));
            html.Append(c.av(-780884177) + (UpdateFlag ? c.av(-780779662) : string.Empty) + c.av(-780976599));

            if (!_Init._IsEmpty(ProductID))
            {
                // The stored flag decides the layout: any value other than "1" gives the two-part
                // editor with its script, and "1" gives the single block.
                if (ds.Tables[0].Rows[0][c.av(-780718696)].ToString() != "1")
                {
                    html.Append(c.av(-780884207));
                    html.Append(_GetJsScriptCall(c.av(-780715597)));
                    html.Append(_GetJsScript(c.av(-780715422)));
                    // The stored body is a byte array, decoded with the platform default encoding,
                    // HTML-decoded, and passed through AutoChangeImg. The cast fails if the column
                    // holds something other than byte[].
                    html.Append(c.av(-780918786) + (!_Init._IsEmpty(ProductID) ? AutoChangeImg(Server.HtmlDecode(Encoding.Default.GetString((byte[])ds.Tables[0].Rows[0][c.av(-781160061)]))) : c.av(-781013199)) + c.av(-780715294));
                    html.Append(c.av(-781008498));
                    html.Append(c.av(-780885908));
                    html.Append(c.av(-780918906) + (!_Init._IsEmpty(ProductID) ? AutoChangeImg(Server.HtmlDecode(Encoding.Default.GetString((byte[])ds.Tables[0].Rows[0][c.av(-781160061)]))) : c.av(-781013199)) + c.av(-780715294));
                    html.Append(c.av(-780885809));
                }
                else
                {
                    html.Append(c.av(-780885694));
                    html.Append(c.av(-781008498));
                    html.Append(c.av(-780885733));
                    html.Append(c.av(-780918906) + (!_Init._IsEmpty(ProductID) ? AutoChangeImg(Server.HtmlDecode(Encoding.Default.GetString((byte[])ds.Tables[0].Rows[0][c.av(-781160061)]))) : c.av(-781013199)) + c.av(-780715294));
                    html.Append(c.av(-780885554));
                }
            }
            else
            {
                // A new product gets the same editor scripts as the non-"1" case but with empty
                // fixed bodies.
                html.Append(c.av(-780884207));
                html.Append(_GetJsScriptCall(c.av(-780715597)));
                html.Append(_GetJsScript(c.av(-780715422)));
                html.Append(c.av(-780920800));
                html.Append(c.av(-781008498));
                html.Append(c.av(-780885908));
                html.Append(c.av(-780920637));
                html.Append(c.av(-780885809));
            }

            html.Append(c.av(-781008498));
            html.Append(c.av(-780880304));

            if (!_Init._IsEmpty(ProductID))
            {
                string icon = _GetMesIcon(false) + c.av(-780880148);
                // Inside this branch ProductID is non-empty, so each `ProductID ? ErrorID :
                // ProductID` expression yields ProductID.
                html.Append(c.av(-780880229) + icon + c.av(-780920456) + HttpUtility.HtmlEncode(ProductID) + c.av(-781056161) + HttpUtility.HtmlEncode(Lan) + c.av(-781056161) + HttpUtility.HtmlEncode(_Init._IsEmpty(ProductID) ? ErrorID : ProductID) + c.av(-780920495) + HttpUtility.HtmlEncode(ProductID) + c.av(-781056161) + HttpUtility.HtmlEncode(Lan) + c.av(-781056161) + HttpUtility.HtmlEncode(_Init._IsEmpty(ProductID) ? ErrorID : ProductID) + c.av(-780920561));
            }
            else
            {
                string icon = _GetMesIcon(false) + c.av(-780881613);
                // Here ProductID is empty, so the id written is ErrorID, or empty when no id was
                // requested at all.
                html.Append(c.av(-780881502) + icon + c.av(-780920376) + HttpUtility.HtmlEncode(Lan) + c.av(-781056161) + HttpUtility.HtmlEncode(_Init._IsEmpty(ProductID) ? ErrorID : ProductID) + c.av(-780920415));
            }

            // The closing part repeats the list-state values from 74, so the page can return to
            // the same list position.
            html.Append(c.av(-780920214) + (_Init._IsEmpty(_GetRequestQuery("updateid", string.Empty)) ? string.Empty : HttpUtility.HtmlEncode(TempID)) + c.av(-780941421) + type + c.av(-781047635) + part + c.av(-781007970) + diskpath + c.av(-781005719) + noflag + c.av(-781005724) + infopage + c.av(-781005697) + page + c.av(-781005750) + orderby + c.av(-780920053));
            html.Append(c.av(-780919828) + (UpdateFlag ? c.av(-780734020) : string.Empty) + c.av(-780917689));
            html.Append(c.av(-780878460));
            // This piece is added only when UpdateFlag is false, the reverse of the pieces at 273
            // and 288–289.
            html.Append(c.av(-780878112) + (UpdateFlag ? string.Empty : c.av(-780878297)) + c.av(-780917751));
            html.Append(c.av(-780917532));
            html.Append(c.av(-780917583));
            html.Append(c.av(-780917426));
            html.Append(c.av(-780917477));
            html.Append(c.av(-780917336));
            html.Append(c.av(-780917147));
            html.Append(c.av(-780917198));
            html.Append(c.av(-780917041));
            html.Append(c.av(-780917092));
            html.Append(c.av(-780879382));
            // The marker piece appears only for an existing product whose flag from 226 equals
            // "1".
            html.Append(c.av(-780879370) + c.av(-780879425) + (!_Init._IsEmpty(ProductID) ? (ds.Tables[0].Rows[0][c.av(-780718696)].ToString() == "1" ? c.av(-780879481) : string.Empty) : string.Empty) + c.av(-780879264));
            html.Append(c.av(-780909381) + (UpdateFlag ? c.av(-781044898) : string.Empty) + c.av(-780916947));
            html.Append(c.av(-780909592) + (UpdateFlag ? c.av(-780734020) : c.av(-780959994)) + c.av(-780915506));
            html.Append(c.av(-780907219) + (UpdateFlag ? c.av(-780734020) : c.av(-780959994)) + c.av(-780915131));
            html.Append(c.av(-780947793));
            html.Append(c.av(-781008498));
            html.Append(c.av(-780941548));
            html.Append(c.av(-781052458));

            // These six strings are joined in order into one script block passed as the last
            // content argument to _GetPageHtml. The final entry embeds ProductParaColsList and
            // OtherPhotoCode as-is.
            string[] list = {
                                String.Empty,
                                _GetJsScriptCall(c.av(-780914933)),
                                String.Empty,
                                _GetJsScriptCall(c.av(-781053133), true),
                                c.av(-780914720),
                                _GetJsScript(c.av(-780914699) + ProductParaColsList + c.av(-780914747) + OtherPhotoCode + c.av(-780914774))
                            };

            // The assembled markup is wrapped by _GetPageHtml and written directly to the
            // response.
            Response.Write(_GetPageHtml(_GetPageInit(c.av(-780914884)), _GetJsScriptCall(c.av(-780906831), true), html.ToString(), string.Empty, string.Empty, string.Concat(list), true));

        }
    }

    /// <summary>
    /// The parameter named PhotoCode receives updateid from Page_Load and is used only as the
    /// category id to preselect.
    /// </summary>
    private string GetCategoryOptions(string PhotoCode)
    {
        StringBuilder html = new StringBuilder();
        // The tree is loaded as a lookup table of nodes plus a root list of keys, and the
        // recursive overload resolves each key through the table.
        Hashtable alltree = Tree._GetTree(TreeType.Product);
        ArrayList root = Tree._GetTreeRoot(TreeType.Product);
        // When the tree has no root list, a fixed piece is returned in place of any options.
        if (root == null)
            html.Append(c.av(-780906529));
        else
        {
            // The counter starts at 0 and the indent stack starts empty for each call, so the
            // blank leading option depends only on this walk.
            int col = 0;
            ArrayList tablelinecol = new ArrayList();
            html.Append(GetCategoryOptions(alltree, root, 0, ref col, tablelinecol, PhotoCode));
        }
        return html.ToString();
    }

    ///<summary>
    ///实现html代码递归输出
    ///</summary>
    ///<param name="alltree">分类树集合</param>
    ///<param name="pdrs">当前层节点集合</param>
    ///<param name="LeveL">层级</param>
    ///<param name="col">计数器</param>
    ///<param name="TableLineCol">缩进符号集合</param>
    ///<param name="PhotoCode">选中的分类</param>
    private string GetCategoryOptions(Hashtable alltree, ArrayList pdrs, int LeveL, ref int col, ArrayList TableLineCol, string PhotoCode)
    {
        // The walk is depth-first: each node's option is emitted before its children's, so the
        // options come out in tree order.
        StringBuilder html = new StringBuilder();
        InitCompany.CompanyStruct com = InitCompany.Company;

        foreach (string node in pdrs)
        {
            // col is shared by reference across all recursion levels, so it equals 1 only for the
            // very first node of the whole tree.
            col++;
            Tree.TreeStruct tree = (Tree.TreeStruct)alltree[node];
            // A blank first option is added only when no category is preselected, and only before
            // the first node, not at the head of every level.
            if (PhotoCode.ToLower() == string.Empty && col == 1) { html.Append("<option></option>"); }
            string cname = string.Empty;
            // The English-style name is used with the "tw|cn|en" order; otherwise the plain name
            // is used.
            if (com.LanOrder == "tw|cn|en") { cname = tree.EName; }
            else { cname = tree.Name; }
            html.Append("<option value=\"" + tree.RID + "\"");
            // RID is compared without regard to case against the requested id, and every node
            // whose RID matches is marked selected.
            if (PhotoCode.ToLower() == tree.RID.ToLower()) { html.Append(" selected=\"selected\""); }
            html.Append(">");
            // The indent uses one prefix per level from the stack. For example, a node at LeveL 2
            // gets two "&nbsp;├" entries before its name.
            for (int i = 0; i < LeveL; i++) html.Append(TableLineCol[i]);
            html.Append(cname + "</option>");
            if (tree.Child.Count != 0)
            {
                // A prefix is pushed before descending and popped right after, so the stack length
                // always equals the depth being rendered. Without the pop, later siblings would be
                // indented too deeply.
                TableLineCol.Add("&nbsp;├");
                html.Append(GetCategoryOptions(alltree, tree.Child, LeveL + 1, ref col, TableLineCol, PhotoCode));
                TableLineCol.RemoveAt(TableLineCol.Count - 1);
            }

        }
        // The options are returned as one string, which the caller appends to its own output.
        return html.ToString();
    }


}
