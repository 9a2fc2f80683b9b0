/*
 * Builds an admin SQL editor page from request values. The method takes one ';'-separated entry by
 * its 1-based order and splits it on '|' into five fields: type, value, condition, count and sort.
 * It then renders select lists preset to those fields, along with script variables that a client
 * script reads. LoadDefaultSql renders the AdminSql tree as table rows with radio buttons through
 * the recursive LoadDefaultSqlReItem. That method shares a running row counter by ref and a
 * connector list whose length follows the depth. The finished markup is wrapped by _GetPageHtml
 * and written to the response.
 */
using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using Will;

public partial class Admin_Tools_SqlEditor_SqlEditor : InitPage
{
    public void Page_Load(object sender, EventArgs e)
    {
        this.Page_Load_Run();
    }

    private void Page_Load_Run()
    {
        Will.Text mTextFun = new Will.Text();

        StringBuilder DataHtmlSB = new StringBuilder();

        // returnUrl is only displayed, HTML-encoded, inside the result container further down.
        string returnUrl = Server.UrlDecode(this._GetRequestQuery(EnumPassBy.PostValue, string.Empty));

        // Both values are lowercased before URL decoding. valueName carries the ';'-separated
        // entries that the rest of the method reads.
        string dirName = Server.UrlDecode(this._GetRequestQuery(EnumPassBy.QueryString, string.Empty).ToLower());
        string valueName = Server.UrlDecode(this._GetRequestQuery(EnumPassBy.Hidden, string.Empty).ToLower());
        // With the "0" defaults, numOrder is 0, so the defaults below apply and _sourcenum is
        // written as -1.
        string sqlOrder = Server.UrlDecode(this._GetRequestQuery(EnumPassBy.QueryOne, "0").ToLower());
        string sqlColumn = Server.UrlDecode(this._GetRequestQuery(EnumPassBy.QueryTwo, "0").ToLower());
        // int.Parse throws on non-numeric order or column values. Both default to "0" when absent.
        int numOrder = int.Parse(sqlOrder);
        int numColumn = int.Parse(sqlColumn);

        // Later code reads indexes 0 to 4: type, value, condition, count and sort. A stored entry
        // must therefore split into at least five '|' fields.
        string[] defaultOrderAryName = null;
        string valueNameAll = string.Empty;

        // Splitting an empty valueName gives one empty element. With order 1, that entry goes
        // through the empty check and gets the defaults.
        string[] valueNameArray = valueName.Split(';');
        // Order is 1-based into the ';'-separated list. Out of range, or less than 1, falls back
        // to the select-key defaults. For "a|b;c|d" with order 2, the entry used is "c|d".
        if (valueNameArray.Length < numOrder || numOrder < 1)
            defaultOrderAryName = new string[] { EnumSql.TypeSelectKey, string.Empty, EnumSqlCode.KeyEquals, EnumColumnDefault.GetListAll, SqlOrderColumnType.Ascending };
        else if (this._Init._IsEmpty(valueNameArray[numOrder - 1]))
            defaultOrderAryName = new string[] { EnumSql.TypeSelectKey, string.Empty, EnumSqlCode.KeyEquals, EnumColumnDefault.GetListAll, SqlOrderColumnType.Ascending };
        else
            defaultOrderAryName = valueNameArray[numOrder - 1].Split('|');

        // Declares o_0 up to o_(numColumn-1) for the script. Missing entries get "|||||", which is
        // six empty fields.
        for (int i = 0; i < numColumn; i++)
        {
            // Example: numColumn 3 with two entries gives o_0 and o_1 from the entries, and o_2 as
            // '|||||'.
            if (valueNameArray.Length > i)
                valueNameAll += @"var o_" + i.ToString() + @"='" + HttpUtility.JavaScriptStringEncode(valueNameArray[i]) + @"';";
            else
                valueNameAll += @"var o_" + i.ToString() + @"='|||||';";
        }

        DataHtmlSB.Append(@"<div class=""li padding"">文件存放之前请注意，模板文件必须与xml样式文件组成目录对应。</div>");
        // The calendar script is referenced inline here, ahead of the variable declarations.
        DataHtmlSB.Append(this._GetJsScriptCall(EnumJsFile.PublicCalendar));
        //js source
        DataHtmlSB.Append(this._GetJsScript(@"var _sourcenum=" + (numOrder - 1).ToString() + @"; var _sourcename='" + sqlColumn + @"';" + valueNameAll));
        // The value field is exposed as the table choice only in select mode, and as the SQL text
        // only in update mode.
        DataHtmlSB.Append(this._GetJsScript(@"var _sqltype='" + HttpUtility.JavaScriptStringEncode(defaultOrderAryName[0].ToLower() == EnumSql.TypeSelect ? defaultOrderAryName[1].ToLower() : string.Empty) + @"';"));     //sql类型组合
        // Like _sqltype, the value is lowercased and JS-string-encoded before it is placed inside
        // the quoted script literal.
        DataHtmlSB.Append(this._GetJsScript(@"var _sqldata='" + HttpUtility.JavaScriptStringEncode(defaultOrderAryName[0].ToLower() == EnumSql.TypeUpdate ? defaultOrderAryName[1].ToLower() : string.Empty) + @"';"));   //sql类型组合
        // 1 means select-key, 2 means select and 3 means update. Any other type also stays at 1.
        int _sourceout = 1;
        // These type checks lowercase the stored type first. The option selection further down
        // compares the raw field as is.
        if (defaultOrderAryName[0].ToLower() == EnumSql.TypeSelect)
            _sourceout = 2;
        else if (defaultOrderAryName[0].ToLower() == EnumSql.TypeUpdate)
            _sourceout = 3;
        // _sqlkey is emitted as a quoted string, so the script receives '1', '2' or '3' rather
        // than a number.
        DataHtmlSB.Append(this._GetJsScript(@"var _sqlkey='" + _sourceout + @"';"));     //sql类型判断(为其他类型不予以执行)

        //跳转
        DataHtmlSB.Append(@"<div class=""li""></div>");
        // Hidden anchor with id _next that serves as a jump target on the page.
        DataHtmlSB.Append(@"<span class=""hide""><a href=""#_next"" id=""_next""></a></span>"); //跳转
        DataHtmlSB.Append(@"<div class=""li""></div>");

        //开头提示
        DataHtmlSB.Append(this._GetInfoBox(@"必须清楚了解数据结构，避免数据损坏，默认显示前50行记录"));
        DataHtmlSB.Append(@"</div>");

        //排序
        DataHtmlSB.Append(@"<div class=""li padding"">");
        DataHtmlSB.Append(@"<span>排序：</span>");
        // Form field names map to entry fields as follows: default_6 is sort [4], default_3 is
        // type [0], default_4 is condition [2], default_5 is count [3], default_1 is the SQL text
        // and default_2 is the chosen tree RID.
        DataHtmlSB.Append(@"<select class=""sel"" size=""1"" name=""default_6"">");
        // An option is marked selected only on an exact match. If neither sort value matches, no
        // option carries selected.
        DataHtmlSB.Append(@"<option"
            + (defaultOrderAryName[4] == SqlOrderColumnType.Ascending ? @" selected=""selected""" : string.Empty)
            + @" value=""" + SqlOrderColumnType.Ascending + @""">" + SqlOrderColumnType.Ascending
            + @"</option>");
        DataHtmlSB.Append(@"<option"
            + (defaultOrderAryName[4] == SqlOrderColumnType.Descending ? @" selected=""selected""" : string.Empty)
            + @" value=""" + SqlOrderColumnType.Descending + @""">" + SqlOrderColumnType.Descending
            + @"</option>");
        DataHtmlSB.Append(@"</select>");
        DataHtmlSB.Append(@"</div>");

        //类型
        DataHtmlSB.Append(@"<div class=""li padding"">");
        DataHtmlSB.Append(@"<span>类型：</span>");
        // The js and js1 attributes name a client handler and its argument for the type switch.
        DataHtmlSB.Append(@"<select class=""sel"" size=""1"" name=""default_3"" js=""selectSql"" js1=""load"">");
        // This exact, case-sensitive comparison decides which option starts selected. A type
        // stored in different case leaves none selected here, even though the lowercased checks
        // above still classify it.
        DataHtmlSB.Append(@"<option"
            + (defaultOrderAryName[0] == EnumSql.TypeSelectKey ? @" selected=""selected""" : string.Empty)
            + @" value=""" + EnumSql.TypeSelectKey + @""">" + EnumSql.TypeSelectKey
            + @"</option>");
        DataHtmlSB.Append(@"<option"
            + (defaultOrderAryName[0] == EnumSql.TypeSelect ? @" selected=""selected""" : string.Empty)
            + @" value=""" + EnumSql.TypeSelect + @""">" + EnumSql.TypeSelect
            + @"</option>");
        DataHtmlSB.Append(@"<option"
            + (defaultOrderAryName[0] == EnumSql.TypeUpdate ? @" selected=""selected""" : string.Empty)
            + @" value=""" + EnumSql.TypeUpdate + @""">" + EnumSql.TypeUpdate
            + @"</option>");
        DataHtmlSB.Append(@"</select>");
        DataHtmlSB.Append(@"</div>");

        //条件
        DataHtmlSB.Append(@"<div class=""li padding"">");
        DataHtmlSB.Append(@"<span>条件：</span>");
        DataHtmlSB.Append(@"<select class=""sel"" size=""1"" name=""default_4"">");
        // Condition options follow the same exact-match selection on field [2].
        DataHtmlSB.Append(@"<option"
            + (defaultOrderAryName[2] == EnumSqlCode.KeyEquals ? @" selected=""selected""" : string.Empty)
            + @" value=""" + EnumSqlCode.KeyEquals + @""">" + EnumSqlCode.KeyEquals
            + @"</option>");
        DataHtmlSB.Append(@"<option"
            + (defaultOrderAryName[2] == EnumSqlCode.KeyMore ? @" selected=""selected""" : string.Empty)
            + @" value=""" + EnumSqlCode.KeyMore + @""">" + EnumSqlCode.KeyMore
            + @"</option>");
        DataHtmlSB.Append(@"<option"
            + (defaultOrderAryName[2] == EnumSqlCode.KeyLess ? @" selected=""selected""" : string.Empty)
            + @" value=""" + EnumSqlCode.KeyLess + @""">" + EnumSqlCode.KeyLess
            + @"</option>");
        DataHtmlSB.Append(@"<option"
            + (defaultOrderAryName[2] == EnumSqlCode.KeyLike ? @" selected=""selected""" : string.Empty)
            + @" value=""" + EnumSqlCode.KeyLike + @""">" + EnumSqlCode.KeyLike
            + @"</option>");
        DataHtmlSB.Append(@"</select>");
        DataHtmlSB.Append(@"</div>");

        //数量
        DataHtmlSB.Append(@"<div class=""li padding"">");
        DataHtmlSB.Append(@"<span>数量：</span>");
        DataHtmlSB.Append(@"<select class=""sel"" size=""1"" name=""default_5"">");
        // Count options follow the same exact-match selection on field [3].
        DataHtmlSB.Append(@"<option"
            + (defaultOrderAryName[3] == EnumColumnDefault.GetListAll ? @" selected=""selected""" : string.Empty)
            + @" value=""" + EnumColumnDefault.GetListAll + @""">" + EnumColumnDefault.GetListAll
            + @"</option>");
        DataHtmlSB.Append(@"<option"
            + (defaultOrderAryName[3] == EnumColumnDefault.GetListTop ? @" selected=""selected""" : string.Empty)
            + @" value=""" + EnumColumnDefault.GetListTop + @""">" + EnumColumnDefault.GetListTop
            + @"</option>");
        DataHtmlSB.Append(@"</select>");
        DataHtmlSB.Append(@"</div>");

        //运行结果
        DataHtmlSB.Append(@"<div class=""li padding""><span>运行结果：</span></div>");
        // sqleditordatacon is the result area, and it starts with the encoded returnUrl.
        DataHtmlSB.Append(@"<div class=""li padding white"" id=""sqleditordatacon"">" + HttpUtility.HtmlEncode(returnUrl) + @"</div>");
        DataHtmlSB.Append(@"<div class=""margin-tips""></div>");
        DataHtmlSB.Append(@"</div>");
        DataHtmlSB.Append(@"</div>");
        DataHtmlSB.Append(@"<div class=""li""></div>");

        //快速编写
        DataHtmlSB.Append(@"<div class=""li"">");
        DataHtmlSB.Append(this._GetInfoBox(@"快速编写"));
        DataHtmlSB.Append(@"</div>");

        // The quick-write header shows only in select-key mode. The table tree shows only in
        // select mode.
        DataHtmlSB.Append(@"<div class=""sqltitle" + (defaultOrderAryName[0].ToLower() == EnumSql.TypeSelectKey ? string.Empty : @" hide") + @""">");
        DataHtmlSB.Append(@"<span class=""sqlpartareadrop downclose"" js=""openSqlDisplay"">+</span><span class=""sqlpartareaname"">快速编写</span>");
        DataHtmlSB.Append(@"</div>");

        //表名
        DataHtmlSB.Append(@"<div class=""sqlworktarea" + (defaultOrderAryName[0].ToLower() == EnumSql.TypeSelect ? string.Empty : @" hide") + @""">");
        // The lowercased value is passed because the tree compares it against lowercased RIDs.
        DataHtmlSB.Append(LoadDefaultSql(defaultOrderAryName[1].ToLower()));
        DataHtmlSB.Append(@"</div>");

        //sql值
        DataHtmlSB.Append(@"<div class=""li"""
            + (defaultOrderAryName[0].ToLower() == EnumSql.TypeUpdate ? string.Empty : @" style=""display:none;""")
            + @"><div class=""b""><div class=""d""><div class=""l"">");
        // In update mode, one trailing EnumSqlCode.KeyEndExpress character is removed before the
        // text is shown. The empty check avoids a Substring on length 0.
        if (defaultOrderAryName[0].ToLower() == EnumSql.TypeUpdate && !this._Init._IsEmpty(defaultOrderAryName[1]))
            defaultOrderAryName[1] = defaultOrderAryName[1].Substring(defaultOrderAryName[1].Length - 1, 1) == EnumSqlCode.KeyEndExpress ? defaultOrderAryName[1].Substring(0, defaultOrderAryName[1].Length - 1) : defaultOrderAryName[1];
        // Only update mode fills the textarea. Every other type renders it empty, and the
        // surrounding div is hidden.
        DataHtmlSB.Append(@"<textarea type=""text"" class=""area"" name=""default_1"">" + HttpUtility.HtmlEncode(defaultOrderAryName[0].ToLower() == EnumSql.TypeUpdate ? defaultOrderAryName[1] : string.Empty) + @"</textarea>");
        DataHtmlSB.Append(@"</div>");
        DataHtmlSB.Append(@"</div>");
        DataHtmlSB.Append(@"</div>");

        // The page frame is chosen by the SqlEditorList menu path, and the assembled markup
        // becomes the page body.
        Response.Write(this._GetPageHtml(this._GetPageInit(EnumSubMenuPath.SqlEditorList), string.Empty, DataHtmlSB.ToString(), string.Empty, string.Empty, string.Empty, true));
    }

    /// <summary>
    /// Returns the AdminSql tree as table rows for the table picker, or a notice when the tree has
    /// no root. AllValue decides which radio starts checked.
    /// </summary>
    public string LoadDefaultSql(string AllValue)
    {
        StringBuilder typeNameSB = new StringBuilder();

        // The tree map and root list come from the AdminSql tree. Without a root, the output is a
        // "not set" notice in place of the tree.
        Hashtable nowData = Tree._GetTree(TreeType.AdminSql);
        ArrayList parentTypeItemParent = Tree._GetTreeRoot(TreeType.AdminSql);
        if (parentTypeItemParent == null)
        {
            typeNameSB.Append(@"<div class=""li padding"">");
            typeNameSB.Append(@"分类未设置");
            typeNameSB.Append(@"</div>");
        }
        else
        {
            // The counter starts at 0, so the first row is numbered 1. linePoint starts empty
            // because the roots sit at depth 0.
            int typeNumL = 0;
            ArrayList linePoint = new ArrayList();
            typeNameSB.Append(this.LoadDefaultSqlReItem(nowData, parentTypeItemParent, 0, ref typeNumL, linePoint, AllValue));
        }

        return typeNameSB.ToString();
    }

    /// <summary>
    /// 递归点
    /// </summary>
    private string LoadDefaultSqlReItem(Hashtable nowData, ArrayList parentTypeItem, int jbCount, ref int typeNumL, ArrayList linePoint, string AllValue)
    {
        // The 1-based position among the current siblings. It decides first, middle or last
        // connector icons.
        int createChildNum = 0;
        StringBuilder itemHtmlStr = new StringBuilder();
        StringBuilder childHtmlStr = new StringBuilder();
        InitCompany.CompanyStruct Company = InitCompany.Company;
        foreach (string itemValue in parentTypeItem)
        {
            typeNumL = typeNumL + 1;
            createChildNum++;
            Tree.TreeStruct nowItemInfo = (Tree.TreeStruct)nowData[itemValue];

            //名称
            string nowName = string.Empty;
            // The English name is used only when the company language order is EN. Every other
            // setting uses Name.
            if (Company.LanOrder == EnumCompanyMultiLanguage.EN)
                nowName = nowItemInfo.EName;
            else
                nowName = nowItemInfo.Name;

            itemHtmlStr.Append(@"<tr>");
            // typeNumL runs across all levels in depth-first order. Example: root A with children
            // B and C, then root D, numbers A=1, B=2, C=3, D=4.
            itemHtmlStr.Append(@"<td><span class=""num"">" + typeNumL + "</span></td>");

            // Writes one connector cell per ancestor level from linePoint. linePoint must hold at
            // least jbCount entries.
            for (int i = 0; i < jbCount; i++)
            {
                itemHtmlStr.Append(linePoint[i]);
            }
            // The first child under a parent gets the joined icon. A single child uses the end
            // icon.
            if (jbCount != 0 && createChildNum == 1)
            {
                itemHtmlStr.Append(@"<td>" + (parentTypeItem.Count == 1 ? (nowItemInfo.Child.Count == 0 ? _GetSkinUrl(@"dotlist.gif") : _GetSkinUrl(@"dotk.gif")) : (nowItemInfo.Child.Count == 0 ? _GetSkinUrl(@"dotlist2.gif") : _GetSkinUrl(@"dotl.gif"))) + @" " + @"</td>");
            }
            else
            {
                // This branch covers roots and later siblings. The first gets dotlist1 or
                // dotlistd, the last gets dotlist or dotk, and the middle ones get dotlist2 or
                // dotl. Each pair is split by leaf versus node with children.
                itemHtmlStr.Append(@"<td>" + (nowItemInfo.Child.Count == 0 ? (createChildNum == 1 ? _GetSkinUrl(@"dotlist1.gif") : createChildNum == parentTypeItem.Count ? _GetSkinUrl(@"dotlist.gif") : _GetSkinUrl(@"dotlist2.gif")) : (createChildNum == 1 ? _GetSkinUrl(@"dotlistd.gif") : createChildNum == parentTypeItem.Count ? _GetSkinUrl(@"dotk.gif") : _GetSkinUrl(@"dotl.gif"))) + @" " + @"</td>");
            }
            // The display name is appended without encoding.
            itemHtmlStr.Append(@"<td>" + nowName + @"</td>");
            // rdobox, rdo and the sqlcol row below all share typeNumL as their suffix. js1 repeats
            // that number, so the client handler can find the matching row.
            itemHtmlStr.Append(@"<td><div id=""rdobox" + typeNumL + @""">");
            // A radio is checked when its lowercased RID appears anywhere in the selected value,
            // so substring matches check it too.
            if (AllValue.IndexOf(nowItemInfo.RID.ToLower()) != -1)
                itemHtmlStr.Append(@"<input id=""rdo" + typeNumL + @""" name=""default_2"" checked=""checked"" value=""" + nowItemInfo.RID.ToLower() + @""" type=""radio"" js=""rdosel"" js1=""" + typeNumL.ToString() + @"""/>");
            else
                itemHtmlStr.Append(@"<input id=""rdo" + typeNumL + @""" name=""default_2"" value=""" + nowItemInfo.RID.ToLower() + @""" type=""radio"" js=""rdosel"" js1=""" + typeNumL.ToString() + @"""/>");
            itemHtmlStr.Append(@"<span class=""rdotip""></span>");
            itemHtmlStr.Append(@"</div>");
            // A hidden full-width row follows each item, keyed by sqlcol plus the same number, for
            // content filled in on the client.
            itemHtmlStr.Append(@"</td></tr><tr id=""sqlcol" + typeNumL + @""" class=""hide""><td colspan=""4""></td></tr>");

            if (nowItemInfo.Child.Count != 0)
            {
                // Pushes this level's connector before recursing and pops it afterwards. This
                // keeps linePoint's length equal to the depth. The last sibling gets the
                // closed-line icon.
                linePoint.Add(@"<td>" + (createChildNum != parentTypeItem.Count ? _GetSkinUrl(@"dotlist.gif") : _GetSkinUrl(@"dotlist1.gif")) + @"&#160;</td>");
                // typeNumL is passed by ref, so numbering continues through the children and
                // carries on with the next sibling after the call returns.
                itemHtmlStr.Append(this.LoadDefaultSqlReItem(nowData, nowItemInfo.Child, (jbCount + 1), ref typeNumL, linePoint, AllValue));
                linePoint.RemoveAt(linePoint.Count - 1);
            }
        }
        // Returns only the rows, without a table wrapper. LoadDefaultSql appends them as they are.
        return itemHtmlStr.ToString();
    }
}
