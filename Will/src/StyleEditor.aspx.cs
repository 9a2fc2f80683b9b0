/*
 * Builds the visual style-editor page for one template name taken from the query string. It strips
 * a leading "skin_" from the name, optionally writes an encoded record header, and then scans the
 * backup style file for every record whose key starts with the name. It collects the key suffixes
 * and renders one row for each suffix, with view, test, delete and edit links; the delete link
 * targets StyleDo.aspx. When nothing is found, the page shows only a notice and a reset link.
 */
using System;
using System.Text;
using System.Configuration;
using System.Web;
using Will;

public partial class Admin_Tools_StyleEditor_StyleEditor : InitPage
{
    #region Page_Load 框体判断
    //框体页面加载
    public void Page_Load(object sender, EventArgs e)
    {
        //页面运行
        Page_Run();
    }
    #endregion

    //内定义处理函数[管理系统风格样式]
    private void Page_Run()
    {
        Text T = new Text();

        StringBuilder sb = new StringBuilder();

        // _GetRequestQuery supplies an empty default for an absent value, and each value is
        // URL-decoded again.
        string d1 = Server.UrlDecode(_GetRequestQuery(KeyCode.Q.StyleName, string.Empty));
        string d2 = Server.UrlDecode(_GetRequestQuery(KeyCode.Q.StyleSkin, string.Empty));
        string d3 = Server.UrlDecode(_GetRequestQuery(KeyCode.Q.SourceFrom, string.Empty));
        string d4 = Server.UrlDecode(_GetRequestQuery(KeyCode.Q.SourceInto, string.Empty));

        // Strips a leading "skin_" so only the bare name is kept.
        string StyleName = d1.Length > 4 ? d1.Substring(0, 5).ToLower() == @"skin_" ? d1.Substring(5, d1.Length - 5) : d1 : d1;
        // This is the same file that StyleDo's add, edit and delete rewrite.
        string StylePath = ConfigurationManager.AppSettings[KeyGlobal.StyleEditor.Path].ToString() + @KeyGlobal.FileName.StyleBackup;
        string StyleCode = _Init._GetFileCode(StylePath);

        //存在指定模板名称行
        if (!_Init._IsEmpty(d3) && d4 == KeyGlobal.StyleEditor.SourceInto_First)
        {
            // A d3 containing "skin_" is written whole. Otherwise its first StyleName.Length
            // characters are dropped, so d3 must be at least that long or Substring throws.
            if (d3.ToLower().IndexOf(@"skin_") != -1)
            {
                Response.Write(HttpUtility.HtmlEncode("(WillCode|" + d3 + "|" + StyleName + "|" + d2 + "|skin)"));
            }
            else
            {
                Response.Write(HttpUtility.HtmlEncode("(WillCode|" + d3.Substring(StyleName.Length) + "|" + StyleName + "|" + d2 + "|skin)"));
            }
        }

        if (d4 == KeyGlobal.StyleEditor.SourceInto_View)
        {
            Response.Write(HttpUtility.HtmlEncode("(WillCode|" + StyleName + "|" + d2 + "|skin)"));
        }

        //读取全部[不区分模式]
        int index1 = 0;
        int index2 = 0;
        System.Collections.ArrayList sa = new System.Collections.ArrayList();


        // Each pass finds the next tag that begins with "[(WillCode|" + StyleName, takes the
        // suffix up to the following "|", and then shortens StyleCode past the match. The loop
        // stops when FindIndex returns -1.
        while (index2 != -1)
        {
            //确认开始标签
            index2 = T.FindIndex(StyleCode, "[(WillCode|" + StyleName, false);
            if (index2 != -1)
            {
                index1 = index1 + index2;

                // aa is the distance to the next "|". The cut starts past the 11-character tag prefix
                // "[(WillCode|" and StyleName, where the suffix begins.
                int aa = T.FindIndex(StyleCode.Substring(index2 + StyleName.Length + 11, StyleCode.Length - index2 - StyleName.Length - 11), "|", false);

                //确保当前[不为嵌套层
                int bb = T.FindIndex(StyleCode.Substring(index2 + StyleName.Length + 11, StyleCode.Length - index2 - StyleName.Length - 11), "[", false);
                // A suffix is kept unless a "[" comes before the "|". For example, with StyleName
                // "red", "[(WillCode|red12|x{right})]" gives aa 2, bb -1 and the suffix "12".
                if (bb == -1 || bb == 0 || bb >= aa)
                {
                    sa.Add(StyleCode.Substring(index2 + StyleName.Length + 11, aa));
                }

                // Dropping StyleName.Length + 1 characters from the match moves past its "[", so
                // the same tag is not found on the next pass.
                StyleCode = StyleCode.Substring(index2 + StyleName.Length + 1, StyleCode.Length - index2 - StyleName.Length - 1);
            }
        }

        // The query value from _GetRandomNumFromDate makes the script URL differ whenever that
        // value changes, so the browser does not reuse a cached copy.
        sb.Append("<script src=\"" + _Init._GetFileRelativeUrl(StylePath) + "?skin=" + _Init._GetRandomNumFromDate(RandomLength.Four) + "\"></script>");
        sb.Append("<script src=\"" + _Init._GetFileRelativeUrl(@KeyGlobal.FileName.inc_SoftBox) + "\"></script>");
        sb.Append(@"<div class=""mypagetopbutton"">");
        if (sa.Count == 0)
        {
            sb.Append(@"<div class=""helpmain"">");
            sb.Append(_GetInfoBox("指定模板名称[" + HttpUtility.HtmlEncode(StyleName) + "|" + HttpUtility.HtmlEncode(d2) + "]不存在,请创建新模板 / <span onclick=\"javascript:willframe.location='Startimages/DesignerTools/Style/Source/" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(d2)) + ".html'\">重置内容</span>（新WebHTML5文件）"));
            sb.Append(@"</div>");
        }
        else
        {
            sb.Append(@"<div class=""viewmain"">");
            sb.Append(@"<div class=""helpmain"">");
            sb.Append(_GetInfoBox("[" + HttpUtility.HtmlEncode(d2) + "]指定模板名称[" + HttpUtility.HtmlEncode(StyleName) + "|" + HttpUtility.HtmlEncode(d2) + "]存在,可进行编辑 / 左侧列表选择其他模板 / <span onclick=\"if(confirm('请确认是否进行操作?')){javascript:willframe.location='Startimages/DesignerTools/Style/Source/" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(StyleName)) + ".html'}\">重置内容</span>（新WebHTML5文件）"));
            sb.Append(@"</div>");
            sb.Append(@"<div class=""viewlist"">");
            foreach (string sr in sa)
            {
                sb.Append("<div class=\"listpost\">");
                // Each row's full key is StyleName plus the suffix, and names are HTML- or
                // attribute-encoded before they go into the markup.
                sb.Append("<div class=\"listlink\"><a href=\"Startimages/DesignerTools/Style/Comm/TopView.htm?StyleName=" + HttpUtility.HtmlAttributeEncode(StyleName + sr) + "\" target=\"willframe\" title=\"" + HttpUtility.HtmlAttributeEncode(StyleName + sr) + "\"><img border=\"0\" src=\"" + _GetSkinUrl(@"Images/po.gif") + "\" /></a>");
                sb.Append("<span>" + HttpUtility.HtmlEncode(StyleName + sr) + "</span>");
                sb.Append(@"</div>");
                sb.Append("<div class=\"viewdes\" title=\"" + HttpUtility.HtmlAttributeEncode(StyleName + sr) + "\">" + HttpUtility.HtmlEncode(_Init._GetStringCut(sr, 12, "…")) + @"</div>");
                sb.Append("<div class=\"viewlink\">");
                sb.Append("<a href=\"Startimages/DesignerTools/Style/Source/" + HttpUtility.HtmlAttributeEncode(StyleName) + "/" + HttpUtility.HtmlAttributeEncode(StyleName + sr) + ".html\">测试代码</a> | ");
                // Des carries only the suffix, while StyleName and SkinName are sent as separate
                // query values.
                sb.Append("<a href=\"Action/StyleDo.aspx?action=Delete&Des=" + HttpUtility.HtmlAttributeEncode(sr) + "&StyleName=" + HttpUtility.HtmlAttributeEncode(StyleName) + "&SkinName=" + HttpUtility.HtmlAttributeEncode(d2) + "\">删除样式</a>");
                sb.Append(" | <a href=\"Startimages/DesignerTools/Style/Comm/TopView.htm?StyleName=" + HttpUtility.HtmlAttributeEncode(StyleName) + "&Des=" + HttpUtility.HtmlAttributeEncode(sr) + "\" target=\"willframe\">编辑样式</a>");
                sb.Append(@"</div>");
                sb.Append(@"</div>");
            }
            sb.Append(@"</div>");
            sb.Append(@"</div>");
        }
        // The finished body is wrapped with the page title by _GetPageHtml and written in a single
        // response.
        Response.Write(_GetPageHtml(_GetPageInit("系统样式[页面元素]可视化编辑"), string.Empty, sb.ToString(), string.Empty, string.Empty, string.Empty, true));
    }
}
