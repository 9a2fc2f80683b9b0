/*
 * Reads an id, item, code and operation from the query string, may write a short HTML fragment
 * built from them, then scans a template file for entries tied to that id and renders them as a
 * page. The file path comes from an app setting plus a fixed suffix, and the file's whole text is
 * loaded once into strCode. A matching four-character prefix is trimmed off cid before both the
 * fragment and the scan use it, so both see the same shortened id. The collected entries go into
 * z, which decides whether the page shows a single info box or one block per entry.
 */
using System;
using System.Web;

public partial class Admin_Tools_SkinEditor_SkinEditor : InitPage
{
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Run();
    }

    ///------------------------------------------------------------------------------------
    /// <summary>
    /// 页面执行函数
    /// </summary>
    ///------------------------------------------------------------------------------------
    private void Page_Run()
    {
        Will.Text t = new Will.Text();
        System.Text.StringBuilder xstr = new System.Text.StringBuilder();

        // Each parameter is read with string.Empty as its fallback and then URL-decoded.
        string cid = Server.UrlDecode(_GetRequestQuery(_Init._App(-781002836), string.Empty));
        string item = Server.UrlDecode(_GetRequestQuery(_Init._App(-781005362), string.Empty));
        string code = Server.UrlDecode(_GetRequestQuery(_Init._App(-781050377), string.Empty));
        string op = Server.UrlDecode(_GetRequestQuery(_Init._App(-781050429), string.Empty));
        // Encoded once because item goes into several HTML fragments below.
        string htmlItem = HttpUtility.HtmlEncode(item);

        // The AppSettings value is dereferenced directly, so the key must exist in configuration.
        string tempFile = System.Configuration.ConfigurationManager.AppSettings[_Init._App(-781020940)].ToString() + _Init._App(-780967581);                    // 创建并保存到临时文件。
        string strCode = _Init._GetFileCode(tempFile);

        // Nothing is written early unless code has at least three characters, and cid is trimmed
        // only inside this branch, so shorter codes leave cid unchanged for the scan.
        if (code.Length >= 3)
        {
            // When cid is longer than four characters and its first four, lowercased, equal the
            // constant, only the rest is kept: a seven-character cid with that prefix becomes its
            // last three characters.
            cid = cid.Length > 4 ? cid.Substring(0, 4).ToLower() == _Init._App(-781017524) ? cid.Substring(4, cid.Length - 4) : cid : cid;
            if (!_Init._IsEmpty(code) && op == _Init._App(-781008352))
            {
                // A code that already contains the prefix is echoed whole; otherwise its first
                // cid.Length characters are dropped, using the length after trimming, so a
                // ten-character code with a four-character cid leaves its last six.
                if (code.ToLower().IndexOf(_Init._App(-781017524)) != -1)
                {
                    Response.Write(_Init._App(-780872586) + HttpUtility.HtmlEncode(code) + _Init._App(-781050250) + HttpUtility.HtmlEncode(cid) + _Init._App(-781050302) + htmlItem + _Init._App(-781050273));
                }
                else
                {
                    Response.Write(_Init._App(-780872586) + HttpUtility.HtmlEncode(code.Substring(cid.Length)) + _Init._App(-781050250) + HttpUtility.HtmlEncode(cid) + _Init._App(-781050302) + htmlItem + _Init._App(-781050273));
                }
            }
            // This operation writes a fragment with only cid and item, without code.
            if (op == _Init._App(-781008177)) Response.Write(_Init._App(-780872469) + HttpUtility.HtmlEncode(cid) + _Init._App(-781050302) + htmlItem + _Init._App(-781050273));
        }

        string htmlCid = HttpUtility.HtmlEncode(cid);

        int i = 0;
        int j = 0;
        System.Collections.ArrayList z = new System.Collections.ArrayList();
        while (j != -1)
        {
            // Each pass searches what is left of strCode for the id wrapped in the two markers;
            // the loop ends when no match remains.
            j = t.FindIndex(strCode, _Init._App(-781017243) + cid + _Init._App(-780967605), false);
            if (j != -1)
            {
                i = i + j;
                // x and y are positions of two other markers in the text that starts cid.Length +
                // 1 characters past the match.
                int x = t.FindIndex(strCode.Substring(j + cid.Length + 1, strCode.Length - j - cid.Length - 1), _Init._App(-781017219), false);
                int y = t.FindIndex(strCode.Substring(j + cid.Length + 1, strCode.Length - j - cid.Length - 1), _Init._App(-781013199), false);
                // The text up to the first x-marker is kept unless the y-marker occurs strictly
                // between the start and x; a y of 0 or not found still keeps it.
                if (y == -1 || y == 0 || y >= x) z.Add(strCode.Substring(j + cid.Length + 1, x));
                // strCode is cut at that same offset so the next search finds a later match; with
                // j = 10 and a two-character cid the remaining text starts at index 13.
                strCode = strCode.Substring(j + cid.Length + 1, strCode.Length - j - cid.Length - 1);
            }
        }

        // Links the template file by its relative URL, with a value from _GetRandomNumFromDate
        // appended.
        xstr.Append(_Init._App(-781020537) + _Init._GetFileRelativeUrl(tempFile) + _Init._App(-781017577) + _Init._GetRandomNumFromDate(Will.RandomLength.Month_Day_Short) + _Init._App(-781006626));
        xstr.Append(_Init._App(-781017374) + _Init._GetFileRelativeUrl(_Init._App(-780872575)) + _Init._App(-781017460));
        xstr.Append(_Init._App(-781020421));
        // With no collected entries, only an info box naming cid and item is shown.
        if (z.Count == 0)
        {
            xstr.Append(_Init._App(-781017227));
            xstr.Append(_GetInfoBox(_Init._App(-780872321) + htmlCid + _Init._App(-781050302) + htmlItem + _Init._App(-780872238) + htmlItem + _Init._App(-780872099)));
            xstr.Append(_Init._App(-781008498));
        }
        else
        {
            xstr.Append(_Init._App(-781017227));
            xstr.Append(_GetInfoBox(_Init._App(-780871734) + htmlItem + _Init._App(-780871773) + htmlCid + _Init._App(-781050302) + htmlItem + _Init._App(-781051171) + htmlCid + _Init._App(-781050962)));
            xstr.Append(_Init._App(-781008498));

            xstr.Append(_Init._App(-780873688));
            // Each entry gets its own block, combining the entry text with htmlCid in several
            // places and showing it as a label cut by _GetStringCut with a length of 30.
            foreach (string i1 in z)
            {
                xstr.Append(_Init._App(-780873725));
                xstr.Append(_Init._App(-780873554) + _GetSkinUrl(_Init._App(-781015495)) + _Init._App(-781047928));
                xstr.Append(_Init._App(-781020378) + htmlCid + i1 + _Init._App(-781049744));
                xstr.Append(_Init._App(-781008498));
                xstr.Append(_Init._App(-781049809) + htmlCid + i1 + _Init._App(-781015377) + _Init._GetStringCut(i1, 30, _Init._App(-781049835)) + _Init._App(-781008498));
                xstr.Append(_Init._App(-781049618));
                xstr.Append(_Init._App(-781049633) + htmlCid + _Init._App(-781057253) + htmlCid + i1 + _Init._App(-781049514));
                xstr.Append(_Init._App(-780873360) + i1 + _Init._App(-781050250) + htmlCid + _Init._App(-781050302) + htmlItem + _Init._App(-781049452));
                xstr.Append(_Init._App(-780873242) + htmlCid + _Init._App(-781056161) + i1 + _Init._App(-781049323));
                xstr.Append(_Init._App(-781008498));
                xstr.Append(_Init._App(-781008498));
            }
            xstr.Append(_Init._App(-781008498));
        }

        // The assembled markup is wrapped by _GetPageHtml with the setup from _GetPageInit and
        // written after any fragment written above.
        Response.Write(_GetPageHtml(_GetPageInit(_Init._App(-780873329)), string.Empty, xstr.ToString(), string.Empty, string.Empty, string.Empty, true));
    }
}
