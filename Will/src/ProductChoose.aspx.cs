/*
 * Renders a product-choose page from stored markup fragments, with a fixed refresh link that
 * reloads the page using the same CategoryID, CallBack and Date values.
 */
using System;
using System.Web;
using System.Web.UI;
using Will;
using System.Text;
using System.Web.Configuration;

public partial class Admin_Info_ProductChoose : InitPage
{
	public void Page_Load(object sender, System.EventArgs e)
	{
		Page_Run();
	}

	private void Page_Run()
	{
        StringBuilder sb = new StringBuilder();
        // Each query value defaults to an empty string when absent.
        string P_CategoryID = _GetRequestQuery("CategoryID", string.Empty);
        string P_CallBack = _GetRequestQuery("CallBack", string.Empty);
        string P_Date = _GetRequestQuery("Date", string.Empty);

        // Focus on P_ID is requested before any of the page markup is appended.
        sb.Append(_GetJsScriptCall("document.getElementById('P_ID').focus();"));
        sb.Append(_Init._Get("Admin_Info_ProductChoose_1"));
        sb.Append(_Init._Get("Admin_Info_ProductChoose_2"));
        sb.Append(_Init._Get("Admin_Info_ProductChoose_3"));
        sb.Append(_Init._Get("Admin_Info_ProductChoose_4"));
        sb.Append(_Init._Get("Admin_Info_ProductChoose_5"));
        // The values are URL-encoded before being placed back into the link's query string.
        sb.Append("<div style=\"color:#ffffff;display:inline;position:fixed;left:15px;top:1px;z-index:9999\"><a href=\"ProductChoose.aspx?CategoryID=" + HttpUtility.UrlEncode(P_CategoryID) + "&CallBack=" + HttpUtility.UrlEncode(P_CallBack) + "&Date=" + HttpUtility.UrlEncode(P_Date) + "\" target=\"_self\" style=\"color:white\">刷新</a></div>");
        sb.Append(_Init._Get("Admin_Info_ProductChoose_6"));
        sb.Append(_Init._Get("Admin_Info_ProductChoose_7"));
        sb.Append(_Init._Get("Admin_Info_ProductChoose_8"));

        // The page script resets RefreshTimes to 0 on each load.
        Response.Write(_GetPageHtml(_GetPageInit(InitLanguage._GetLan("商品选择")), string.Empty, sb.ToString(), string.Empty, string.Empty + _GetJsScriptCall("RefreshTimes = 0;") + string.Empty, string.Empty, true));
	}

}
