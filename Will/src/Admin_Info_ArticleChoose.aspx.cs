/*
 * Renders a chooser page. The input_id, input_name, input_value and input_click query values
 * default to empty, while CName and Keyword default to a fixed value. All six are escaped for a
 * JavaScript string inside an HTML attribute and embedded in the page markup. The page is written
 * through the shared layout, with a JS_choose script call passed in one of its slots.
 */
using System;
using System.Web;
using System.Text;
using Newtonsoft.Json;
using Will;

public partial class Admin_Info_ArticleChoose : InitPage
{
    /// <summary>
    /// Page_Load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Run();
    }
    /// <summary>
    /// 页面运行
    /// </summary>
    private void Page_Run()
    {
        StringBuilder strHtml = new StringBuilder();

        //获取GET(input_id)
        string input_id = _GetRequestQuery("input_id", string.Empty);
        //获取GET(input_name)
        string input_name = _GetRequestQuery("input_name", string.Empty);
        //获取GET(input_value)
        string input_value = _GetRequestQuery("input_value", string.Empty);
        //获取GET(input_click)
        string input_click = _GetRequestQuery("input_click", string.Empty);
        //获取GET(CName)
        string CName = _GetRequestQuery("CName", c.av(-781008352));
        //获取GET(Keyword)
        string strKeyword = _GetRequestQuery("Keyword", c.av(-781008352));

        // The JS_StaticPageFresh call is placed at the very start of the body, ahead of the
        // chooser markup.
        strHtml.Append(_GetJsScriptCall("JS_StaticPageFresh"));
        strHtml.Append(c.av(-781008881));
        strHtml.Append(c.av(-780891136));
        strHtml.Append(c.av(-780916544));
        strHtml.Append(c.av(-781008498));

        strHtml.Append(c.av(-780890854));
        // The four input_* values are passed in order, followed by CName and the keyword. Each
        // goes through _AttrJs, because it lands inside a script string within an attribute.
        strHtml.Append(c.av(-780890521)
            + _AttrJs(input_id) + c.av(-781056161) + _AttrJs(input_name) + c.av(-781056161)
            + _AttrJs(input_value) + c.av(-781056161) + _AttrJs(input_click)
            + c.av(-780746761) + _AttrJs(CName) + c.av(-781003249) + _AttrJs(strKeyword) + c.av(-780916478));
        strHtml.Append(c.av(-780890473));
        strHtml.Append(c.av(-781008498));

        strHtml.Append(c.av(-781008498));

        Response.Write(_GetPageHtml(_GetPageInit(c.av(-780916153)), string.Empty
         , strHtml.ToString(), string.Empty, string.Empty + _GetJsScriptCall("JS_choose") + string.Empty
            , string.Empty, true));
    }

    /// <summary>
    /// The value is JavaScript-escaped first and then HTML-attribute-encoded. That order matches
    /// the browser decoding the attribute before running the script.
    /// </summary>
    private static string _AttrJs(string value)
    {
        return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value));
    }
}
