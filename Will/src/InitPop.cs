/*
 * Generates the HTML and start-up JavaScript for popup dialog windows, and returns both as a
 * two-element string array: markup first, script second. The one-argument _GetPop wraps
 * caller-supplied HTML under a title bar. The three-argument _GetPop builds a tabbed input form
 * from menu entries and field descriptions by delegating to the ten-argument _BuildPop. That
 * builder walks each menu entry and renders the fields whose channel matches it as table rows,
 * each with an editor-specific input and helper buttons. Along the way it collects jQuery
 * statements that load default values. The script wraps those statements in a function named after
 * the lower-cased popup ID, runs it, records which panel to open and calls _WinPopInitialize;
 * because it finds elements by id, the markup must already be in the page.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.Services;
using Will;
using static Will.User;
using System.Management;
using System.Net.NetworkInformation;
using static Will.Init;
using static Will.Con;
using static Will.Box;
using static Will.Info;

/// <summary>
/// Popup builder layered on InitBusiness. It declares no fields, so each call builds its output
/// only from its arguments and the settings it reads during that call.
/// </summary>
public class InitPop : InitBusiness
{
    public InitPop()
    {
    }

    /// <summary>
    /// 显示指定模式的POP窗体
    /// </summary>
    /// <param name="Pop">窗体结构</param>
    public string[] _GetPop(PopStruct Pop)
    {
        // Entry point for a popup whose body is ready-made HTML in Pop.Code. No fields are
        // generated, so the script slot of the result is empty.
        return _BuildPop(Pop);
    }

    /// <summary>
    /// 显示指定模式的POP窗体
    /// </summary>
    /// <param name="Pop">窗体结构</param>
    private string[] _BuildPop(PopStruct Pop)
    {
        Will.InitCompany.CompanyStruct cs = Will.InitCompany.Company;
        StringBuilder sbPop = new StringBuilder();

        //Input框架层设置
        sbPop.Append("<div id=divPopMore style=\"position:absolute; z-index:0; visibility:hidden; text-align:center;\">");
        // The cover iframe fills the container and sits one layer above Pop.ZIndex, below the
        // dialog frame at ZIndex + 2. For example, ZIndex 100 gives cover 101 and dialog frame
        // 102. Without IsCover, only the sized frame is written.
        if (Pop.IsCover)
        {
            sbPop.Append("<iframe id=\"" + Pop.ID + "\" width=\"100%\" height=\"100%\" scrolling=\"no\" frameborder=\"0\" allowtransparency=true style=\"position:absolute; z-index:" + (Pop.ZIndex + 1) + "; width:100%; height:100% \" unselectable=\"on\"></iframe>");
        }
        // The frame id is Pop.ID plus 'ChildPop'. Width and Height strings are written verbatim,
        // so any units such as px or % must already be part of them.
        sbPop.Append("<iframe id=\"" + Pop.ID + "ChildPop\" width=\"" + Pop.Width + "\" height=\"" + Pop.Height + "\" frameborder=\"0\" style=\"position:absolute; z-index:" + (Pop.ZIndex + 2) + "\"></iframe>");
        // Inner full-size wrapper holding the title bar and the caller's content; it is closed by
        // the first of the two closing tags at the end.
        sbPop.Append("<div style=\"width:100%; height:100%\">");

        //input输入框标题
        sbPop.Append("<div id=\"" + Pop.ID + "divPopTitle\" style=\"height:27px; font-weight:bold; text-align:left;\">");
        sbPop.Append("<span style=\"height:10px\"></span>");
        // The title bar background comes from _GetSkinUrl. Pop.Title is appended as given, so any
        // markup it contains is rendered.
        sbPop.Append("<div style=\"background:URL('" + _GetSkinUrl("PopTitleBg.png") + "') repeat-x; float:left; text-align:left; padding-left:10px; width:200px\">" + Pop.Title + "</div>");

        // An empty CloseJs falls back to the handler name _WinClose. The value goes straight into
        // onClick, so it must be valid script for that attribute.
        string closeJs = _Init._IsEmpty(Pop.CloseJs) ? "_WinClose" : Pop.CloseJs;
        sbPop.Append("<div onClick=\"" + closeJs + "\" style=\"float:right; cursor:pointer; width:30\"><img src=\"App_Themes/Images/PopTitleCloseBg.png\"></div>");
        sbPop.Append("</div>");

        //input表格外框
        sbPop.Append(Pop.Code);
        // Closes the inner wrapper, then the outer divPopMore container, matching the two opening
        // tags above.
        sbPop.Append("</div>");
        sbPop.Append("</div>");

        // The second slot is empty because this form has no default-value script, so callers can
        // handle both overloads' results the same way.
        return new string[2] { sbPop.ToString(), string.Empty };
    }


    /// <summary>
    /// 显示指定模式的POP窗体
    /// </summary>
    /// <param name="Pop">窗体结构</param>
    /// <param name="PopParas">输入框参数</param>
    /// <param name="PopMenu">菜单字典</param>
    public string[] _GetPop(PopStruct Pop, ArrayList PopParas, ArrayList PopMenu)
    {
        // Entry point for a tabbed input dialog. PopMenu must hold PopMenuStruct items and
        // PopParas must hold PopParaStruct items; any other type fails the typed foreach casts in
        // the builder.
        return _BuildPop(Pop, PopParas, PopMenu);
    }

    /// <summary>
    /// 显示指定模式的POP窗体
    /// </summary>
    /// <param name="Pop">窗体结构</param>
    /// <param name="PopParas">输入框参数</param>
    /// <param name="PopMenu">菜单字典</param>
    private string[] _BuildPop(PopStruct Pop, ArrayList PopParas, ArrayList PopMenu)
    {
        StringBuilder sbPop = new StringBuilder();

        //Input框架层设置
        sbPop.Append("<div id=divPopMore style=\"position:absolute; z-index:0; visibility:hidden; text-align:center;\">");
        // Unlike the one-argument builder, the cover iframe here uses Pop.ZIndex itself and the
        // dialog frame uses ZIndex + 1. For example, ZIndex 100 gives 100 and 101.
        if (Pop.IsCover)
        {
            sbPop.Append("<iframe id=\"" + Pop.ID + "\" width=\"100%\" height=\"100%\" scrolling=\"no\" frameborder=\"0\" allowtransparency=true style=\"position:absolute; z-index:" + Pop.ZIndex + "; width:100%; height:100% \" unselectable=\"on\"></iframe>");
        }
        // Same 'ChildPop' frame id naming as the other builder; the Width and Height strings are
        // again written verbatim.
        sbPop.Append("<iframe id=\"" + Pop.ID + "ChildPop\"  width=\"" + Pop.Width + "\" height=\"" + Pop.Height + "\" frameborder=\"0\" style=\"position:absolute; z-index:" + (Pop.ZIndex + 1) + "\"></iframe>");
        sbPop.Append("<div style=\"width:100%; height:100%\">");

        //input表格外框
        Pop.MValue = Pop.MValue == null ? string.Empty : Pop.MValue;
        // The line above turns a null MValue into an empty string, so Replace cannot throw. Every
        // '<Will:Will>' token becomes '<Will:Input>' before the value reaches the 下列 and 文件
        // branches, which share this one MValue.
        Pop.MValue = Pop.MValue.Replace("<Will:Will>","<Will:Input>");
        // Pop.Title and Pop.Code are not passed on; in this form the title bar is made of the menu
        // tabs.
        string[] sbInput = _BuildPop(Pop.ID, Pop.Height, Pop.Help, PopParas, PopMenu, Pop.CloseJs, Pop.MValue, Pop.IsNoSubmit, Pop.Lan, Pop.PanelOnID);
        // Only the markup goes inside the containers. The builder's script in sbInput[1] is passed
        // through unchanged as the second result.
        sbPop.Append(sbInput[0]);
        sbPop.Append("</div>");
        sbPop.Append("</div>");
        return new string[2] { sbPop.ToString(), sbInput[1] };
    }

    /// <summary>
    /// 显示指定模式的POP窗体
    /// </summary>
    /// <param name="ID">弹出窗体的名称</param>
    /// <param name="Height">面板的高度</param>
    /// <param name="Help">自定义面板的内容</param>
    /// <param name="PopParas">输入框参数</param>
    /// <param name="PopMenu">菜单字典</param>
    /// <param name="CloseJs">关闭时要执行的JS代码</param>
    /// <param name="MValue">下列与文件输入的值域</param>
    /// <param name="IsNoSubmit">是否不显示提交按钮</param>
    /// <param name="Lan">语言</param>
    /// <param name="PanelOnID">默认指向的面板</param>
    private string[] _BuildPop(string ID, string Height, string Help, ArrayList PopParas, ArrayList PopMenu, string CloseJs, string MValue, bool IsNoSubmit, string Lan, int PanelOnID)
    {
        // Three buffers are filled in parallel: sbPopMenu collects the tab strip, sbPopTable
        // collects one panel per tab, and sbPopForm collects the jQuery default-value statements
        // for the returned script.
        StringBuilder sbPopMenu = new StringBuilder();
        StringBuilder sbPopTable = new StringBuilder();
        StringBuilder sbPopForm = new StringBuilder();

        // cs.Language drives several layout choices below, such as label cell style, wrapping and
        // Info column width. It is compared with the exact lowercase string 'zh-cn' using ordinal
        // string equality.
        Will.InitCompany.CompanyStruct cs = Will.InitCompany.Company;
        // Lan only feeds the settings buttons of the 下列 and 滑块 editors, where it is appended to a
        // query string. An empty value falls back to 'Zh-cn'.
        Lan = _Init._IsEmpty(Lan) ? "Zh-cn" : Lan;

        //输入框表格头部内容
        int N = 1;
        // IsZh and IsEn record whether any field belongs to PopChannel.内部 or PopChannel.外部. Only
        // the final default-panel choice uses them.
        bool IsZh = false;
        bool IsEn = false;
        // MaxMenuPanelOnID is the 1-based number shared by a tab and its panel. N stays 1 while
        // building, so only the first tab is bold and gets the highlight span.
        int MaxMenuPanelOnID = 1;
        // Each menu entry becomes one tab and one panel. With an empty PopMenu, no tabs or panels
        // are written, but the close icon and the buttons still are.
        foreach (PopMenuStruct PR in PopMenu)
        {
            // The panel attribute links this tab to the div whose id is ID + 'divPopTable' + the
            // same number. For example, ID 'Edit' and number 2 give tab EditdivPopTitle2 and panel
            // EditdivPopTable2.
            sbPopMenu.Append("<div id=\"" + ID + "divPopTitle" + MaxMenuPanelOnID + "\" panel=\"" + MaxMenuPanelOnID + "\" style=\"float:left; width:80px; cursor:pointer;text-align:left; padding-left:20px; height:27px; " + (MaxMenuPanelOnID == N ? "font-weight:bold" : "font-weight:normal") + "\">");
            sbPopMenu.Append("<div id=\"" + ID + "divPopTitle" + MaxMenuPanelOnID + "Title\" style=\"background:URL('" + _GetSkinUrl("PopTableHeadBg.png") + "') repeat-x; vertical-align:middle; height:27px;\">");
            // The icon depends on the tab's channel. PopChannel.游客 and PopChannel.自定义 share one
            // image, and any other channel gets no icon.
            if (PR.Chanel == PopChannel.内部)
            {
                sbPopMenu.Append("<img src='App_Themes/Images/PopTitleUser.png'/>");
            }
            else if (PR.Chanel == PopChannel.外部)
            {
                sbPopMenu.Append("<img src='App_Themes/Images/PopTitlePotential.png'/>");
            }
            else if (PR.Chanel == PopChannel.游客)
            {
                sbPopMenu.Append("<img src='App_Themes/Images/PopTitleGuest.png'/>");
            }
            else if (PR.Chanel == PopChannel.自定义)
            {
                sbPopMenu.Append("<img src='App_Themes/Images/PopTitleGuest.png'/>");
            }
            // The highlighted tab gets an empty coloured span ahead of its title. PR.Title is
            // appended as given.
            sbPopMenu.Append((MaxMenuPanelOnID == N ? "<span style='color:#FFB724'></span>" : string.Empty) + "&nbsp;" + PR.Title + "</div>");
            sbPopMenu.Append("</div>");

            // Panel height comes from the caller's Height string. Every panel except number 1
            // starts with display:none.
            sbPopTable.Append("<div id=\"" + ID + "divPopTable" + MaxMenuPanelOnID + "\" style=\"height:" + Height + "; overflow:auto;" + (MaxMenuPanelOnID == 1 ? string.Empty : " display:none;") + "\">");

            //显示输入框
            if (PR.Chanel == PopChannel.自定义)
            {
                sbPopTable.Append("<div style='padding:10px'>");
                sbPopTable.Append(Help);
                sbPopTable.Append("</div>");
            }
            else
            {
                //循环显示input
                foreach (PopParaStruct PPS in PopParas)
                {
                    //判断入口
                    if (PPS.Channel == PopChannel.内部)
                    {
                        // The flags are set before the channel filter below. As a result, every
                        // field counts on every non-自定义 tab, not only the fields shown on the
                        // current tab.
                        IsZh = true;
                    }
                    if (PPS.Channel == PopChannel.外部)
                    {
                        IsEn = true;
                    }
                    // Fields whose channel differs from the tab's are skipped. A field therefore
                    // appears on each tab whose channel matches it; two tabs with the same channel
                    // both render its fields.
                    if (PPS.Channel != PR.Chanel)
                    {
                        continue;
                    }

                    //标题部分
                    sbPopTable.Append("<table width='100%' cellpadding=0 cellspacing=0 border=0><tr>");

                    //多语言支持
                    sbPopTable.Append("<td width='80' class='ic' " + (cs.Language == "zh-cn" ? "" : "style='padding-top:5px; vertical-align:top'") + ">" + (_Init._IsEmpty(Server.HtmlEncode(PPS.DefaultValue)) ? string.Empty : "<span class='poplabel' style='display:none'>" + Server.HtmlEncode(PPS.DefaultValue) + "</span>") + "<span id=\"" + PPS.Id + "Label\">");

                    //input标题
                    sbPopTable.Append(PPS.IsMust ? "<span style='color:red'>*&nbsp;</span>" : "&nbsp;&nbsp;");
                    // The label cell opened above holds a hidden poplabel span with the encoded
                    // DefaultValue when one exists, then an asterisk for required fields, then the
                    // name. A non-empty HelpLink makes the name a clickable span that calls
                    // _WinHelp with that link.
                    sbPopTable.Append(!_Init._IsEmpty(PPS.HelpLink) ? "<span style=\"cursor:pointer\" onClick=\"_WinHelp('" + PPS.HelpLink + "')\">" + PPS.Name + "</span>" : PPS.Name);
                    sbPopTable.Append("</span></td>");

                    //支持Editor
                    if (!_Init._IsEmpty(PPS.Code))
                    {
                        // When PPS.Code is set, the editor switch is bypassed: the raw Code
                        // becomes the input cell, no Info column is written, and only a .val()
                        // default is scripted. For that statement to find anything, Code must
                        // create an element whose id is PPS.Id.
                        sbPopTable.Append("<td class='it' " + (cs.Language == "zh-cn" ? "" : "nowrap='Nowrap'") +" >");
                        sbPopTable.Append(PPS.Code);
                        sbPopTable.Append("</td>");

                        // IsNotDefaultValue suppresses the default-value script for the field. The
                        // same check guards every editor branch below.
                        if (!PPS.IsNotDefaultValue)
                        {
                            // Defaults pass through JavaScriptStringEncode because they sit inside
                            // single-quoted strings in the returned script.
                            sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                        }
                    }
                    else
                    {
                        // Must becomes the field's must attribute: ',!null' when required, ',null'
                        // otherwise.
                        string Must = PPS.IsMust ? ",!null" : ",null";
                        // Visible is not a CSS declaration. It is written into the style attribute
                        // of helper buttons and, for the currency editors, as the text of a hidden
                        // div.
                        string Visible = PPS.IsVisible ? "isvisible,0" : string.Empty;

                        //选择功能
                        string Ru = string.Empty;
                        // Ru becomes the check attribute. A disabled field starts with
                        // '!enable,0,'; visibility then adds 'visible,0' or 'visible,1' and a
                        // closing ';'. For example, disabled and visible gives
                        // '!enable,0,visible,0;', while enabled and hidden gives 'visible,1;'.
                        if (!PPS.IsEnable)
                        {
                            Ru += "!enable,0,";
                        }
                        Ru += PPS.IsVisible ? "visible,0" : "visible,1";
                        Ru += ";";

                        //输入框数值框
                        if (PPS.Editor == ValueEditor.货币智控 || PPS.Editor == ValueEditor.货币手控)
                        {
                            // Currency editors keep their input, pickers and selects on one line
                            // using white-space:nowrap. A company language other than 'zh-cn' also
                            // adds right padding.
                            sbPopTable.Append("<td class='it' " + (cs.Language == "zh-cn" ? "style='white-space:nowrap'" : "style='white-space:nowrap;padding-right:10px'") + ">");
                        }
                        else
                        {
                            sbPopTable.Append("<td class='it' style='padding-right:10px'>");
                        }

                        // At most one branch runs for each Editor value. An Editor not listed here
                        // leaves the cell empty apart from the closing tags.
                        if (PPS.Editor == ValueEditor.只读)
                        {
                            // Read-only fields still post their value. The script writes the
                            // default into the value attribute with attr rather than val.
                            sbPopTable.Append("<input check=\"" + Ru + "\" placeholder=\"" + Will.InitLanguage._GetLan("PopInput") + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" readonly type=\"text\" class=\"popinput\">");
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').attr('value','" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.多行)
                        {
                            // The textarea shows the encoded default as its content. The extra
                            // button opens InputBind.aspx through _WinPop with the URL-encoded id
                            // and name.
                            sbPopTable.Append("<textarea check=\"" + Ru + "\" placeholder=\"" + Will.InitLanguage._GetLan("PopInput") + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" class=\"popinput\">" + Server.HtmlEncode(PPS.DefaultValue) + "</textarea>");
                            sbPopTable.Append("<div class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputBind.aspx','" + Server.UrlEncode(PPS.Id.ToString()) + "','" + Server.UrlEncode(PPS.Name) + "','" + PPS.Id + "','','','','" + Will.InitLanguage._GetLan("BindInfo") + "')\">参数绑定窗</div>");
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').attr('value','" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.文本)
                        {
                            // A plain text box limited by MaxLength and sized by Size. Both
                            // integers are written as they stand, and the editors below that use
                            // an input tag follow the same pattern.
                            sbPopTable.Append("<input check=\"" + Ru + "\" placeholder=\"" + Will.InitLanguage._GetLan("PopInput") + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\">");
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.密码)
                        {
                            // For passwords, the script empties the field rather than writing
                            // DefaultValue into it.
                            sbPopTable.Append("<input check=\"" + Ru + "\" placeholder=\"" + Will.InitLanguage._GetLan("PopInput") + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"password\" class=\"popinput\">");
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').val('');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.SQL)
                        {
                            // IsCallDefault adds the bare attribute text isdefault,0 to the tag.
                            // The SQL inputter button receives the field id, the popup ID, and the
                            // URL-encoded id, name and default.
                            string CallValue = PPS.IsCallDefault ? "isdefault,0" : string.Empty;
                            sbPopTable.Append("<input check=\"" + Ru + "\" placeholder=\"" + Will.InitLanguage._GetLan("PopInput") + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" " + CallValue + " maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\">");
                            sbPopTable.Append("<div style='" + Visible + "' class=\"helpform\" onclick=\"_WinPop('Plat/InputSQL.aspx','" + PPS.Id + "','" + ID + "','" + Server.UrlEncode(PPS.Id) + "','" + Server.UrlEncode(PPS.Name) + "','" + Server.UrlEncode(PPS.DefaultValue) + "','','" + Will.InitLanguage._GetLan("WinSQLInputer") + "')\">SQL输入器</div>");
                            sbPopTable.Append("<div class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "/Plat/InputBind.aspx','" + Server.UrlEncode(PPS.Id.ToString()) + "','" + Server.UrlEncode(PPS.Name) + "','" + PPS.Id + "','','','','" + Will.InitLanguage._GetLan("BindInfo") + "')\">参数绑定窗</div>");
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.链接)
                        {
                            // Same as the SQL editor, plus a third button that opens
                            // InputLink.aspx.
                            string CallValue = PPS.IsCallDefault ? "isdefault,0" : string.Empty;
                            sbPopTable.Append("<input check=\"" + Ru + "\" placeholder=\"" + Will.InitLanguage._GetLan("PopInput") + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" " + CallValue + " maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\">");
                            sbPopTable.Append("<div style='" + Visible + "' class=\"helpform\" onclick=\"_WinPop('Plat/InputSQL.aspx','" + PPS.Id + "','" + ID + "','" + Server.UrlEncode(PPS.Id) + "','" + Server.UrlEncode(PPS.Name) + "','" + Server.UrlEncode(PPS.DefaultValue) + "','','" + Will.InitLanguage._GetLan("WinSQLInputer") + "')\">SQL输入器</div>");
                            sbPopTable.Append("<div class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputLink.aspx','" + Server.UrlEncode(PPS.Id.ToString()) + "','" + Server.UrlEncode(PPS.Name) + "','" + PPS.Id + "','','','','" + Will.InitLanguage._GetLan("BindInfo") + "')\">灵活选择器</div>");
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.SelfForm)
                        {
                            // SelfForm has no placeholder. Its SQL inputter button passes the
                            // popup ID twice plus a default that is JS-encoded and then
                            // HTML-encoded; the form designer gets the field id in its query
                            // string.
                            sbPopTable.Append("<input check=\"" + Ru + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\">");
                            sbPopTable.Append("<div style='" + Visible + "' class=\"helpform\" onclick=\"_WinPop('Plat/InputSQL.aspx','" + PPS.Id + "','" + ID + "','" + ID + "','" + Server.HtmlEncode(HttpUtility.JavaScriptStringEncode(PPS.DefaultValue)) + "','','" + Will.InitLanguage._GetLan("WinSQLInputer") + "')\">SQL输入器</div>");
                            sbPopTable.Append("<div class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputForm.aspx?InputID=" + Server.UrlEncode(PPS.Id.ToString()) + "')\">表单设计器</div>");
                            // The length tested is that of HelpLink, as measured by
                            // _GetStringLength. Above 380, the encoded default is stored in
                            // Session under LoadDefaultValue and _WinTemp gets three arguments;
                            // otherwise the field id is passed as a fourth.
                            if (_Init._GetStringLength(PPS.HelpLink) > 380)
                            {
                                Session["LoadDefaultValue"] = Server.HtmlEncode(PPS.DefaultValue);
                                sbPopTable.Append("<span><button style=\"width:100%\" class='helpform' type='button' onClick=\"_WinTemp('" + _Init.SysRelativePath + "','" + Server.UrlEncode(PPS.Id.ToString()) + "','" + Server.UrlEncode(PPS.Name) + "')\">点击编辑大文版</button></span>");
                            }
                            else
                            {
                                sbPopTable.Append("<span><button  style=\"width:100%\" class='helpform' type='button' onClick=\"_WinTemp('" + _Init.SysRelativePath + "','" + Server.UrlEncode(PPS.Id.ToString()) + "','" + Server.UrlEncode(PPS.Name) + "','" + PPS.Id + "')\">点击编辑大文版</button></span>");
                            }

                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.下列)
                        {
                            sbPopTable.Append("<input check=\"" + Ru + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\">");
                            // MValue is HTML-decoded, then URL-decoded, then split on commas.
                            // Split always yields at least one piece, so a value with no comma
                            // gives one item button plus a settings button. For example, 'a,b,c'
                            // instead yields three numbered buttons passing Id_1 to Id_3 with the
                            // count 3, and no settings button.
                            string Keys = Server.UrlDecode(Server.HtmlDecode(MValue));
                            string[] SplitStr = Keys.Split(',');
                            if (SplitStr.Length <= 1)
                            {
                                sbPopTable.Append("<div style='" + Visible + "' class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputList.aspx','" + PPS.Id + "','','','','','','" + Will.InitLanguage._GetLan("WinLoad") + "')\">下列项</div>");
                                sbPopTable.Append("<div class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputList.aspx?Lan=" + Lan + "','" + PPS.Id + "','','','','','','" + Will.InitLanguage._GetLan("WinLoadFail") + "')\">下列设置</div>");
                            }
                            else
                            {
                                // j runs from 1 to the piece count inclusive, so numbering is
                                // 1-based and matches the count passed alongside it.
                                for (int j = 1; j <= SplitStr.Length; j++)
                                {
                                    sbPopTable.Append("<div style='" + Visible + "' class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputList.aspx','" + PPS.Id + "','" + PPS.Id + "_" + j + "','" + SplitStr.Length + "','','','','" + Will.InitLanguage._GetLan("WinLoad") + "')\">下列项" + j + "</div>");
                                }
                            }
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.滑块)
                        {
                            // The first button hosts an empty div whose id is Id + 'Slider'. The
                            // second opens slider settings with Lan in the query string.
                            sbPopTable.Append("<input check=\"" + Ru + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\">");
                            sbPopTable.Append("<div style='" + Visible + "' class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputSlider.aspx','" + PPS.Id + "','','','','','','')\"><div id=\"" + PPS.Id + "Slider\"></div></div>");
                            sbPopTable.Append("<div class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputSlider.aspx?Lan=" + Lan + "','" + PPS.Id + "','','','','','','" + Will.InitLanguage._GetLan("WinLoadFail") + "')\">滑块设置</div>");
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.日期)
                        {
                            // The date picker receives the field id through the InputID query
                            // parameter, not through _WinPop's second argument.
                            sbPopTable.Append("<input check=\"" + Ru + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\">");
                            sbPopTable.Append("<div style='" + Visible + "' class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputDate.aspx?InputID=" + Server.UrlEncode(PPS.Id.ToString()) + "','','','','','','','" + Will.InitLanguage._GetLan("WinSQLInputer") + "')\">选择</div>");
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.货币智控)
                        {
                            // The Id + 'Currency' span shows the Id + 'Menu' element on hover
                            // through _WinPopRTop and clears the Id + 'ext' timer. Its hidden Type
                            // and Rate inputs carry the chosen currency and rate period when the
                            // form is posted.
                            sbPopTable.Append("<input check=\"" + Ru + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\"><div style='display:none'>" + Visible + "</div>");
                            sbPopTable.Append("<span id=\"" + PPS.Id + "Currency\" onmouseover=\"clearTimeout(" + PPS.Id + "ext);_WinPopRTop(this.offsetLeft,this.offsetTop,'" + PPS.Id + "Menu');$('#" + PPS.Id + "Menu').css('visibility','visible')\"><input type=\"hidden\" id=\"" + PPS.Id + "Type\" name=\"" + PPS.Id + "Type\"><input type=\"hidden\" id=\"" + PPS.Id + "Rate\" name=\"" + PPS.Id + "Rate\"></span>");
                            sbPopTable.Append("<div class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/Input.aspx?InputID=" + Server.UrlEncode(PPS.Id.ToString()) + "','','','','','','','" + Will.InitLanguage._GetLan("WinSQLInputer") + "')\">货币</div>");
                            // Only this editor offers the 'auto' currency option. The rate select
                            // posts 1, 2 or 3 for the day, month and year labels, and each select
                            // copies its choice into the matching hidden input.
                            sbPopTable.Append("<span class='helpform'>" + Will.InitLanguage._GetLan("Currency") + "</span><select id=\"" + PPS.Id + "TypeSelect\" onchange=\"$('#" + PPS.Id + "Type').val(this.value)\"><option value=''>" + Will.InitLanguage._GetLan("PleaseSelect") + "</option><option value='auto'>" + Will.InitLanguage._GetLan("CurrencyAuto") + "</option></select>");
                            sbPopTable.Append(Will.InitLanguage._GetLan("CurrencyRate") + "<select id=\"" + PPS.Id + "RateSelect\" onchange=\"$('#" + PPS.Id + "Rate').val(this.value)\"><option value=''>" + Will.InitLanguage._GetLan("PleaseSelect") + "</option><option value='1'>" + Will.InitLanguage._GetLan("CurrencyDay") + "</option><option value='2'>" + Will.InitLanguage._GetLan("CurrencyMonth") + "</option><option value='3'>" + Will.InitLanguage._GetLan("CurrencyYear") + "</option></select>");
                            // DefaultSelect holds 'type,rate'. For example, 'auto,2' presets Type
                            // to auto and Rate to 2, and a missing part becomes an empty string.
                            string[] SplitStr = PPS.DefaultSelect.Split(',');
                            if (!PPS.IsNotDefaultValue)
                            {
                                // The script declares the Id + 'ext' timer variable, then wires
                                // the span so the menu hides 500 ms after the pointer leaves it,
                                // cancelled if the pointer enters the menu. It hides the menu at
                                // start, then loads the value, Type and Rate.
                                sbPopForm.Append("var " + PPS.Id + "ext=0;$('#" + PPS.Id + "Currency').mouseout(function(){" + PPS.Id + "ext=setTimeout(function(){$('#" + PPS.Id + "Menu').css('visibility','hidden');},500);});$('#" + PPS.Id + "Menu').mouseover(function(){clearTimeout(" + PPS.Id + "ext);});$('#" + PPS.Id + "Menu').css('visibility','hidden');$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');$('#" + PPS.Id + "Type').val('" + (SplitStr.Length >= 1 ? SplitStr[0] : string.Empty) + "');$('#" + PPS.Id + "Rate').val('" + (SplitStr.Length >= 2 ? SplitStr[1] : string.Empty) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.货币手控)
                        {
                            // Same layout and script as 货币智控, except the currency select has no
                            // 'auto' option.
                            sbPopTable.Append("<input check=\"" + Ru + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\"><div style='display:none'>" + Visible + "</div>");
                            sbPopTable.Append("<span id=\"" + PPS.Id + "Currency\" onmouseover=\"clearTimeout(" + PPS.Id + "ext);_WinPopRTop(this.offsetLeft,this.offsetTop,'" + PPS.Id + "Menu');$('#" + PPS.Id + "Menu').css('visibility','visible')\"><input type=\"hidden\" id=\"" + PPS.Id + "Type\" name=\"" + PPS.Id + "Type\"><input type=\"hidden\" id=\"" + PPS.Id + "Rate\" name=\"" + PPS.Id + "Rate\"></span>");
                            sbPopTable.Append("<div class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/Input.aspx?InputID=" + Server.UrlEncode(PPS.Id.ToString()) + "','','','','','','','" + Will.InitLanguage._GetLan("WinSQLInputer") + "')\">货币</div>");
                            sbPopTable.Append("<span class='helpform'>" + Will.InitLanguage._GetLan("Currency") + "</span><select id=\"" + PPS.Id + "TypeSelect\" onchange=\"$('#" + PPS.Id + "Type').val(this.value)\"><option value=''>" + Will.InitLanguage._GetLan("PleaseSelect") + "</option></select>");
                            sbPopTable.Append(Will.InitLanguage._GetLan("CurrencyRate") + "<select id=\"" + PPS.Id + "RateSelect\" onchange=\"$('#" + PPS.Id + "Rate').val(this.value)\"><option value=''>" + Will.InitLanguage._GetLan("PleaseSelect") + "</option><option value='1'>" + Will.InitLanguage._GetLan("CurrencyDay") + "</option><option value='2'>" + Will.InitLanguage._GetLan("CurrencyMonth") + "</option><option value='3'>" + Will.InitLanguage._GetLan("CurrencyYear") + "</option></select>");
                            string[] SplitStr = PPS.DefaultSelect.Split(',');
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("var " + PPS.Id + "ext=0;$('#" + PPS.Id + "Currency').mouseout(function(){" + PPS.Id + "ext=setTimeout(function(){$('#" + PPS.Id + "Menu').css('visibility','hidden');},500);});$('#" + PPS.Id + "Menu').mouseover(function(){clearTimeout(" + PPS.Id + "ext);});$('#" + PPS.Id + "Menu').css('visibility','hidden');$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');$('#" + PPS.Id + "Type').val('" + (SplitStr.Length >= 1 ? SplitStr[0] : string.Empty) + "');$('#" + PPS.Id + "Rate').val('" + (SplitStr.Length >= 2 ? SplitStr[1] : string.Empty) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.颜色)
                        {
                            // Colour counterpart of the date editor: it opens InputColor.aspx with
                            // the field id in the query string.
                            sbPopTable.Append("<input check=\"" + Ru + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\">");
                            sbPopTable.Append("<div style='" + Visible + "' class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputColor.aspx?InputID=" + Server.UrlEncode(PPS.Id.ToString()) + "','','','','','','','" + Will.InitLanguage._GetLan("WinSQLInputer") + "')\">选择</div>");
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.系统变量)
                        {
                            // Opens InputSystem.aspx with the field id and popup ID; here _WinPop
                            // gets five arguments instead of the usual eight.
                            sbPopTable.Append("<input check=\"" + Ru + "\" placeholder=\"" + Will.InitLanguage._GetLan("PopInput") + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\">");
                            sbPopTable.Append("<div style='" + Visible + "' class=\"helpform\" onclick=\"_WinPop('Plat/InputSystem.aspx','" + PPS.Id + "','" + ID + "','','" + Will.InitLanguage._GetLan("WinSQLInputer") + "')\">系统变量</div>");
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.自助变量)
                        {
                            sbPopTable.Append("<input check=\"" + Ru + "\" placeholder=\"" + Will.InitLanguage._GetLan("PopInput") + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\">");
                            sbPopTable.Append("<div style='" + Visible + "' class=\"helpform\" onclick=\"_WinPop('Plat/InputSelf.aspx','" + PPS.Id + "','" + ID + "','','" + Will.InitLanguage._GetLan("WinSQLInputer") + "')\">自助变量</div>");
                            // Beside the picker button, a non-empty default is also shown as
                            // encoded text.
                            if (!_Init._IsEmpty(PPS.DefaultValue))
                            {
                                sbPopTable.Append("<span class='helpform'>" + Server.HtmlEncode(PPS.DefaultValue) + "</span>");
                            }
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.文件)
                        {
                            sbPopTable.Append("<input check=\"" + Ru + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"text\" class=\"popinput\">");
                            // Mirrors the 下列 branch: the same decoded MValue decides between one
                            // upload button and several numbered ones, each carrying the
                            // URL-encoded id and name in its query string. A file manager button
                            // always follows.
                            string Keys = Server.UrlDecode(Server.HtmlDecode(MValue));
                            string[] SplitStr = Keys.Split(',');
                            if (SplitStr.Length <= 1)
                            {
                                sbPopTable.Append("<div style='" + Visible + "' class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputUpload.aspx?InputID=" + Server.UrlEncode(PPS.Id.ToString()) + "&InputName=" + Server.UrlEncode(PPS.Name.ToString()) + "','" + PPS.Id + "','','','','','','" + Will.InitLanguage._GetLan("WinSQLInputer") + "')\">上传</div>");
                            }
                            else
                            {
                                for (int j = 1; j <= SplitStr.Length; j++)
                                {
                                    sbPopTable.Append("<div style='" + Visible + "' class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputUpload.aspx?InputID=" + Server.UrlEncode(PPS.Id.ToString()) + "&InputName=" + Server.UrlEncode(PPS.Name.ToString()) + "','" + PPS.Id + "','" + PPS.Id + "_" + j + "','" + SplitStr.Length + "','','','','')\">上传" + j + "</div>");
                                }
                            }
                            sbPopTable.Append("<div class=\"helpform\" onclick=\"_WinPop('" + _Init.SysRelativePath + "Plat/InputFile.aspx','','','','','','','" + Will.InitLanguage._GetLan("WinLoad") + "')\">文件管理</div>");
                            if (!PPS.IsNotDefaultValue)
                            {
                                sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }
                        else if (PPS.Editor == ValueEditor.单选)
                        {
                            // The posted value lives in this hidden input. The visible select,
                            // whose id is Id + 'Self', copies its choice into it on change.
                            sbPopTable.Append("<input check=\"" + Ru + "\" id=\"" + PPS.Id + "\" name=\"" + PPS.Id + "\" must=\"" + Must + "\" maxlength=\"" + PPS.MaxLength + "\" size=\"" + PPS.Size + "\" value=\"" + Server.HtmlEncode(PPS.DefaultValue) + "\" type=\"hidden\" />");
                            string[] SplitStr = PPS.DefaultSelect.Split(',');
                            sbPopTable.Append("<div style='" + Visible + "'><select id=\"" + PPS.Id + "Self\" onchange=\"$('#" + PPS.Id + "').val(this.value)\">");
                            sbPopTable.Append("<option value=''>" + Will.InitLanguage._GetLan("PleaseSelect") + "</option>");
                            int i = 0;
                            foreach (string Temp in SplitStr)
                            {
                                string SelfValue = string.Empty;
                                // The tokens '*', '#', '+' and '++' get fixed display labels; any
                                // other token is shown as itself.
                                switch (Temp)
                                {
                                    case "*": SelfValue = "全选"; break;
                                    case "#": SelfValue = "所有"; break;
                                    case "+": SelfValue = "当前"; break;
                                    case "++": SelfValue = "隔级"; break;
                                    default: SelfValue = Temp; break;
                                }
                                // When DefaultSelectValue is set, option values come from it by
                                // position i while labels still come from DefaultSelect, so it
                                // needs at least as many entries. For example, '*,A' with values
                                // '0,1' and DefaultValue '1' gives options 0 and 1, with the
                                // second selected.
                                if (!_Init._IsEmpty(PPS.DefaultSelectValue))
                                {
                                    string[] DefaultSelectValue = PPS.DefaultSelectValue.Split(',');
                                    sbPopTable.Append("<option value='" + Server.HtmlEncode(DefaultSelectValue[i]) + "' " + (DefaultSelectValue[i] == PPS.DefaultValue ? "selected" : string.Empty) + ">" + Server.HtmlEncode(SelfValue) + "</option>");
                                }
                                else
                                {
                                    sbPopTable.Append("<option value='" + Server.HtmlEncode(Temp) + "' " + (Temp == PPS.DefaultValue ? "selected" : string.Empty) + ">" + Server.HtmlEncode(SelfValue) + "</option>");
                                }
                                i++;
                            }
                            sbPopTable.Append("</select></div>");
                            if (!PPS.IsNotDefaultValue)
                            {
                                // The script sets both the hidden input and the select, so the
                                // shown choice and the posted value start out equal.
                                sbPopForm.Append("$('#" + PPS.Id + "').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');$('#" + PPS.Id + "Self').val('" + HttpUtility.JavaScriptStringEncode(PPS.DefaultValue) + "');");
                            }
                        }

                        //结尾部分
                        sbPopTable.Append("</td>");

                        //input说明
                        if (PPS.Editor == ValueEditor.货币智控 || PPS.Editor == ValueEditor.货币手控)
                        {
                            // Currency editors use a fixed 200px Info column. Others use 300px
                            // when the company language is 'zh-cn' and 400px otherwise. PPS.Info
                            // is appended as given.
                            sbPopTable.Append("<td class='it' style='width:200px'><div class='helpform'>" + PPS.Info + "</div></td>");
                        }
                        else
                        {
                            sbPopTable.Append("<td class='it' " + (cs.Language == "zh-cn" ? "style='width:300px'" : "style='width:400px'") + "><div class='helpform'>" + PPS.Info + "</div></td>");
                        }
                    }
                    // Each field is its own single-row table, so only the fixed 80px label width
                    // aligns the rows.
                    sbPopTable.Append("</tr></table>");
                }
                // The panel number advances only here, inside the non-自定义 path. A 自定义 tab
                // therefore leaves it unchanged, and the tab after it reuses the same number.
                MaxMenuPanelOnID++;
            }
            sbPopTable.Append("</div>");
        }

        // One close handler serves both the close icon at the end of the tab strip and the close
        // button below.
        string cls = _Init._IsEmpty(CloseJs) ? "_WinClose" : CloseJs;
        sbPopMenu.Append("<div onClick=\"" + cls + "\" style=\"float:right; cursor:pointer; width:30\"><img src=\"App_Themes/Images/PopTitleCloseBg.png\"></div>");

        StringBuilder sb = new StringBuilder();
        // Final layout: a title div whose id is ID + 'divPopTitle', wrapping all tabs, then every
        // panel, then the button area.
        sb.Append("<div id=\"" + ID + "divPopTitle\"  style=\"vertical-align:middle; height:27px\">" + sbPopMenu.ToString() + "</div>" + sbPopTable.ToString());
        // The button area's id lower-cases ID, while the title and panel ids keep its original
        // case.
        sb.Append("<div id=\"divSubmit" + ID.ToLower() + "\" style=\"clear:both; text-align:center\">");
        sb.Append("<div style='clear:both; height:10px'></div>");
        if (!IsNoSubmit)
        {
            // _WinSubmit receives the popup ID in its original case, and the onclick returns its
            // result. IsNoSubmit leaves only the close button.
            sb.Append("<input type=\"button\" class=\"popbutton\" value=\"" + Will.InitLanguage._GetLan("WinSubmit") + "\" title=\"" + Will.InitLanguage._GetLan("WinSubmitInfo") + "\" onclick=\"return _WinSubmit('" + ID + "');\">");
        }
        sb.Append("<input type=\"button\" class=\"popbutton\" value=\"" + Will.InitLanguage._GetLan("WinClose") + "\" title=\"" + Will.InitLanguage._GetLan("WinCloseInfo") + "\" onclick=\"" + cls + "\">");
        sb.Append("</div>");

        // The default panel is 1 if any field uses PopChannel.内部, else 2 if any uses 外部, else 3; a
        // non-zero PanelOnID overrides all of these. For example, only 外部 fields with PanelOnID 0
        // give 2. N goes only into the script; the markup already shows panel 1.
        if (IsZh)
        {
            N = 1;
        }
        else if (IsEn)
        {
            N = 2;
        }
        else
        {
            N = 3;
        }
        if (PanelOnID != 0)
        {
            N = PanelOnID;
        }

        // The script defines PopDefault<id> around the default-value statements, stores the title
        // element in a global divPopTitle, runs the defaults, assigns PanelOnID<id> = N, and then
        // calls _WinPopInitialize. <id> is ID lower-cased, so ID 'Edit' gives PopDefaultedit and
        // PanelOnIDedit.
        return new string[2] { sb.ToString(), "var PopDefault" + ID.ToLower() + "=function(){" + sbPopForm.ToString() + "};var divPopTitle=document.getElementById('" + ID + "divPopTitle');PopDefault" + ID.ToLower() + "();var PanelOnID" + ID.ToLower() + "=" + N + ";_WinPopInitialize();" };
    }

    #region struct--弹出窗的结构和枚举

    /// <summary>
    /// POP菜单结构
    /// </summary>
    public struct PopMenuStruct
    {
        /// <summary>
        /// 菜单相关联通道
        /// </summary>
        public PopChannel Chanel;

        /// <summary>
        /// 菜单的标题
        /// </summary>
        public string Title;
    }

    /// <summary>
    /// POP窗的模式
    /// </summary>
    public enum PopModel : int
    {
        /// <summary>
        /// 带背景遮罩
        /// </summary>
        Cover = 0,

        /// <summary>
        /// 不带背景遮罩
        /// </summary>
        NoCover = 1,
    }

    /// <summary>
    /// 具体的参数
    /// </summary>
    public struct PopParaStruct
    {
        /// <summary>
        /// 弹出窗体内容的频道
        /// </summary>
        public PopChannel Channel;

        /// <summary>
        /// 输入框的值
        /// </summary>
        public string Id;

        /// <summary>
        /// 输入框的名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 输入框的编辑器
        /// </summary>
        public ValueEditor Editor;

        /// <summary>
        /// 输入框的最大长度
        /// </summary>
        public int MaxLength;

        /// <summary>
        /// 输入框的显示长度
        /// </summary>
        public int Size;

        /// <summary>
        /// 输入框的验证范式
        /// </summary>
        public ValueRule Rule;

        /// <summary>
        /// 输入框是否可用
        /// </summary>
        public Boolean IsEnable;
        
        /// <summary>
        /// 输入框是否可见
        /// </summary>
        public bool IsVisible;

        /// <summary>
        /// 输入框是否必填
        /// </summary>
        public bool IsMust;

        /// <summary>
        /// 输入框的默认值
        /// </summary>
        public string DefaultValue;

        /// <summary>
        /// 输入框的帮助链接
        /// </summary>
        public string HelpLink;

        /// <summary>
        /// 输入框的输入说明
        /// </summary>
        public string Info;

        /// <summary>
        /// 输入框的默认选项
        /// </summary>
        public string DefaultSelect;

        /// <summary>
        /// 输入框的默认选项值
        /// </summary>
        public string DefaultSelectValue;

        /// <summary>
        /// 默认值没有被修改过的标识
        /// </summary>
        public Boolean IsNotDefaultValue;

        /// <summary>
        /// 确认程序是否动态设置过默认值的标识
        /// </summary>
        public Boolean IsCallDefault;

        /// <summary>
        /// 程序调用输入框的代码，一旦定义此值，系统则忽略对ValueEditor的处理
        /// </summary>
        public string Code;
    }

    /// <summary>
    /// Pop结构
    /// </summary>
    public struct PopStruct
    {
        /// <summary>
        /// 弹出窗体的名称
        /// </summary>
        public string ID;

        /// <summary>
        /// 是否打开背景遮罩器？
        /// </summary>
        public Boolean IsCover;

        /// <summary>
        /// 提交后是否不刷新窗口？
        /// </summary>
        public Boolean IsNoSubmit;

        /// <summary>
        /// 弹出窗的堆栈层级
        /// </summary>
        public int ZIndex;

        /// <summary>
        /// 弹出窗的宽度
        /// </summary>
        public string Width;

        /// <summary>
        /// 弹出窗的高度
        /// </summary>
        public string Height;

        /// <summary>
        /// 弹出窗的帮助字符
        /// </summary>
        public string Help;

        /// <summary>
        /// 弹出窗关闭时要执行的JS代码
        /// </summary>
        public string CloseJs;

        /// <summary>
        /// 弹出窗的示范语言
        /// </summary>
        public string Lan;

        /// <summary>
        /// 弹出窗面板默认指向
        /// </summary>
        public int PanelOnID;

        /// <summary>
        /// 标题的内容
        /// </summary>
        public string Title;

        /// <summary>
        /// 内容的代码
        /// </summary>
        public string Code;

        /// <summary>
        /// 自定义POP窗时的值域
        /// </summary>
        public string MValue;
    }

    #endregion
}
