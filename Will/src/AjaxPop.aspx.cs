/*
 * Serves AJAX requests for pop-ups. Page_Load_Run reads one posted identifier, compares its
 * lower-cased form against a long chain of fixed keys, and runs only the branch that matches. That
 * branch fills an InitPop.PopStruct and then takes one of two paths. Form-style branches also
 * build ordered lists of field and menu structs and pass all three to the three-argument _GetPop.
 * Branches that assemble their own markup put it in PopStruct.Code and call the one-argument
 * _GetPop. Either way the result is read as a pair: element 0 is the HTML and element 1 the
 * script. Some branches seed defaults from company settings, tree nodes, power tables, datasets or
 * page files, and some check the current user's rights first; the helpers GetFieldDefineList and
 * GetTreeSelect/GetTreeSelectLevel parse field-definition text and flatten a tree into parallel
 * text and value lists. Every request that completes serializes one RePop object to JSON and
 * writes it to the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Collections;
using System.Configuration;
using System.Threading;
using System.Xml.XPath;
using System.Text;
using Will;
using Newtonsoft.Json;

public partial class Admin_Action_AjaxPop : InitPage
{
    /// <summary>
    /// Page_Load only forwards to Page_Load_Run. It does not check IsPostBack or the request verb,
    /// so every request to this page runs the same dispatch and ends with one JSON write.
    /// </summary>
    public void Page_Load(object sender, EventArgs e)
    {
        Page_Load_Run();
    }
    /// <summary>
    /// Page_Load_Run tests the branches in order and runs at most one. Each branch sets Result to
    /// the same c.av(-781008352) value, copies the lower-cased identifier into ID, and fills
    /// HTMLCode and JSCode, usually from the two elements _GetPop returns; a few branches assemble
    /// JSCode themselves. Nothing is written inside a branch: the one Response.Write after the
    /// chain sends whatever the chosen branch left in rePop.
    /// </summary>
    private void Page_Load_Run()
    {
        // The form value under key c.av(-781002836) becomes string.Empty whenever _Init._IsEmpty
        // reports it empty. szId is therefore the value every later ToLower call and comparison
        // works on, never the raw form field itself.
        string szId = _Init._IsEmpty(_GetRequestForm(c.av(-781002836))) ? string.Empty : _GetRequestForm(c.av(-781002836));
        // rePop starts with all four properties unset. If no branch matches, it is serialized
        // unchanged, and Json.NET's default settings write each of the four properties as null.
        RePop rePop = new RePop();
        // Company settings are read once and shared by every branch. Language picks between pairs
        // of widths, LanOrder picks between alternative texts, and the Page* and *Main fields
        // supply defaults.
        InitCompany.CompanyStruct szCompany = InitCompany.Company;
        // Each branch test lower-cases szId and compares it with a fixed key through string ==,
        // which is ordinal and case-sensitive. Because only the input is lower-cased, a key
        // holding upper-case letters could never match. The first match wins, so if two keys were
        // equal, the later branch would be unreachable.
        if (szId.ToLower() == c.av(-780673221))//模块编程--modul_add
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780673221) builds a two-field form whose first field is pre-filled from
            // the long-lived cookie. In every branch, popStruct.ID and rePop.ID receive the same
            // lower-cased identifier, so the pop-up built by _GetPop and the JSON envelope carry
            // one shared id.
            popStruct.ID = szId.ToLower();
            // IsCover and ZIndex are set on every pop-up. Most branches use ZIndex 2; the three
            // data viewers and the two power lists use 8.
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = c.av(-780673279);
            // Height is the same c.av(-780988416) value in every branch, and only Width varies.
            // Here Width is a fixed value; in most later branches it is chosen by company
            // language.
            popStruct.Height = c.av(-780988416);
            // This Help text comes from InitLanguage._GetLan, so it follows the language tables.
            // Branches that build their own markup set Title instead, and several later branches
            // pass a c.av value to Help without any lookup.
            popStruct.Help = InitLanguage._GetLan(c.av(-781112076));
            // arrayPopPara keeps the fields in the order of the Add calls, and _GetPop receives
            // them in that order. PopParaStruct is a value type, since its array elements are
            // written field by field without being created. Each Add therefore stores a boxed
            // copy, and a change made to popPara[n] after its Add call would not reach _GetPop.
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            // The long-lived cookie table is read only to pre-fill the first field. A null table
            // leaves that field empty.
            Hashtable cookie = _GetLongCookie();
            // Each field's Channel uses one of the PopChannel values that the menu entries below
            // carry in Chanel. Here both fields use nn, the value of the first menu entry, and no
            // field uses fc.
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-781135831);
            // The label is a language lookup, while Id is a fixed c.av key. That same key also
            // indexes the cookie table for this field's default.
            popPara[0].Name = InitLanguage._GetLan(c.av(-781111990));
            popPara[0].Editor = Box.ValueEditor.edText;
            // MaxLength and Size are plain integers handed on to _GetPop. This form uses 30 and 20
            // for both fields; later branches vary them per field, for example 3 for a
            // three-character number and 200 for edHTML values.
            popPara[0].MaxLength = 30;
            popPara[0].Size = 20;
            // Rule picks a Box.ValueRule for the value. rgNone is used here and in most fields,
            // while one later field uses rgField and another uses rgNo.
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = true;
            popPara[0].IsVisible = true;
            // IsMust, IsEnable and IsVisible are all true on both fields, unlike the disabled or
            // hidden fields in later pop-ups.
            popPara[0].IsMust = true;
            // The default is the cookie entry stored under the same c.av(-781135831) key that
            // names this field, so a value stored there reappears. When the table exists, the key
            // must be present, since the indexer result is turned into text with ToString. When
            // the table is null, the field starts as string.Empty.
            popPara[0].DefaultValue = cookie != null ? cookie[c.av(-781135831)].ToString() : string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            // Add is called only after every property of popPara[0] is set. Moving it earlier
            // would store a boxed copy without the later values.
            arrayPopPara.Add(popPara[0]);

            // The second field mirrors the first except for its Id, its label lookup and an
            // always-empty default; it takes nothing from the cookie.
            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-781112008);
            popPara[1].Name = InitLanguage._GetLan(c.av(-781111983));
            popPara[1].Editor = Box.ValueEditor.edText;
            popPara[1].MaxLength = 30;
            popPara[1].Size = 20;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = true;
            popPara[1].IsVisible = true;
            popPara[1].IsMust = true;
            popPara[1].DefaultValue = string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = string.Empty;
            popPara[1].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[1]);

            // Menu entries are collected the same way as fields. Only entries passed to Add reach
            // _GetPop, so unused slots of a popMenu array play no part.
            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = InitLanguage._GetLan(c.av(-781112012));
            arrayPopMenu.Add(popMenu[0]);
            // The second entry uses fc, a channel no field in this form carries. Its title key
            // c.av(-781117221) is the one most other forms give to their ic entry.
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117221));
            arrayPopMenu.Add(popMenu[1]);
            // The three-argument _GetPop receives the header, the ordered field list and the
            // ordered menu list. Its result is read as a two-element array: element 0 for HTML and
            // element 1 for script.
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            // Result is the same c.av(-781008352) value in every branch, so it cannot tell
            // branches apart; the echoed ID does that.
            rePop.Result = c.av(-781008352);
            // HTMLCode and JSCode are copied straight from popReturn, and this branch adds nothing
            // to either.
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780673251))//模块编程-添加字段
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780673251) builds a form of two fields and three menu entries: a name
            // checked under rgField, then a disabled ic field with a preset default.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            // Width depends on company language. When szCompany.Language equals c.av(-780987070),
            // c.av(-780673029) is used; otherwise c.av(-780673041). Many later branches reuse this
            // same pair.
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = InitLanguage._GetLan(c.av(-781111824));
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780673033);
            popPara[0].Name = InitLanguage._GetLan(c.av(-781111879));
            popPara[0].Editor = Box.ValueEditor.edText;
            popPara[0].MaxLength = 30;
            popPara[0].Size = 20;
            // rgField appears on this field only, among all branches.
            popPara[0].Rule = Box.ValueRule.rgField;
            popPara[0].IsEnable = true;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            // Info is a language lookup here, while HelpLink stays empty; the second field has no
            // Info.
            popPara[0].Info = InitLanguage._GetLan(c.av(-781111914));
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            // The second field sits on ic. It is shown but with IsEnable false, it is required,
            // and it is preset to the c.av(-780673069) value; the form for key c.av(-780673094)
            // uses the same default for its ic field.
            popPara[1].Channel = Box.PopChannel.ic;
            popPara[1].Id = c.av(-780673082);
            popPara[1].Name = InitLanguage._GetLan(c.av(-781111746));
            popPara[1].Editor = Box.ValueEditor.edText;
            // MaxLength and Size are both 35, wider than the 30 and 20 of the name field.
            popPara[1].MaxLength = 35;
            popPara[1].Size = 35;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = false;
            popPara[1].IsVisible = true;
            popPara[1].IsMust = true;
            popPara[1].DefaultValue = c.av(-780673069);
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = string.Empty;
            popPara[1].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[1]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = InitLanguage._GetLan(c.av(-781111572));
            arrayPopMenu.Add(popMenu[0]);
            // The three menu entries cover nn, ic and fc, one for each channel value. The fc title
            // key c.av(-781117249) is shared by most later forms.
            popMenu[1].Chanel = Box.PopChannel.ic;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117221));
            arrayPopMenu.Add(popMenu[1]);
            popMenu[2].Chanel = Box.PopChannel.fc;
            popMenu[2].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[2]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780673094))//模块编程-编辑字段--modul_field_update
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780673094) builds a form laid out like the one for c.av(-780673251). The
            // difference is the first field: a disabled edHTML value of up to 200 characters,
            // whose Info is a raw c.av value instead of a language lookup.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = InitLanguage._GetLan(c.av(-781111561));
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780673140);
            popPara[0].Name = InitLanguage._GetLan(c.av(-781111632));
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            // Info bypasses InitLanguage here, so this text stays the same whatever the language
            // setting.
            popPara[0].Info = c.av(-780673123);
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            // The ic field repeats the disabled, required, preset layout of the previous form,
            // under a different Id and label.
            popPara[1].Channel = Box.PopChannel.ic;
            popPara[1].Id = c.av(-780674946);
            popPara[1].Name = InitLanguage._GetLan(c.av(-781111442));
            popPara[1].Editor = Box.ValueEditor.edText;
            popPara[1].MaxLength = 35;
            popPara[1].Size = 35;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = false;
            popPara[1].IsVisible = true;
            popPara[1].IsMust = true;
            popPara[1].DefaultValue = c.av(-780673069);
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = string.Empty;
            popPara[1].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[1]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = InitLanguage._GetLan(c.av(-781111430));
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.ic;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117221));
            arrayPopMenu.Add(popMenu[1]);
            popMenu[2].Chanel = Box.PopChannel.fc;
            popMenu[2].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[2]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780675007))//获得相对路径--w_get_path
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780675007) builds a pop-up with no fields or menus. It sets Title instead
            // of Help and passes prebuilt markup in Code to the one-argument _GetPop.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            // Width again depends on company language, but through a pair of its own, different
            // from the pair the field forms use.
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780675025) : c.av(-780674989);
            popStruct.Height = c.av(-780988416);
            popStruct.Title = InitLanguage._GetLan(c.av(-781111459));
            // Code is fixed text around two inserted values: _Init.SysRelativePath, and a value
            // from _Init._GetRandomNumFromDate(RandomLength.rlQuarter). Both are inserted as they
            // are, without encoding.
            popStruct.Code = c.av(-780675013) + _Init.SysRelativePath + c.av(-780674833) + _Init._GetRandomNumFromDate(RandomLength.rlQuarter) + c.av(-780674880);
            // The one-argument _GetPop overload is used whenever the branch supplies Code itself.
            // Its result is still read as HTML at index 0 and script at index 1.
            string[] popReturn = _GetPop(popStruct);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780674749))//获得重设置地址--r_get_path
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780674749) works like c.av(-780675007), but its generated text also
            // carries a path and a title posted with the request.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            // Width is fixed here rather than chosen by language.
            popStruct.Width = c.av(-780674730);
            popStruct.Height = c.av(-780988416);
            popStruct.Title = InitLanguage._GetLan(c.av(-781111547));
            // The path and the title are read from two form keys, and each falls back to
            // string.Empty when _Init._IsEmpty reports it empty.
            string _strPath = _Init._IsEmpty(_GetRequestForm(c.av(-780674782))) ? string.Empty : _GetRequestForm(c.av(-780674782));
            string _strTitle = _Init._IsEmpty(_GetRequestForm(c.av(-780674757))) ? string.Empty : _GetRequestForm(c.av(-780674757));
            // Both posted values go through Server.UrlEncode before concatenation, so reserved
            // characters are escaped. For example, a path "a b&c" becomes "a+b%26c", so neither
            // the space nor the ampersand reaches Code as written.
            popStruct.Code = c.av(-780674764) + _Init.SysRelativePath + c.av(-780674582) +
                             _Init._GetRandomNumFromDate(RandomLength.rlQuarter) + c.av(-780674610) +
                             Server.UrlEncode(_strPath) + c.av(-780674599) + Server.UrlEncode(_strTitle) + c.av(-780674604);
            // As in the previous branch, only popStruct with its Code goes to _GetPop.
            string[] popReturn = _GetPop(popStruct);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780674521))//模块编程-更新表格--table_update
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780674521) builds a form with one disabled edHTML field on nn and two menu
            // entries.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = InitLanguage._GetLan(c.av(-781111310));
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[1];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780674549);
            popPara[0].Name = InitLanguage._GetLan(c.av(-781111363));
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = InitLanguage._GetLan(c.av(-781113236));
            arrayPopMenu.Add(popMenu[0]);
            // Only slots 0 and 2 of popMenu are filled and added. Slot 1 keeps its default value
            // and is never added, so arrayPopMenu holds exactly two entries: nn, then fc.
            popMenu[2].Chanel = Box.PopChannel.fc;
            popMenu[2].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[2]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780674530))//系统字段-系统字段编辑
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780674530) has the same shape as the previous form: one disabled edHTML
            // field and the nn/fc menu pair, with different text keys.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = InitLanguage._GetLan(c.av(-781113306));
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[1];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780674335);
            popPara[0].Name = InitLanguage._GetLan(c.av(-781113120));
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = InitLanguage._GetLan(c.av(-781113151));
            arrayPopMenu.Add(popMenu[0]);
            popMenu[2].Chanel = Box.PopChannel.fc;
            popMenu[2].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[2]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780674317))//模块编程-升级模块--modul_lift
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780674317) builds a form with a short required number field and a disabled
            // edHTML field, both on nn.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = InitLanguage._GetLan(c.av(-781113190));
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780674363);
            popPara[0].Name = InitLanguage._GetLan(c.av(-781113021));
            popPara[0].Editor = Box.ValueEditor.edText;
            // MaxLength and Size are both 3, and the rule is rgNo, which no other field in the
            // dispatch uses.
            popPara[0].MaxLength = 3;
            popPara[0].Size = 3;
            popPara[0].Rule = Box.ValueRule.rgNo;
            popPara[0].IsEnable = true;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = InitLanguage._GetLan(c.av(-781113027));
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780674337);
            popPara[1].Name = InitLanguage._GetLan(c.av(-781112889));
            popPara[1].Editor = Box.ValueEditor.edHTML;
            popPara[1].MaxLength = 200;
            popPara[1].Size = 35;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = false;
            popPara[1].IsVisible = true;
            popPara[1].IsMust = true;
            popPara[1].DefaultValue = string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = string.Empty;
            popPara[1].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[1]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = InitLanguage._GetLan(c.av(-781112877));
            arrayPopMenu.Add(popMenu[0]);
            popMenu[2].Chanel = Box.PopChannel.fc;
            popMenu[2].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[2]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780674400))//数据编程-查看反馈--feedback_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780674400) builds read-only markup itself instead of a field form. ZIndex
            // is 8 rather than 2.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 8;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780674432) : c.av(-780674380);
            popStruct.Height = c.av(-780988416);
            popStruct.Title = InitLanguage._GetLan(c.av(-781112725));
            StringBuilder strHTML = new StringBuilder();
            // The record id comes from form key c.av(-780674404), the same key the tree branches
            // later read a node path from. It falls back to string.Empty.
            string szFreedbackId = _Init._IsEmpty(_GetRequestForm(c.av(-780674404))) ? string.Empty : _GetRequestForm(c.av(-780674404));
            // The dataset from _GetUserAllInfo is loaded before the rights check, but only the
            // permitted path reads it. That path reads Tables[0].Rows[0] for every value, so it
            // needs at least one row for the posted id.
            DataSet _ds = _GetUserAllInfo(szFreedbackId);
            // The current user is looked up by system domain and cookie id. Only Team and Role are
            // used: together with the System_Member power type and OperationType.Manage, they
            // decide access.
            User.UserStruct uStruct = _User._GetUser(_Init.SysDomain, _GetCookieID());
            bool isAllow = this._IsAllow2(uStruct.Team, uStruct.Role, InitPower.PowerType.System_Member.ToString(), OperationType.Manage);
            // A refused user gets one row holding the icon from _GetMesIcon(false) and a language
            // message. No dataset value reaches the markup in that case.
            if (!isAllow)
            {
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674412));
                strHTML.Append(_GetMesIcon(false));
                strHTML.Append(c.av(-781005823) + InitLanguage._GetLan(c.av(-781112738)) + c.av(-781008498));
                strHTML.Append(c.av(-780734159));
                strHTML.Append(c.av(-781008498));
            }
            else
            {
                #region
                // Each of the seven rows repeats one pattern of six appends: two fixed pieces, a
                // label with a language lookup, a fixed piece, the encoded column value, and the
                // c.av(-781008498) piece twice. Adding a row means repeating all six appends in
                // this order.
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780674068) + InitLanguage._GetLan(c.av(-781112602)) + c.av(-781001179));
                strHTML.Append(c.av(-780674103));
                // Every stored value passes through Server.HtmlEncode. Characters such as <, > and
                // & in the data are emitted as &lt;, &gt; and &amp;, so they show as text rather
                // than markup.
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-781019569)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780674068) + InitLanguage._GetLan(c.av(-781112623)) + c.av(-781001179));
                strHTML.Append(c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-781005362)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780674068) + InitLanguage._GetLan(c.av(-781112690)) + c.av(-781001179));
                strHTML.Append(c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-781132170)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780674068) + InitLanguage._GetLan(c.av(-781112476)) + c.av(-781001179));
                strHTML.Append(c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-781132223)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780674068) + InitLanguage._GetLan(c.av(-781112506)) + c.av(-781001179));
                strHTML.Append(c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-781019337)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780674068) + InitLanguage._GetLan(c.av(-781112543)) + c.av(-781001179));
                strHTML.Append(c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-780952265)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780674068) + InitLanguage._GetLan(c.av(-781112574)) + c.av(-781001179));
                strHTML.Append(c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-781132201)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780674068) + InitLanguage._GetLan(c.av(-781112328)) + c.av(-781001179));
                strHTML.Append(c.av(-780674103));
                // The last row joins two columns with the c.av(-780676864) separator, and each
                // column is encoded on its own before the join.
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-781132254)].ToString()) + c.av(-780676864) + Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-780675100)].ToString()) + string.Empty);
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                #endregion
            }
            // Both the refused path and the permitted path end with the same footer, built from
            // fixed pieces and two language lookups.
            strHTML.Append(c.av(-780759015));
            strHTML.Append(c.av(-780674117) + InitLanguage._GetLan(c.av(-781116814)) + c.av(-781046263) + InitLanguage._GetLan(c.av(-781116842)) + c.av(-780671925));
            strHTML.Append(c.av(-781008498));
            // The finished markup becomes Code, and the one-argument _GetPop wraps it; no field or
            // menu lists are involved.
            popStruct.Code = strHTML.ToString();
            string[] popReturn = _GetPop(popStruct);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780671961))//数据编程-查看在线留言--feedback_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780671961) has the same structure as the previous viewer. It reads a
            // single record through _GetOneFeedback, and its rights check uses System_SEO_Feedback
            // instead of System_Member.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 8;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780674432) : c.av(-780674380);
            popStruct.Height = c.av(-780988416);
            popStruct.Title = InitLanguage._GetLan(c.av(-781112725));
            StringBuilder strHTML = new StringBuilder();
            string szFreedbackId = _Init._IsEmpty(_GetRequestForm(c.av(-780674404))) ? string.Empty : _GetRequestForm(c.av(-780674404));
            DataSet _ds = _GetOneFeedback(szFreedbackId);
            User.UserStruct uStruct = _User._GetUser(_Init.SysDomain, _GetCookieID());
            bool isAllow = this._IsAllow2(uStruct.Team, uStruct.Role, InitPower.PowerType.System_SEO_Feedback.ToString(), OperationType.Manage);
            if (!isAllow)
            {
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674412));
                strHTML.Append(_GetMesIcon(false));
                // A refused user here sees a fixed c.av message rather than a language lookup.
                strHTML.Append(c.av(-780671986));
                strHTML.Append(c.av(-780734159));
                strHTML.Append(c.av(-781008498));
            }
            else
            {
                #region
                // _UpdateFeedbackView runs with the posted id only after the rights check passes
                // and before any markup is built, so a refused request never reaches it.
                _UpdateFeedbackView(szFreedbackId);
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                // Labels in this viewer are c.av values appended directly before the value cell,
                // not language lookups. Only the last row reuses a language label, the one from
                // the previous viewer's last row.
                strHTML.Append(c.av(-780671809) + c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-781002836)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780671851) + c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-780675334)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780671700) + c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-780675363)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780671519) + c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-780675447)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780671526) + c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-780675219)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780671585) + c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-780675261)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780671448) + c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-780675271)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674222));
                strHTML.Append(c.av(-780674068) + InitLanguage._GetLan(c.av(-781112328)) + c.av(-781001179));
                strHTML.Append(c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-781008335)].ToString()) + c.av(-780676864) + Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-780675100)].ToString()) + string.Empty);
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                #endregion
            }
            strHTML.Append(c.av(-780759015));
            strHTML.Append(c.av(-780674117) + InitLanguage._GetLan(c.av(-781116814)) + c.av(-781046263) + InitLanguage._GetLan(c.av(-781116842)) + c.av(-780671925));
            strHTML.Append(c.av(-781008498));
            popStruct.Code = strHTML.ToString();
            string[] popReturn = _GetPop(popStruct);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780671263))//数据编程-查看留言2--feedback_view
        {
            #region InitPop
            //定义POP
            string szFreedbackId = _Init._IsEmpty(_GetRequestForm(c.av(-780674404))) ? string.Empty : _GetRequestForm(c.av(-780674404));
            // Key c.av(-780671263) needs two form values, the record id and a model id, and reads
            // both datasets before any rights check.
            string szModelId = _Init._IsEmpty(_GetRequestForm(c.av(-780671288))) ? string.Empty : _GetRequestForm(c.av(-780671288));
            // _GetOneFeedback2 supplies the record and _GetOneFeedBackDefine the model whose field
            // definitions drive the rows. Both are read through Tables[0].Rows[0].
            DataSet _ds = _GetOneFeedback2(szFreedbackId);
            DataSet _dsModel = _GetOneFeedBackDefine(szModelId);
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 8;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780674432) : c.av(-780674380);
            popStruct.Height = c.av(-780988416);
            // Title is the model's c.av(-781047762) column plus a fixed suffix, so the model row
            // is read even when the user is refused later.
            popStruct.Title = _dsModel.Tables[0].Rows[0][c.av(-781047762)].ToString() + c.av(-780671295);
            StringBuilder strHTML = new StringBuilder();
            // The user lookup and the System_SEO_Feedback / Manage check match those of the
            // c.av(-780671961) viewer.
            User.UserStruct uStruct = _User._GetUser(_Init.SysDomain, _GetCookieID());
            bool isAllow = this._IsAllow2(uStruct.Team, uStruct.Role, InitPower.PowerType.System_SEO_Feedback.ToString(), OperationType.Manage);
            if (!isAllow)
            {
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780674412));
                strHTML.Append(_GetMesIcon(false));
                strHTML.Append(c.av(-780671268));
                strHTML.Append(c.av(-780734159));
                strHTML.Append(c.av(-781008498));
            }
            else
            {
                #region
                // The view update again runs only on the permitted path, before any markup is
                // built.
                _UpdateFeedback2View(szFreedbackId);
                // GetFieldDefineList turns the model's c.av(-780963527) column into one definition
                // string per field, in the order the fields appear in that text. The loop below
                // walks them in that order.
                ArrayList arraModel = GetFieldDefineList(_dsModel.Tables[0].Rows[0][c.av(-780963527)].ToString());
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780671167));
                strHTML.Append(c.av(-780671809) + c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-781002836)].ToString()));
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                // _a, _b and _c are cursors into three separate lists of stored answers. Each
                // field reads from exactly one list, chosen by its rule, so the n-th field of a
                // given kind reads the n-th entry of its list.
                int _a = 0;
                int _b = 0;
                int _c = 0;
                Text _tt = new Text();
                // The three answer columns are comma-separated lists, each split once here. A
                // comma inside a stored entry would shift every later entry of that list, because
                // the split knows nothing of field boundaries.
                string r_deinitename = _ds.Tables[0].Rows[0][c.av(-780676938)].ToString();
                string[] r_defineSelectText = r_deinitename.Split(char.Parse(","));
                string r_defineSelectValue = _ds.Tables[0].Rows[0][c.av(-780676968)].ToString();
                string[] r_defineSelectValueList = r_defineSelectValue.Split(char.Parse(","));
                string r_textarea = _ds.Tables[0].Rows[0][c.av(-780963527)].ToString();
                string[] r_textareaList = r_textarea.Split(char.Parse(","));
                // Each list must hold at least as many entries as there are fields of its kind,
                // because the indexes below are used without a length check.
                foreach (string _str in arraModel)
                {
                    // The terminator c.av(-780986826) is appended because every ExtractBetween
                    // call below uses it as its end marker. With the extra copy, even the
                    // attribute written last in the definition has an end marker to stop at.
                    string _strText = _str + c.av(-780986826);
                    // Four attributes are read from one definition: name, rule, option list and
                    // value list, each with its own start marker.
                    string _name = _tt.ExtractBetween(_strText, c.av(-780676755), c.av(-780986826));
                    string _rule = _tt.ExtractBetween(_strText, c.av(-780676739), c.av(-780986826));
                    string _option = _tt.ExtractBetween(_strText, c.av(-780676786), c.av(-780986826));
                    string _defineValue = _tt.ExtractBetween(_strText, c.av(-780676769), c.av(-780986826));
                    strHTML.Append(c.av(-780734385));
                    strHTML.Append(c.av(-780671167));
                    // The name is decoded URL first, then HTML, and passed through
                    // _Init._TurnStrNoHtml. It is written twice: once in full, and once cut by
                    // _Init._GetStringCut to 16 with the c.av(-781049835) suffix.
                    strHTML.Append(c.av(-780671205) + _Init._TurnStrNoHtml(Server.HtmlDecode(Server.UrlDecode(_name))) + c.av(-781015377) + _Init._GetStringCut(_Init._TurnStrNoHtml(Server.HtmlDecode(Server.UrlDecode(_name))), 16, c.av(-781049835)) + c.av(-781001179) + c.av(-780674103));
                    // The rule is decoded the same way before each comparison. Rules
                    // c.av(-780785031) and c.av(-780785036) read the select-text list through _a,
                    // rule c.av(-781119701) reads the select-value list through _b, and any other
                    // rule reads the third list through _c.
                    if (Server.HtmlDecode(Server.UrlDecode(_rule)) == c.av(-780785031) || Server.HtmlDecode(Server.UrlDecode(_rule)) == c.av(-780785036))
                    {
                        if (Server.HtmlDecode(Server.UrlDecode(_rule)) == c.av(-780785031))
                        {
                            // For c.av(-780785031), the stored text itself is shown, HTML-encoded.
                            strHTML.Append(Server.HtmlEncode(r_defineSelectText[_a]));
                        }
                        else if (Server.HtmlDecode(Server.UrlDecode(_rule)) == c.av(-780785036))
                        {
                            // For c.av(-780785036), when the definition has an option list, the
                            // stored entry is a one-based position in that list. Without an option
                            // list, the stored text is shown as it is.
                            if (!_Init._IsEmpty(_option))
                            {
                                // The option list is decoded URL first and then HTML, every
                                // c.av(-781003210) is replaced with c.av(-781003249), and the
                                // result is split on commas.
                                string r_option = Server.HtmlDecode(Server.UrlDecode(_option)).Replace(c.av(-781003210), c.av(-781003249));
                                string[] r_option_list = r_option.Split(char.Parse(","));
                                // An empty stored entry appends nothing and skips int.Parse, so an
                                // unanswered field leaves its value cell empty.
                                if (_Init._IsEmpty(r_defineSelectText[_a]))
                                {
                                    strHTML.Append(string.Empty);
                                }
                                else
                                {

                                    // Worked example: if the option list splits into red, green,
                                    // blue and the stored entry is "2", int.Parse gives 2 and
                                    // index 2 - 1 = 1 selects green. The entry must parse as an
                                    // integer from 1 to the option count.
                                    strHTML.Append(Server.HtmlEncode(r_option_list[int.Parse(r_defineSelectText[_a]) - 1]));
                                }
                            }
                            else
                            {
                                // Without an option list, the stored text is encoded and shown
                                // unchanged.
                                strHTML.Append(Server.HtmlEncode(r_defineSelectText[_a]));
                            }

                        }
                        // _a advances once per field of either select-text rule, whether or not
                        // anything was appended. This keeps later fields of those rules aligned
                        // with their entries.
                        _a = _a + 1;
                    }
                    else if (Server.HtmlDecode(Server.UrlDecode(_rule)) == c.av(-781119701))
                    {

                        // For c.av(-781119701), the option source is the definition's value list
                        // rather than its option list.
                        if (!_Init._IsEmpty(_defineValue))
                        {
                            string r_option = Server.HtmlDecode(Server.UrlDecode(_defineValue)).Replace(c.av(-781003210), c.av(-781003249));
                            string[] r_option_list = r_option.Split(char.Parse(","));
                            // The _b-th entry may hold several choices separated by ';'. Worked
                            // example: with options red, green, blue and the entry "1;3;", the
                            // split gives "1", "3" and an empty piece. The empty piece is skipped,
                            // so red and blue are written, each followed by c.av(-781003249).
                            string _defineSelectValueList = r_defineSelectValueList[_b];
                            string[] _defineSelectValueListList = _defineSelectValueList.Split(char.Parse(";"));
                            foreach (string _s in _defineSelectValueListList)
                            {
                                if (!_Init._IsEmpty(_s))
                                {
                                    strHTML.Append(Server.HtmlEncode(r_option_list[int.Parse(_s) - 1]) + c.av(-781003249));
                                }
                            }
                        }
                        else
                        {
                            // Without a value list, the stored entry is shown as it is, semicolons
                            // included.
                            strHTML.Append(Server.HtmlEncode(r_defineSelectValueList[_b]));
                        }
                        // _b advances once per field of this rule, in both cases.
                        _b = _b + 1;
                    }
                    else
                    {
                        // Every other rule reads the _c-th entry of the third list through
                        // _GetFromBase64 and then HTML-encodes the result.
                        strHTML.Append(Server.HtmlEncode(_GetFromBase64(r_textareaList[_c])));
                        _c = _c + 1;
                    }
                    strHTML.Append(c.av(-781008498));
                    strHTML.Append(c.av(-781008498));
                }
                // The closing row shows the c.av(-781008335) and c.av(-780675100) columns joined
                // by c.av(-780676864), the same pair of columns and separator that the
                // c.av(-780671961) viewer ends with.
                strHTML.Append(c.av(-780734385));
                strHTML.Append(c.av(-780671167));
                strHTML.Append(c.av(-780670977) + c.av(-780674103));
                strHTML.Append(Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-781008335)].ToString()) + c.av(-780676864) + Server.HtmlEncode(_ds.Tables[0].Rows[0][c.av(-780675100)].ToString()) + string.Empty);
                strHTML.Append(c.av(-781008498));
                strHTML.Append(c.av(-781008498));
                #endregion
            }
            // The footer is identical to the one in the other two viewers.
            strHTML.Append(c.av(-780759015));
            strHTML.Append(c.av(-780674117) + InitLanguage._GetLan(c.av(-781116814)) + c.av(-781046263) + InitLanguage._GetLan(c.av(-781116842)) + c.av(-780671925));
            strHTML.Append(c.av(-781008498));
            popStruct.Code = strHTML.ToString();
            string[] popReturn = _GetPop(popStruct);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780671090))//菜单相关-菜单操作--tree_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780671090) builds fixed markup in strHTML while it collects a parallel
            // script in strJS. Each of the four rows is followed by one script piece, so rows and
            // script pieces stay in the same order.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            // This branch and the other tree pop-ups use their own language-dependent width pair,
            // c.av(-780672916) or c.av(-780671088).
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780672916) : c.av(-780671088);
            popStruct.Height = c.av(-780988416);
            popStruct.Title = InitLanguage._GetLan(c.av(-781112363));
            StringBuilder strHTML = new StringBuilder();
            // strJS is used only to assemble JSCode below; it never reaches _GetPop.
            StringBuilder strJS = new StringBuilder();
            #region
            strHTML.Append(c.av(-780734385));
            strHTML.Append(c.av(-780672904));
            strHTML.Append(c.av(-780673001) + InitLanguage._GetLan(c.av(-781112446)) + c.av(-780734161));
            strHTML.Append(c.av(-780674103));
            strHTML.Append(c.av(-780672825) + InitLanguage._GetLan(c.av(-781117096)) + c.av(-780672852));
            strHTML.Append(c.av(-781008498));
            strHTML.Append(c.av(-781005823) + InitLanguage._GetLan(c.av(-781110149)) + c.av(-781008498));
            strHTML.Append(c.av(-781008498));
            // Each script piece is appended right after its row. Moving a row means moving the
            // script piece that follows it.
            strJS.Append(c.av(-780672650));
            strHTML.Append(c.av(-780734385));
            strHTML.Append(c.av(-780672685));
            strHTML.Append(c.av(-780673001) + InitLanguage._GetLan(c.av(-781110267)) + c.av(-780734161));
            strHTML.Append(c.av(-780674103));
            strHTML.Append(c.av(-780672825) + InitLanguage._GetLan(c.av(-781117096)) + c.av(-780672573));
            strHTML.Append(c.av(-781008498));
            strHTML.Append(c.av(-781005823) + InitLanguage._GetLan(c.av(-781110032)) + c.av(-781008498));
            strHTML.Append(c.av(-781008498));
            strJS.Append(c.av(-780672401));
            strHTML.Append(c.av(-780734385));
            strHTML.Append(c.av(-780672435));
            strHTML.Append(c.av(-780673001) + InitLanguage._GetLan(c.av(-781110097)) + c.av(-780734161));
            strHTML.Append(c.av(-780674103));
            strHTML.Append(c.av(-780672825) + InitLanguage._GetLan(c.av(-781117096)) + c.av(-780672271));
            strHTML.Append(c.av(-781008498));
            strHTML.Append(c.av(-781005823) + InitLanguage._GetLan(c.av(-781110118)) + c.av(-781008498));
            strHTML.Append(c.av(-781008498));
            strJS.Append(c.av(-780672364));
            strHTML.Append(c.av(-780734385));
            strHTML.Append(c.av(-780672138));
            strHTML.Append(c.av(-780673001) + InitLanguage._GetLan(c.av(-781109923)) + c.av(-780734161));
            strHTML.Append(c.av(-780674103));
            strHTML.Append(c.av(-780672825) + InitLanguage._GetLan(c.av(-781117096)) + c.av(-780672025));
            strHTML.Append(c.av(-781008498));
            strHTML.Append(c.av(-781016731));
            strHTML.Append(c.av(-780672107) + InitLanguage._GetLan(c.av(-781116947)) + c.av(-780733910) + InitLanguage._GetLan(c.av(-781110007)) + c.av(-780669941));
            strHTML.Append(c.av(-781008498));
            strHTML.Append(c.av(-781008498));
            strJS.Append(c.av(-780669747));
            // The piece after the last row and the script piece appended with it both embed
            // popStruct.ID, which ties them to this pop-up's id.
            strHTML.Append(c.av(-780986851) + popStruct.ID + c.av(-780758999));
            strJS.Append(c.av(-780758609) + popStruct.ID + c.av(-780669780));
            strHTML.Append(c.av(-780759015));
            // The footer has two action pieces, each labelled from a pair of language lookups;
            // only the first one embeds popStruct.ID.
            strHTML.Append(c.av(-780758809) + InitLanguage._GetLan(c.av(-781116963)) + c.av(-780758902) + InitLanguage._GetLan(c.av(-781117007)) + c.av(-780758888) + popStruct.ID + c.av(-780669810));
            strHTML.Append(c.av(-780749179) + InitLanguage._GetLan(c.av(-781116814)) + c.av(-780758902) + InitLanguage._GetLan(c.av(-781116842)) + c.av(-780669802));
            strHTML.Append(c.av(-781008498));
            #endregion
            popStruct.Code = strHTML.ToString();
            string[] popReturn = _GetPop(popStruct);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            // JSCode is assembled here instead of taken from popReturn[1]: strJS sits between
            // fixed pieces that embed the id four times. ID was already lower-cased when it was
            // set, so the lower-cased and plain insertions hold the same text.
            rePop.JSCode = c.av(-780758581) + popStruct.ID.ToLower() + c.av(-780758562) + strJS.ToString() + c.av(-780758609) + popStruct.ID + c.av(-780758598) + popStruct.ID.ToLower() + c.av(-780758426) + popStruct.ID.ToLower() + c.av(-780669622);
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780669651))//查看菜单详情--tree_view
        {
            #region InitPop
            //定义POP
            string szTreeRoot = _Init._IsEmpty(_GetRequestForm(c.av(-780674404))) ? string.Empty : _GetRequestForm(c.av(-780674404));
            // Key c.av(-780669651) shows the values of one WebOnTree node. The node is found by
            // comparing each node's Href with the posted c.av(-780674404) value, both lower-cased,
            // so the match ignores case.
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780672916) : c.av(-780671088);
            popStruct.Height = c.av(-780988416);
            // Title and Help are c.av values here. Title may be replaced inside the try block,
            // depending on which kind of node matched.
            popStruct.Title = c.av(-780669633);
            popStruct.Help = c.av(-780669682);
            StringBuilder strHTML = new StringBuilder();
            StringBuilder strJS = new StringBuilder();
            // All nodes of the WebOnTree table are scanned until a match is found. Hashtable
            // enumeration order is unspecified, so if two nodes share an Href, which one is shown
            // is not fixed.
            Hashtable arrayWebOnTreeDisk = Tree._GetTree(TreeType.WebOnTree);
            foreach (object key in arrayWebOnTreeDisk.Keys)
            {
                Tree.TreeStruct tStruct = (Tree.TreeStruct)arrayWebOnTreeDisk[key];
                if (tStruct.Href.ToLower() == szTreeRoot.ToLower())
                {
                    strHTML.Append(c.av(-780734385));
                    strHTML.Append(c.av(-780672904));
                    strHTML.Append(c.av(-780673001) + InitLanguage._GetLan(c.av(-781112446)) + c.av(-780734161));
                    strHTML.Append(c.av(-780674103));
                    // The Href is lower-cased before it goes into the markup and into the script
                    // piece, so the shown value may differ in case from the stored node.
                    strHTML.Append(c.av(-780672825) + InitLanguage._GetLan(c.av(-781117096)) + c.av(-780669471) + tStruct.Href.ToLower() + c.av(-781015377));
                    strHTML.Append(c.av(-781008498));
                    strHTML.Append(c.av(-781005823) + InitLanguage._GetLan(c.av(-781110149)) + c.av(-781008498));
                    strHTML.Append(c.av(-781008498));
                    // The same lower-cased Href is placed between c.av(-780669566) and
                    // c.av(-781005755) in strJS, so markup and script carry matching values.
                    strJS.Append(c.av(-780669566) + tStruct.Href.ToLower() + c.av(-781005755));

                    strHTML.Append(c.av(-780734385));
                    strHTML.Append(c.av(-780672685));
                    strHTML.Append(c.av(-780673001) + InitLanguage._GetLan(c.av(-781110267)) + c.av(-780734161));
                    strHTML.Append(c.av(-780674103));
                    strHTML.Append(c.av(-780672825) + InitLanguage._GetLan(c.av(-781117096)) + c.av(-780669331) + tStruct.Name.ToLower() + c.av(-781015377));
                    strHTML.Append(c.av(-781008498));
                    strHTML.Append(c.av(-781005823) + InitLanguage._GetLan(c.av(-781110032)) + c.av(-781008498));
                    strHTML.Append(c.av(-781008498));
                    // Name is lower-cased too before it goes into both markup and script.
                    strJS.Append(c.av(-780669385) + tStruct.Name.ToLower() + c.av(-781005755));

                    // pDicString starts as the System_Disk_Size range from Power._GetRange for the
                    // node, and pMenuString starts empty. If anything in the try block throws, the
                    // empty catch leaves these two values for the rows below.
                    string pDicString = Power._GetRange(tStruct.Href.ToLower(), string.Empty, InitPower.RangeType.System_Disk_Size.ToString());
                    string pMenuString = string.Empty;
                    try
                    {
                        // Seven fixed Href keys mark the nodes whose values come from
                        // InitPower.AllSysPowers; every other node is looked up as a team. The
                        // same seven-way test is repeated for the footer, so the two lists must
                        // change together.
                        if (tStruct.Href.ToLower() != c.av(-780992411) && tStruct.Href.ToLower() != c.av(-780992439) && tStruct.Href.ToLower() != c.av(-780992442) && tStruct.Href.ToLower() != c.av(-780992428)
                            && tStruct.Href.ToLower() != c.av(-780992466) && tStruct.Href.ToLower() != c.av(-780948859) && tStruct.Href.ToLower().ToLower() != c.av(-780948855)
                            )
                        {
                            // For team nodes, the menu value is column c.av(-781020599) of the
                            // first row _GetOneTeam returns. An empty table throws on Rows[0],
                            // which lands in the empty catch and keeps the earlier values.
                            DataSet dsTeam = _GetOneTeam(tStruct.Href.ToLower());
                            pDicString = Power._GetRange(tStruct.Href.ToLower(), string.Empty, InitPower.RangeType.System_Disk_Size.ToString());
                            pMenuString = dsTeam.Tables[0].Rows[0][c.av(-781020599)].ToString();
                            popStruct.Title = c.av(-780669633);
                        }
                        else
                        {
                            // For the seven fixed nodes, AllSysPowers must hold a string array
                            // under the lower-cased Href: element 0 is the disk value and element
                            // 1 the menu value. These nodes also get the c.av(-780669421) title
                            // instead of c.av(-780669633).
                            string[] pPower = (string[])InitPower.AllSysPowers[tStruct.Href.ToLower()];
                            pDicString = pPower[0];
                            pMenuString = pPower[1];
                            popStruct.Title = c.av(-780669421);
                        }
                    }
                    catch { }
                    // The disk and menu rows are appended after the try block whatever happened in
                    // it, so they always appear, possibly with the fallback values.
                    strHTML.Append(c.av(-780734385));
                    strHTML.Append(c.av(-780672435));
                    strHTML.Append(c.av(-780673001) + InitLanguage._GetLan(c.av(-781110097)) + c.av(-780734161));
                    strHTML.Append(c.av(-780674103));
                    strHTML.Append(c.av(-780672825) + InitLanguage._GetLan(c.av(-781117096)) + c.av(-780669214) + pDicString + c.av(-781015377));
                    strHTML.Append(c.av(-781008498));
                    strHTML.Append(c.av(-781005823) + InitLanguage._GetLan(c.av(-781110118)) + c.av(-781008498));
                    strHTML.Append(c.av(-781008498));
                    strJS.Append(c.av(-780669309) + pDicString + c.av(-781005755));
                    strHTML.Append(c.av(-780734385));
                    strHTML.Append(c.av(-780672138));
                    strHTML.Append(c.av(-780673001) + InitLanguage._GetLan(c.av(-781109923)) + c.av(-780734161));
                    strHTML.Append(c.av(-780674103));
                    strHTML.Append(c.av(-780672825) + InitLanguage._GetLan(c.av(-781117096)) + c.av(-780669085) + pMenuString + c.av(-781015377));
                    strHTML.Append(c.av(-781008498));
                    strHTML.Append(c.av(-781016731));
                    // The footer piece after the menu row embeds the lower-cased Href between
                    // c.av(-780669153) and c.av(-780772941).
                    strHTML.Append(c.av(-780672107) + InitLanguage._GetLan(c.av(-781116947)) + c.av(-780733910) + InitLanguage._GetLan(c.av(-781110007)) + c.av(-780669153) + tStruct.Href.ToLower() + c.av(-780772941));
                    strHTML.Append(c.av(-781008498));
                    strHTML.Append(c.av(-781008498));
                    strJS.Append(c.av(-780669014) + pMenuString + c.av(-781005755));
                    strHTML.Append(c.av(-780986851) + popStruct.ID + c.av(-780758999));
                    strJS.Append(c.av(-780758609) + popStruct.ID + c.av(-780669780));
                    strHTML.Append(c.av(-780759015));
                    // Team nodes get an extra footer action that the seven fixed nodes do not; the
                    // closing action appears for both kinds.
                    if (tStruct.Href.ToLower() != c.av(-780992411) && tStruct.Href.ToLower() != c.av(-780992439) && tStruct.Href.ToLower() != c.av(-780992442) && tStruct.Href.ToLower() != c.av(-780992428)
                        && tStruct.Href.ToLower() != c.av(-780992466) && tStruct.Href.ToLower() != c.av(-780948859) && tStruct.Href.ToLower().ToLower() != c.av(-780948855)
                        )
                    {
                        strHTML.Append(c.av(-780758809) + InitLanguage._GetLan(c.av(-781116963)) + c.av(-780758902) + InitLanguage._GetLan(c.av(-781117007)) + c.av(-780758888) + popStruct.ID + c.av(-780669810));
                        strHTML.Append(c.av(-781017131));
                    }
                    strHTML.Append(c.av(-780758689) + InitLanguage._GetLan(c.av(-781116814)) + c.av(-780758902) + InitLanguage._GetLan(c.av(-781116842)) + c.av(-780669802));
                    strHTML.Append(c.av(-781008498));
                    // break ends the scan after the first match. Without it, a second node with
                    // the same Href would append a second full body.
                    break;
                }
            }
            // When no node matches, strHTML and strJS stay empty. Code is then empty, and JSCode
            // holds only the fixed wrapper around the id.
            popStruct.Code = strHTML.ToString();
            string[] popReturn = _GetPop(popStruct);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            // JSCode is wrapped exactly as in the c.av(-780671090) branch, with strJS holding this
            // node's values.
            rePop.JSCode = c.av(-780758581) + popStruct.ID.ToLower() + c.av(-780758562) + strJS.ToString() + c.av(-780758609) + popStruct.ID + c.av(-780758598) + popStruct.ID.ToLower() + c.av(-780758426) + popStruct.ID.ToLower() + c.av(-780669622);
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780669001))//菜单相关-权限列表--tree_power
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780669001) lists the power types of Power.WPower as rows, with one entry
            // per operation defined for each.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 8;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780672916) : c.av(-780671088);
            popStruct.Height = c.av(-780988416);
            popStruct.Title = InitLanguage._GetLan(c.av(-781109809));
            // CloseJs is set to a fixed c.av value here and in the c.av(-780670580) and
            // c.av(-780696775) branches only.
            popStruct.CloseJs = c.av(-780669032);
            StringBuilder strHTML = new StringBuilder();
            StringBuilder strJS = new StringBuilder();
            Power p = new Power();
            Hashtable a = p.WPower;
            foreach (object key in a.Keys)
            {
                // Each WPower value is cast to an OperationType array holding the operations for
                // that power key.
                OperationType[] _ActPTAll = (OperationType[])a[key];
                // Keys whose display name from InitPower.GetPowerName equals either of two fixed
                // values are left out of the list.
                if (InitPower.GetPowerName(key.ToString()) != c.av(-780735708) && InitPower.GetPowerName(key.ToString()) != c.av(-781116040))
                {
                    strHTML.Append(c.av(-780734385));
                    strHTML.Append(c.av(-780670897) + InitPower.GetPowerName(key.ToString()) + c.av(-780674103));
                    for (int _i = 0; _i < _ActPTAll.Length; _i++)
                    {
                        // Each operation yields one entry whose text embeds the key and the
                        // operation twice, joined by c.av(-781019433), followed by the operation's
                        // display name from InitPower.GetOperation. For key K and
                        // OperationType.Read, the joined part is K, the separator, then Read.
                        strHTML.Append(c.av(-780670969) + key.ToString() + c.av(-781019433) + _ActPTAll[_i].ToString() + c.av(-780670739) + key.ToString() + c.av(-781019433) + _ActPTAll[_i].ToString() + c.av(-780670736) + InitPower.GetOperation(_ActPTAll[_i].ToString()) + c.av(-781017131));
                    }
                    strHTML.Append(c.av(-781008498));
                    strHTML.Append(c.av(-781008498));
                }
            }
            // The closing pieces embed popStruct.ID, and so does the first footer action.
            strHTML.Append(c.av(-780986851) + popStruct.ID + c.av(-780758999));
            strHTML.Append(c.av(-780759015));
            strHTML.Append(c.av(-780670790) + InitLanguage._GetLan(c.av(-781116902)) + c.av(-781046263) + InitLanguage._GetLan(c.av(-781109827)) + c.av(-780670642) + popStruct.ID + c.av(-780670684));
            strHTML.Append(c.av(-780749179) + InitLanguage._GetLan(c.av(-781116814)) + c.av(-780758902) + InitLanguage._GetLan(c.av(-781116842)) + c.av(-780670473));
            strHTML.Append(c.av(-781008498));
            popStruct.Code = strHTML.ToString();
            string[] popReturn = _GetPop(popStruct);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            // strJS is never appended to in this branch, so JSCode is the empty string, not
            // popReturn[1].
            rePop.JSCode = strJS.ToString();
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780670580))//菜单相关-系统菜单权限列表--tree_power
        {
            #region InitPop
            //定义POP
            string szTreeRoot = _Init._IsEmpty(_GetRequestForm(c.av(-780674404))) ? string.Empty : _GetRequestForm(c.av(-780674404));
            // Key c.av(-780670580) builds the same rows as the previous power list, but only for
            // the node whose Href matches the posted value. Each entry is also marked by whether
            // that node holds the right.
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 8;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780672916) : c.av(-780671088);
            popStruct.Height = c.av(-780988416);
            popStruct.Title = InitLanguage._GetLan(c.av(-781109809));
            popStruct.CloseJs = c.av(-780670573);
            StringBuilder strHTML = new StringBuilder();
            StringBuilder strJS = new StringBuilder();
            Hashtable arrayWebOnTreeDisk = Tree._GetTree(TreeType.WebOnTree);
            foreach (object key in arrayWebOnTreeDisk.Keys)
            {
                Tree.TreeStruct tStruct = (Tree.TreeStruct)arrayWebOnTreeDisk[key];
                if (tStruct.Href.ToLower() == szTreeRoot.ToLower())
                {
                    // Power and its WPower table are created inside the match, which happens at
                    // most once because of the break below.
                    Power p = new Power();
                    Hashtable a = p.WPower;
                    foreach (object key2 in a.Keys)
                    {
                        OperationType[] _ActPTAll = (OperationType[])a[key2];
                        if (InitPower.GetPowerName(key2.ToString()) != c.av(-780735708) && InitPower.GetPowerName(key2.ToString()) != c.av(-781116040))
                        {
                            strHTML.Append(c.av(-780734385));
                            strHTML.Append(c.av(-780670897) + InitPower.GetPowerName(key2.ToString()) + c.av(-780674103));
                            for (int _i = 0; _i < _ActPTAll.Length; _i++)
                            {
                                // Power._IsAllow receives the node's Href as stored (not
                                // lower-cased), an empty second argument, the power key and the
                                // operation. When it grants, c.av(-781044898) is inserted into the
                                // entry; when it refuses, nothing is inserted.
                                bool pIsAllow = Power._IsAllow(tStruct.Href, string.Empty, key2.ToString(), _ActPTAll[_i]);
                                strHTML.Append(c.av(-780670374) + (pIsAllow ? c.av(-781044898) : string.Empty) + c.av(-780670424) + key2.ToString() + c.av(-781019433) +
                                    _ActPTAll[_i].ToString() + c.av(-780670739) + key2.ToString() + c.av(-781019433) + _ActPTAll[_i].ToString() + c.av(-780670736) +
                                    InitPower.GetOperation(_ActPTAll[_i].ToString()) + c.av(-781017131));
                            }
                            strHTML.Append(c.av(-781008498));
                            strHTML.Append(c.av(-781008498));
                        }
                    }
                    strHTML.Append(c.av(-780986851) + popStruct.ID + c.av(-780758999));
                    strHTML.Append(c.av(-780759015));
                    strHTML.Append(c.av(-780670408) + InitLanguage._GetLan(c.av(-781116902)) + c.av(-781046263) + InitLanguage._GetLan(c.av(-781109827)) + c.av(-780670642) + popStruct.ID + c.av(-780670258));
                    strHTML.Append(c.av(-780749179) + InitLanguage._GetLan(c.av(-781116814)) + c.av(-780758902) + InitLanguage._GetLan(c.av(-781116842)) + c.av(-780670318));
                    strHTML.Append(c.av(-781008498));
                    // Only the first matching node is rendered. If none matches, Code is empty and
                    // the pop-up has no rows and no footer.
                    break;
                }
            }
            popStruct.Code = strHTML.ToString();
            string[] popReturn = _GetPop(popStruct);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            // As in the previous power list, strJS stays empty here, so JSCode is the empty
            // string.
            rePop.JSCode = strJS.ToString();
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780670121))//菜单相关-添加菜单--tree_add
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780670121) builds a form of thirteen fields across nn and ic, with three
            // menu entries; several fields are pre-filled from company page settings.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            // Width uses the c.av(-780670155)/c.av(-780670151) pair, which the c.av(-780667639)
            // branch shares.
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780670155) : c.av(-780670151);
            popStruct.Height = c.av(-780988416);
            // In the Help text from the language table, every c.av(-780670207) is replaced by
            // c.av(-781003781) before use.
            popStruct.Help = InitLanguage._GetLan(c.av(-781109696)).Replace(c.av(-780670207), c.av(-781003781));
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[13];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780670179);
            popPara[0].Name = InitLanguage._GetLan(c.av(-781109347));
            popPara[0].Editor = Box.ValueEditor.edText;
            popPara[0].MaxLength = 20;
            popPara[0].Size = 16;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = true;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            // LanOrder decides the replacement in the first field's Info: c.av(-780669972) when
            // LanOrder equals c.av(-780988846), c.av(-780669955) otherwise. The same placeholder,
            // c.av(-781132398), is replaced in both cases.
            if (szCompany.LanOrder == c.av(-780988846))
            {
                popPara[0].Info = InitLanguage._GetLan(c.av(-781111224)).Replace(c.av(-781132398), c.av(-780669972));
            }
            else
            {
                popPara[0].Info = InitLanguage._GetLan(c.av(-781111224)).Replace(c.av(-781132398), c.av(-780669955));
            }
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780670002);
            popPara[1].Name = InitLanguage._GetLan(c.av(-781111122));
            popPara[1].Editor = Box.ValueEditor.edText;
            popPara[1].MaxLength = 80;
            popPara[1].Size = 28;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = true;
            popPara[1].IsVisible = true;
            popPara[1].IsMust = true;
            // The defaults for fields 1 to 4 come from the company's PageTitle, PageWidth,
            // PageDescription and PageKeywords.
            popPara[1].DefaultValue = szCompany.PageTitle;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = InitLanguage._GetLan(c.av(-781111142));
            popPara[1].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[1]);

            popPara[2].Channel = Box.PopChannel.nn;
            popPara[2].Id = c.av(-780669986);
            popPara[2].Name = InitLanguage._GetLan(c.av(-781110957));
            // The width field uses edNumber with at most 4 characters, and carries a fixed
            // DefaultSelect value next to its company default.
            popPara[2].Editor = Box.ValueEditor.edNumber;
            popPara[2].MaxLength = 4;
            popPara[2].Size = 3;
            popPara[2].Rule = Box.ValueRule.rgNone;
            popPara[2].IsEnable = true;
            popPara[2].IsVisible = true;
            popPara[2].IsMust = true;
            popPara[2].DefaultValue = szCompany.PageWidth;
            popPara[2].HelpLink = string.Empty;
            popPara[2].Info = InitLanguage._GetLan(c.av(-781111036));
            popPara[2].DefaultSelect = c.av(-780670035);
            arrayPopPara.Add(popPara[2]);

            popPara[3].Channel = Box.PopChannel.nn;
            popPara[3].Id = c.av(-780670028);
            popPara[3].Name = InitLanguage._GetLan(c.av(-781110827));
            // The fields for description and keywords use edHTML with MaxLength 51 and Size 5.
            // They are the first optional fields in this form (IsMust false).
            popPara[3].Editor = Box.ValueEditor.edHTML;
            popPara[3].MaxLength = 51;
            popPara[3].Size = 5;
            popPara[3].Rule = Box.ValueRule.rgNone;
            popPara[3].IsEnable = true;
            popPara[3].IsVisible = true;
            popPara[3].IsMust = false;
            popPara[3].DefaultValue = szCompany.PageDescription;
            popPara[3].HelpLink = string.Empty;
            popPara[3].Info = InitLanguage._GetLan(c.av(-781110905));
            popPara[3].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[3]);

            popPara[4].Channel = Box.PopChannel.nn;
            popPara[4].Id = c.av(-780670054);
            popPara[4].Name = InitLanguage._GetLan(c.av(-781110700));
            popPara[4].Editor = Box.ValueEditor.edHTML;
            popPara[4].MaxLength = 51;
            popPara[4].Size = 5;
            popPara[4].Rule = Box.ValueRule.rgNone;
            popPara[4].IsEnable = true;
            popPara[4].IsVisible = true;
            popPara[4].IsMust = false;
            popPara[4].DefaultValue = szCompany.PageKeywords;
            popPara[4].HelpLink = string.Empty;
            popPara[4].Info = InitLanguage._GetLan(c.av(-781110784));
            popPara[4].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[4]);

            popPara[5].Channel = Box.PopChannel.ic;
            popPara[5].Id = c.av(-780667796);
            popPara[5].Name = InitLanguage._GetLan(c.av(-781110616));
            // Fields 5 and 6 use the color selector editor on ic and start empty; only field 6 has
            // Info.
            popPara[5].Editor = Box.ValueEditor.edSelectColor;
            popPara[5].MaxLength = 100;
            popPara[5].Size = 20;
            popPara[5].Rule = Box.ValueRule.rgNone;
            popPara[5].IsEnable = true;
            popPara[5].IsVisible = true;
            popPara[5].IsMust = false;
            popPara[5].DefaultValue = string.Empty;
            popPara[5].HelpLink = string.Empty;
            popPara[5].Info = string.Empty;
            popPara[5].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[5]);

            popPara[6].Channel = Box.PopChannel.ic;
            popPara[6].Id = c.av(-780667791);
            popPara[6].Name = InitLanguage._GetLan(c.av(-781110629));
            popPara[6].Editor = Box.ValueEditor.edSelectColor;
            popPara[6].MaxLength = 100;
            popPara[6].Size = 20;
            popPara[6].Rule = Box.ValueRule.rgNone;
            popPara[6].IsEnable = true;
            popPara[6].IsVisible = true;
            popPara[6].IsMust = false;
            popPara[6].DefaultValue = string.Empty;
            popPara[6].HelpLink = string.Empty;
            popPara[6].Info = InitLanguage._GetLan(c.av(-781110451));
            popPara[6].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[6]);

            popPara[7].Channel = Box.PopChannel.ic;
            popPara[7].Id = c.av(-780667835);
            popPara[7].Name = InitLanguage._GetLan(c.av(-781110474));
            popPara[7].Editor = Box.ValueEditor.edText;
            // Field 7 accepts at most 2 characters.
            popPara[7].MaxLength = 2;
            popPara[7].Size = 5;
            popPara[7].Rule = Box.ValueRule.rgNone;
            popPara[7].IsEnable = true;
            popPara[7].IsVisible = true;
            popPara[7].IsMust = false;
            popPara[7].DefaultValue = string.Empty;
            popPara[7].HelpLink = string.Empty;
            popPara[7].Info = InitLanguage._GetLan(c.av(-781110278));
            popPara[7].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[7]);

            popPara[8].Channel = Box.PopChannel.ic;
            popPara[8].Id = c.av(-780667822);
            popPara[8].Name = InitLanguage._GetLan(c.av(-781110398));
            popPara[8].Editor = Box.ValueEditor.edText;
            popPara[8].MaxLength = 6;
            popPara[8].Size = 20;
            popPara[8].Rule = Box.ValueRule.rgNone;
            // Field 8 is disabled and is the only field in the dispatch with IsNotDefaultValue
            // set.
            popPara[8].IsEnable = false;
            popPara[8].IsVisible = true;
            popPara[8].IsMust = false;
            popPara[8].DefaultValue = string.Empty;
            popPara[8].IsNotDefaultValue = true;
            popPara[8].HelpLink = string.Empty;
            popPara[8].Info = InitLanguage._GetLan(c.av(-781108112));
            popPara[8].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[8]);

            popPara[9].Channel = Box.PopChannel.nn;
            popPara[9].Id = c.av(-780667871);
            popPara[9].Name = InitLanguage._GetLan(c.av(-781108210));
            popPara[9].Editor = Box.ValueEditor.edNumber;
            popPara[9].MaxLength = 20;
            popPara[9].Size = 20;
            popPara[9].Rule = Box.ValueRule.rgNone;
            popPara[9].IsEnable = false;
            // Fields 9 and 10 are hidden and disabled. Their DefaultSelect values come from
            // language lookups, while their DefaultValue is empty.
            popPara[9].IsVisible = false;
            popPara[9].IsMust = false;
            popPara[9].DefaultValue = string.Empty;
            popPara[9].HelpLink = string.Empty;
            popPara[9].Info = string.Empty;
            popPara[9].DefaultSelect = InitLanguage._GetLan(c.av(-781107994));
            arrayPopPara.Add(popPara[9]);

            popPara[10].Channel = Box.PopChannel.ic;
            popPara[10].Id = c.av(-780667854);
            popPara[10].Name = InitLanguage._GetLan(c.av(-780736899));
            popPara[10].Editor = Box.ValueEditor.edNumber;
            popPara[10].MaxLength = 20;
            popPara[10].Size = 20;
            popPara[10].Rule = Box.ValueRule.rgNone;
            popPara[10].IsEnable = false;
            popPara[10].IsVisible = false;
            popPara[10].IsMust = false;
            popPara[10].DefaultValue = string.Empty;
            popPara[10].HelpLink = string.Empty;
            popPara[10].Info = string.Empty;
            popPara[10].DefaultSelect = InitLanguage._GetLan(c.av(-780736936));
            arrayPopPara.Add(popPara[10]);

            popPara[11].Channel = Box.PopChannel.ic;
            popPara[11].Id = c.av(-780667904);
            // Fields 11 and 12 take Name and Info directly from c.av values; field 12 uses the
            // edSelectMediauploader editor.
            popPara[11].Name = c.av(-780667873);
            popPara[11].Editor = Box.ValueEditor.edText;
            popPara[11].MaxLength = 30;
            popPara[11].Size = 20;
            popPara[11].Rule = Box.ValueRule.rgNone;
            popPara[11].IsEnable = true;
            popPara[11].IsVisible = true;
            popPara[11].IsMust = false;
            popPara[11].DefaultValue = string.Empty;
            popPara[11].HelpLink = string.Empty;
            popPara[11].Info = c.av(-780667674);
            popPara[11].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[11]);

            popPara[12].Channel = Box.PopChannel.ic;
            popPara[12].Id = c.av(-780667729);
            popPara[12].Name = c.av(-780667724);
            popPara[12].Editor = Box.ValueEditor.edSelectMediauploader;
            popPara[12].MaxLength = 30;
            popPara[12].Size = 20;
            popPara[12].Rule = Box.ValueRule.rgNone;
            popPara[12].IsEnable = true;
            popPara[12].IsVisible = true;
            popPara[12].IsMust = false;
            popPara[12].DefaultValue = string.Empty;
            popPara[12].HelpLink = string.Empty;
            popPara[12].Info = c.av(-780667745);
            popPara[12].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[12]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = InitLanguage._GetLan(c.av(-781108014));
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.ic;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781116678));
            arrayPopMenu.Add(popMenu[1]);
            popMenu[2].Chanel = Box.PopChannel.fc;
            popMenu[2].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[2]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780667552))//菜单相关-更新菜单--tree_update
        {
            #region InitPop
            //定义POP
            string szTreeRoot = _Init._IsEmpty(_GetRequestForm(c.av(-780674404))) ? string.Empty : _GetRequestForm(c.av(-780674404));
            // Key c.av(-780667552) builds a three-field form whose first field shows the posted
            // node path without its query string.
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            // Its Width pair is c.av(-780667534) for the matching language and c.av(-780673029)
            // otherwise.
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780667534) : c.av(-780673029);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = InitLanguage._GetLan(c.av(-781108081));
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[3];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780667570);
            popPara[0].Name = InitLanguage._GetLan(c.av(-781107852));
            popPara[0].Editor = Box.ValueEditor.edText;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            // Field 0 is disabled and required.
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            // Splitting on '?' always yields at least one element, so index 0 is safe.
            // "list.aspx?id=7" gives "list.aspx", a value with no '?' is kept whole, and
            // string.Empty stays string.Empty.
            popPara[0].DefaultValue = szTreeRoot.Split(char.Parse("?"))[0];
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.ic;
            popPara[1].Id = c.av(-780667565);
            popPara[1].Name = InitLanguage._GetLan(c.av(-781107888));
            popPara[1].Editor = Box.ValueEditor.edText;
            popPara[1].MaxLength = 6;
            popPara[1].Size = 20;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = false;
            popPara[1].IsVisible = true;
            popPara[1].IsMust = false;
            popPara[1].DefaultValue = string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = InitLanguage._GetLan(c.av(-781107924));
            popPara[1].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[1]);

            popPara[2].Channel = Box.PopChannel.nn;
            popPara[2].Id = c.av(-780667592);
            popPara[2].Name = InitLanguage._GetLan(c.av(-780736873));
            popPara[2].Editor = Box.ValueEditor.edNumber;
            popPara[2].MaxLength = 10;
            popPara[2].Size = 10;
            popPara[2].Rule = Box.ValueRule.rgNone;
            popPara[2].IsEnable = true;
            // Field 2 is enabled and required but not visible, and its DefaultValue comes from a
            // language lookup.
            popPara[2].IsVisible = false;
            popPara[2].IsMust = true;
            popPara[2].DefaultValue = InitLanguage._GetLan(c.av(-780736650));
            popPara[2].HelpLink = string.Empty;
            popPara[2].Info = InitLanguage._GetLan(c.av(-780736687));
            // Here LanOrder is compared with c.av(-780783540), a different key from the
            // c.av(-780988846) used by the c.av(-780670121) form, to choose between two
            // DefaultSelect lookups.
            if (szCompany.LanOrder == c.av(-780783540))
            {
                popPara[2].DefaultSelect = InitLanguage._GetLan(c.av(-780736748));
            }
            else
            {
                popPara[2].DefaultSelect = InitLanguage._GetLan(c.av(-780736567));
            }
            arrayPopPara.Add(popPara[2]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = InitLanguage._GetLan(c.av(-781107718));
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.ic;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117221));
            arrayPopMenu.Add(popMenu[1]);
            popMenu[2].Chanel = Box.PopChannel.fc;
            popMenu[2].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[2]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780667639))//菜单相关-地址转换
        {
            #region InitPop
            // Key c.av(-780667639) reads an existing page named by the posted c.av(-780674757)
            // value and pre-fills page settings from its markup. The two-argument _GetRequestForm
            // supplies string.Empty as the fallback.
            string szWebPath = _GetRequestForm(c.av(-780674757), string.Empty);
            // p_s is assigned only when a path is present, and it is read only inside that block.
            string[] p_s;
            // Title, keywords, description, background, background color and width start from
            // company settings. Every other value starts empty and stays empty when no path is
            // posted.
            string to_title = szCompany.PageTitle;
            string to_keyword = szCompany.PageKeywords;
            string to_description = szCompany.PageDescription;
            string to_description_content = string.Empty;
            string to_background = szCompany.PageBackground;
            string to_background_img = string.Empty;
            string to_menu_img_repeat = string.Empty;
            string to_menu_color = string.Empty;
            string to_menu_img_x = string.Empty;
            string to_language_img = string.Empty;
            string to_language_img_repeat = string.Empty;
            string to_div_color = string.Empty;
            string to_background_color = szCompany.DivBackground;
            string to_width = szCompany.PageWidth;
            string to_body_size = string.Empty;
            string to_div_option = string.Empty;
            string to_language = string.Empty;
            string to_language_other_url = string.Empty;

            // The query string is stripped before use, so "news.aspx?id=3" becomes "news.aspx".
            szWebPath = szWebPath.Split(char.Parse("?"))[0];

            if (!_Init._IsEmpty(szWebPath))
            {
                // One Text instance serves every ExtractBetween call in the block.
                Text t = new Text();
                // _GetWebHeadAndFootAndBody returns an array of page parts. Element 0 is searched
                // for the title, keywords, description and the div settings, and element 1 for the
                // language values, so both elements must exist.
                p_s = _GetWebHeadAndFootAndBody(szWebPath);
                // The title is what ExtractBetween yields for c.av(-781006824) and
                // c.av(-781006826). Every occurrence of c.av(-780988769) followed by
                // Info.SysInfo.FullEnName is then removed from it.
                to_title = t.ExtractBetween(p_s[0], c.av(-781006824), c.av(-781006826));
                to_title = to_title.Replace(c.av(-780988769) + Info.SysInfo.FullEnName + string.Empty, string.Empty);
                // Keywords and description share the end marker c.av(-780955809) and differ only
                // in their start markers.
                to_keyword = t.ExtractBetween(p_s[0], c.av(-781006679), c.av(-780955809));
                to_description = t.ExtractBetween(p_s[0], c.av(-781006619), c.av(-780955809));
                // to_description_content is lower-cased once, so every value extracted from it
                // below is lower-case even before its own ToLower.
                to_description_content = t.ExtractBetween(p_s[0], c.av(-780667621), c.av(-780955809)).ToLower();
                // The company background is cleared here, so a page whose markup lacks these
                // markers ends with empty values rather than company ones.
                to_background = string.Empty;
                to_background_img = string.Empty;
                to_menu_img_repeat = string.Empty;
                try
                {
                    // The background value is found in up to three tries. The first uses
                    // c.av(-780667409) to c.av(-781017034). If the result lacks either
                    // c.av(-780667407) or c.av(-780667444), a second try uses c.av(-780667450) to
                    // c.av(-780667475). If the value is still empty, the first pair is tried
                    // again. Each try has its own empty catch, so a try that throws keeps the
                    // previous value.
                    to_background = t.ExtractBetween(to_description_content, c.av(-780667409), c.av(-781017034)).ToLower();
                }
                catch { }
                // The condition ORs two absence checks, so the second try runs unless both
                // substrings are present.
                if ((to_background.ToLower().IndexOf(c.av(-780667407)) == -1 || to_background.ToLower().IndexOf(c.av(-780667444)) == -1))
                {
                    try
                    {
                        to_background = t.ExtractBetween(to_description_content, c.av(-780667450), c.av(-780667475)).ToLower();
                    }
                    catch { }
                }
                if (_Init._IsEmpty(to_background))
                {
                    try
                    {
                        to_background = t.ExtractBetween(to_description_content, c.av(-780667409), c.av(-781017034)).ToLower();
                    }
                    catch { }
                }
                try
                {
                    // The image value found here is kept as extracted only if the repeat
                    // extraction below throws. Otherwise it becomes c.av(-780667481) when
                    // non-empty, and string.Empty when empty.
                    to_background_img = t.ExtractBetween(to_description_content, c.av(-781041565), c.av(-781017034)).ToLower();
                }
                catch { }
                try
                {
                    // This repeat value shares its start marker, c.av(-781039718), with the menu x
                    // value and the language repeat value below. All three use end marker
                    // c.av(-781017034).
                    to_menu_img_repeat = t.ExtractBetween(to_description_content, c.av(-781039718), c.av(-781017034)).ToLower();
                    // This line runs only when the extraction above succeeded. It uses the earlier
                    // image value only to choose between c.av(-780667481) and string.Empty.
                    to_background_img = _Init._IsEmpty(to_background_img) ? string.Empty : c.av(-780667481);
                }
                catch { }
                to_body_size = string.Empty;
                try
                {
                    // The body size is read from the lower-cased content, and both
                    // c.av(-781017074) and c.av(-781017081) are removed from it. An exception
                    // leaves it empty.
                    to_body_size = t.ExtractBetween(to_description_content.ToLower(), c.av(-780667512), c.av(-781017034));
                    to_body_size = to_body_size.ToLower().Replace(c.av(-781017074), string.Empty).Replace(c.av(-781017081), string.Empty);
                }
                catch { }
                // The div settings come from element 0 under start marker c.av(-780667494) and are
                // lower-cased. They then go through the same try cascade as the background,
                // producing background color, menu color, menu x value and width.
                to_div_color = t.ExtractBetween(p_s[0], c.av(-780667494), c.av(-780955809)).ToLower();
                // The company background color and width are cleared here, so they are replaced by
                // whatever the div settings hold, empty included.
                to_background_color = string.Empty;
                to_width = string.Empty;
                to_menu_color = string.Empty;
                to_menu_img_x = string.Empty;
                try
                {
                    // The background-color cascade applies the same three marker pairs as the
                    // background cascade, this time to to_div_color.
                    to_background_color = t.ExtractBetween(to_div_color, c.av(-780667409), c.av(-781017034)).ToLower();
                }
                catch { }
                if ((to_background_color.ToLower().IndexOf(c.av(-780667407)) == -1 || to_background_color.ToLower().IndexOf(c.av(-780667444)) == -1))
                {
                    try
                    {
                        to_background_color = t.ExtractBetween(to_div_color, c.av(-780667450), c.av(-780667475)).ToLower();
                    }
                    catch { }
                }
                if (_Init._IsEmpty(to_background_color))
                {
                    try
                    {
                        to_background_color = t.ExtractBetween(to_div_color, c.av(-780667409), c.av(-781017034)).ToLower();
                    }
                    catch { }
                }
                try
                {
                    to_menu_color = t.ExtractBetween(to_div_color, c.av(-781041565), c.av(-781017034)).ToLower();
                }
                catch { }
                try
                {
                    to_menu_img_x = t.ExtractBetween(to_div_color, c.av(-781039718), c.av(-781017034)).ToLower();
                    // As with the background image, the menu color becomes c.av(-780667481) or
                    // string.Empty once the x-value extraction succeeds.
                    to_menu_color = _Init._IsEmpty(to_menu_color) ? string.Empty : c.av(-780667481);
                }
                catch { }
                try
                {
                    // Width uses start marker c.av(-781017031) and has the same two substrings
                    // removed as the body size.
                    to_width = t.ExtractBetween(to_div_color.ToLower(), c.av(-781017031), c.av(-781017034));
                    to_width = to_width.ToLower().Replace(c.av(-781017074), string.Empty).Replace(c.av(-781017081), string.Empty);
                }
                catch { }
                try
                {
                    // to_div_option ends as string.Empty when the extracted value equals
                    // c.av(-780988416), the value every branch uses for Height, and as
                    // c.av(-780667314) for any other value. An exception leaves it empty.
                    to_div_option = t.ExtractBetween(to_div_color.ToLower(), c.av(-780667269), c.av(-781017034));
                    to_div_option = to_div_option == c.av(-780988416) ? string.Empty : c.av(-780667314);
                }
                catch { }
                #region 附加任务
                // Language values come from element 1: the language name under c.av(-780986842),
                // then the other URL through the same three-try cascade, then image and repeat. As
                // before, the image collapses to c.av(-780667303) or string.Empty once the repeat
                // read succeeds.
                to_language = t.ExtractBetween(p_s[1], c.av(-780986842), c.av(-780955809));
                try
                {
                    // The other URL is searched in a lower-cased copy of element 1.
                    to_language_other_url = t.ExtractBetween(p_s[1].ToLower(), c.av(-780667409), c.av(-781017034)).ToLower();
                }
                catch { }
                if ((to_language_other_url.ToLower().IndexOf(c.av(-780667407)) == -1 || to_language_other_url.ToLower().IndexOf(c.av(-780667444)) == -1))
                {
                    try
                    {
                        to_language_other_url = t.ExtractBetween(p_s[1].ToLower(), c.av(-780667450), c.av(-780667475)).ToLower();
                    }
                    catch { }
                }
                if (_Init._IsEmpty(to_language_other_url))
                {
                    try
                    {
                        to_language_other_url = t.ExtractBetween(p_s[1].ToLower(), c.av(-780667409), c.av(-781017034)).ToLower();
                    }
                    catch { }
                }
                try
                {
                    to_language_img = t.ExtractBetween(p_s[1].ToLower(), c.av(-781041565), c.av(-781017034)).ToLower();
                }
                catch { }
                try
                {
                    to_language_img_repeat = t.ExtractBetween(p_s[1].ToLower(), c.av(-781039718), c.av(-781017034)).ToLower();
                    to_language_img = _Init._IsEmpty(to_language_img) ? string.Empty : c.av(-780667303);
                }
                catch { }
                #endregion
                #region 开始替换
                // Finally, every c.av(-781003124) is removed from background, background color,
                // other URL, title, keywords and description. The first three are tested with
                // _IsEmpty first; the last three are not.
                to_background = _Init._IsEmpty(to_background) ? string.Empty : to_background.Replace(c.av(-781003124), string.Empty);
                to_background_color = _Init._IsEmpty(to_background_color) ? string.Empty : to_background_color.Replace(c.av(-781003124), string.Empty);
                to_language_other_url = _Init._IsEmpty(to_language_other_url) ? string.Empty : to_language_other_url.Replace(c.av(-781003124), string.Empty);
                to_title = to_title.Replace(c.av(-781003124), string.Empty);
                to_keyword = to_keyword.Replace(c.av(-781003124), string.Empty);
                to_description = to_description.Replace(c.av(-781003124), string.Empty);
                #endregion
            }
            #region InitPop
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780670155) : c.av(-780670151);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = InitLanguage._GetLan(c.av(-781107512));
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[11];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780667347);
            popPara[0].Name = InitLanguage._GetLan(c.av(-781109347));
            popPara[0].Editor = Box.ValueEditor.edText;
            popPara[0].MaxLength = 20;
            popPara[0].Size = 28;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            // With no posted path, field 0 shows a language placeholder and its Info gets
            // c.av(-780667331) appended. With a posted path, it shows the stripped path. The field
            // is disabled either way.
            popPara[0].DefaultValue = _Init._IsEmpty(szWebPath) ? InitLanguage._GetLan(c.av(-780741630)) : szWebPath;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = InitLanguage._GetLan(c.av(-781107497)) + (_Init._IsEmpty(szWebPath) ? c.av(-780667331) : string.Empty);
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780667174);
            popPara[1].Name = InitLanguage._GetLan(c.av(-781111122));
            popPara[1].Editor = Box.ValueEditor.edText;
            popPara[1].MaxLength = 80;
            popPara[1].Size = 28;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = true;
            popPara[1].IsVisible = true;
            popPara[1].IsMust = true;
            // Fields 1 to 4 show title, width, description and keywords. With no posted path,
            // these are the company values set at the top.
            popPara[1].DefaultValue = to_title;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = InitLanguage._GetLan(c.av(-781111142));
            arrayPopPara.Add(popPara[1]);

            popPara[2].Channel = Box.PopChannel.nn;
            popPara[2].Id = c.av(-780667221);
            popPara[2].Name = InitLanguage._GetLan(c.av(-781110957));
            popPara[2].Editor = Box.ValueEditor.edNumber;
            popPara[2].MaxLength = 4;
            popPara[2].Size = 3;
            popPara[2].Rule = Box.ValueRule.rgNone;
            popPara[2].IsEnable = true;
            popPara[2].IsVisible = true;
            popPara[2].IsMust = true;
            // Width here is to_width. With a posted path, it is empty unless the div settings
            // supplied one.
            popPara[2].DefaultValue = to_width;
            popPara[2].HelpLink = string.Empty;
            popPara[2].Info = InitLanguage._GetLan(c.av(-781111036));
            popPara[2].DefaultSelect = c.av(-780670035);
            arrayPopPara.Add(popPara[2]);

            popPara[3].Channel = Box.PopChannel.nn;
            popPara[3].Id = c.av(-780667205);
            popPara[3].Name = InitLanguage._GetLan(c.av(-781110827));
            popPara[3].Editor = Box.ValueEditor.edHTML;
            popPara[3].MaxLength = 51;
            popPara[3].Size = 5;
            popPara[3].Rule = Box.ValueRule.rgNone;
            popPara[3].IsEnable = true;
            popPara[3].IsVisible = true;
            popPara[3].IsMust = false;
            popPara[3].DefaultValue = to_description;
            popPara[3].HelpLink = string.Empty;
            popPara[3].Info = InitLanguage._GetLan(c.av(-781110905));
            popPara[3].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[3]);

            popPara[4].Channel = Box.PopChannel.nn;
            popPara[4].Id = c.av(-780667262);
            popPara[4].Name = InitLanguage._GetLan(c.av(-781110700));
            popPara[4].Editor = Box.ValueEditor.edHTML;
            popPara[4].MaxLength = 51;
            popPara[4].Size = 5;
            popPara[4].Rule = Box.ValueRule.rgNone;
            popPara[4].IsEnable = true;
            popPara[4].IsVisible = true;
            popPara[4].IsMust = false;
            popPara[4].DefaultValue = to_keyword;
            popPara[4].HelpLink = string.Empty;
            popPara[4].Info = InitLanguage._GetLan(c.av(-781110784));
            popPara[4].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[4]);

            popPara[5].Channel = Box.PopChannel.ic;
            popPara[5].Id = c.av(-780667243);
            popPara[5].Name = InitLanguage._GetLan(c.av(-781110616));
            popPara[5].Editor = Box.ValueEditor.edSelectColor;
            popPara[5].MaxLength = 100;
            popPara[5].Size = 20;
            popPara[5].Rule = Box.ValueRule.rgNone;
            popPara[5].IsEnable = true;
            popPara[5].IsVisible = true;
            popPara[5].IsMust = false;
            popPara[5].DefaultValue = to_background;
            popPara[5].HelpLink = string.Empty;
            popPara[5].Info = string.Empty;
            // The background field's DefaultSelect packs two values into one string, the image and
            // then the repeat value, joined by c.av(-781003249) and both lower-cased. Fields 6 and
            // 10 pack their pairs the same way.
            popPara[5].DefaultSelect = to_background_img.ToLower() + c.av(-781003249) + to_menu_img_repeat.ToLower();
            arrayPopPara.Add(popPara[5]);

            popPara[6].Channel = Box.PopChannel.ic;
            popPara[6].Id = c.av(-780667013);
            popPara[6].Name = InitLanguage._GetLan(c.av(-781110629));
            popPara[6].Editor = Box.ValueEditor.edSelectColor;
            popPara[6].MaxLength = 100;
            popPara[6].Size = 20;
            popPara[6].Rule = Box.ValueRule.rgNone;
            popPara[6].IsEnable = true;
            popPara[6].IsVisible = true;
            popPara[6].IsMust = false;
            popPara[6].DefaultValue = to_background_color;
            popPara[6].HelpLink = string.Empty;
            popPara[6].Info = InitLanguage._GetLan(c.av(-781110451));
            popPara[6].DefaultSelect = to_menu_color.ToLower() + c.av(-781003249) + to_menu_img_x.ToLower();
            arrayPopPara.Add(popPara[6]);

            popPara[7].Channel = Box.PopChannel.ic;
            popPara[7].Id = c.av(-780667072);
            popPara[7].Name = InitLanguage._GetLan(c.av(-781110474));
            popPara[7].Editor = Box.ValueEditor.edText;
            popPara[7].MaxLength = 2;
            popPara[7].Size = 5;
            popPara[7].Rule = Box.ValueRule.rgNone;
            popPara[7].IsEnable = true;
            popPara[7].IsVisible = true;
            popPara[7].IsMust = false;
            popPara[7].DefaultValue = to_body_size;
            popPara[7].HelpLink = string.Empty;
            popPara[7].Info = InitLanguage._GetLan(c.av(-781110278));
            popPara[7].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[7]);

            popPara[8].Channel = Box.PopChannel.ic;
            popPara[8].Id = c.av(-780667042);
            popPara[8].Name = InitLanguage._GetLan(c.av(-780736899));
            popPara[8].Editor = Box.ValueEditor.edNumber;
            popPara[8].MaxLength = 20;
            popPara[8].Size = 20;
            popPara[8].Rule = Box.ValueRule.rgNone;
            popPara[8].IsEnable = false;
            popPara[8].IsVisible = false;
            popPara[8].IsMust = false;
            // Field 8 is hidden and disabled. Its DefaultValue is the div option computed above,
            // and its DefaultSelect is a fixed c.av value.
            popPara[8].DefaultValue = to_div_option;
            popPara[8].HelpLink = string.Empty;
            popPara[8].Info = string.Empty;
            popPara[8].DefaultSelect = c.av(-780736940);
            arrayPopPara.Add(popPara[8]);

            popPara[9].Channel = Box.PopChannel.ic;
            popPara[9].Id = c.av(-780667091);
            popPara[9].Name = c.av(-780667873);
            popPara[9].Editor = Box.ValueEditor.edText;
            popPara[9].MaxLength = 30;
            popPara[9].Size = 20;
            popPara[9].Rule = Box.ValueRule.rgNone;
            popPara[9].IsEnable = true;
            popPara[9].IsVisible = true;
            popPara[9].IsMust = false;
            popPara[9].DefaultValue = to_language;
            popPara[9].HelpLink = string.Empty;
            popPara[9].Info = c.av(-780667674);
            popPara[9].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[9]);

            popPara[10].Channel = Box.PopChannel.ic;
            popPara[10].Id = c.av(-780667075);
            popPara[10].Name = c.av(-780667724);
            popPara[10].Editor = Box.ValueEditor.edSelectMediauploader;
            popPara[10].MaxLength = 100;
            popPara[10].Size = 20;
            popPara[10].Rule = Box.ValueRule.rgNone;
            popPara[10].IsEnable = true;
            popPara[10].IsVisible = true;
            popPara[10].IsMust = false;
            popPara[10].DefaultValue = to_language_other_url;
            popPara[10].HelpLink = string.Empty;
            popPara[10].Info = c.av(-780667745);
            popPara[10].DefaultSelect = to_language_img.ToLower() + c.av(-781003249) + to_language_img_repeat.ToLower();
            arrayPopPara.Add(popPara[10]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = InitLanguage._GetLan(c.av(-781107549));
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.ic;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781116678));
            arrayPopMenu.Add(popMenu[1]);
            popMenu[2].Chanel = Box.PopChannel.fc;
            popMenu[2].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[2]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
            #endregion
        }
        else if (szId.ToLower() == c.av(-780667133))//菜单相关-地址转换--可编辑
        {
            #region InitPop
            // Key c.av(-780667133) is a reduced form of the previous branch. It reads only title,
            // keywords and description, offers three fields, and has two menu entries.
            string szWebPath = _GetRequestForm(c.av(-780674757), string.Empty);
            string[] p_s = null;
            string to_title = szCompany.PageTitle;
            string to_keyword = szCompany.PageKeywords;
            string to_description = szCompany.PageDescription;
            // The query string is cut the same way, and an empty path keeps the company values.
            szWebPath = szWebPath.Split(char.Parse("?"))[0];

            if (!_Init._IsEmpty(szWebPath))
            {
                Text t = new Text();
                p_s = _GetWebHeadAndFootAndBody(szWebPath);
                // Title, keywords and description are read with the same markers as in the
                // c.av(-780667639) branch, and the same c.av(-781003124) removal follows.
                to_title = t.ExtractBetween(p_s[0], c.av(-781006824), c.av(-781006826));
                to_title = to_title.Replace(c.av(-780988769) + Info.SysInfo.FullEnName + string.Empty, string.Empty);
                to_keyword = t.ExtractBetween(p_s[0], c.av(-781006679), c.av(-780955809));
                to_description = t.ExtractBetween(p_s[0], c.av(-781006619), c.av(-780955809));


                to_title = to_title.Replace(c.av(-781003124), string.Empty);
                to_keyword = to_keyword.Replace(c.av(-781003124), string.Empty);
                to_description = to_description.Replace(c.av(-781003124), string.Empty);
            }
            #region InitPop
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            // This form and the next one use the c.av(-780666910)/c.av(-780667114) width pair.
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780666910) : c.av(-780667114);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780666882);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[3];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780666925);
            popPara[0].Name = InitLanguage._GetLan(c.av(-781109347));
            popPara[0].Editor = Box.ValueEditor.edText;
            popPara[0].MaxLength = 20;
            popPara[0].Size = 16;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            // With no path, field 0 shows the same language placeholder as before, but its Info
            // gets no extra text.
            popPara[0].DefaultValue = _Init._IsEmpty(szWebPath) ? InitLanguage._GetLan(c.av(-780741630)) : szWebPath;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = InitLanguage._GetLan(c.av(-781107497));
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780666973);
            popPara[1].Name = InitLanguage._GetLan(c.av(-781110827));
            popPara[1].Editor = Box.ValueEditor.edHTML;
            popPara[1].MaxLength = 51;
            popPara[1].Size = 5;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = true;
            popPara[1].IsVisible = true;
            popPara[1].IsMust = false;
            popPara[1].DefaultValue = to_description;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = InitLanguage._GetLan(c.av(-781110905));
            popPara[1].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[1]);

            popPara[2].Channel = Box.PopChannel.nn;
            popPara[2].Id = c.av(-780666998);
            popPara[2].Name = InitLanguage._GetLan(c.av(-781110700));
            popPara[2].Editor = Box.ValueEditor.edHTML;
            popPara[2].MaxLength = 51;
            popPara[2].Size = 5;
            popPara[2].Rule = Box.ValueRule.rgNone;
            popPara[2].IsEnable = true;
            popPara[2].IsVisible = true;
            popPara[2].IsMust = false;
            popPara[2].DefaultValue = to_keyword;
            popPara[2].HelpLink = string.Empty;
            popPara[2].Info = InitLanguage._GetLan(c.av(-781110784));
            popPara[2].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[2]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[2];
            // Only two menu entries are used, nn and fc, and the first one's title is a c.av
            // value.
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780666979);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
            #endregion
        }
        else if (szId.ToLower() == c.av(-780668816))//导航相关--导航编辑--favorites_view
        {
            #region InitPop
            //定义POP
            Text t = new Text();
            // Key c.av(-780668816) reads a file whose path is the app setting under
            // c.av(-781020940) plus a fixed suffix, then pre-fills four fields from it. The
            // setting must exist, since its value is used through ToString.
            string szXmlPath = ConfigurationManager.AppSettings[c.av(-781020940)].ToString() + c.av(-781020341);
            string szInfo = _Init._GetFileCode(szXmlPath);
            // The text is cut from the first occurrence of c.av(-780668864) to its end, so
            // anything before that marker is ignored. The marker must be present for Substring to
            // accept the start index.
            int i2 = szInfo.IndexOf(c.av(-780668864));
            szInfo = szInfo.Substring(i2, szInfo.Length - i2);
            // All four values are extracted from the lower-cased text, so they come back
            // lower-case.
            string o_favorites_title_private = t.ExtractBetween(szInfo.ToLower(), c.av(-780668845), c.av(-781005629));
            // Each value then has c.av(-781003124) removed. If that step throws, the value becomes
            // string.Empty.
            try
            {
                o_favorites_title_private = o_favorites_title_private.Replace(c.av(-781003124), string.Empty);
            }
            catch { o_favorites_title_private = string.Empty; }
            string o_favorites_link_private = t.ExtractBetween(szInfo.ToLower(), c.av(-780668896), c.av(-781005629));
            try
            {
                o_favorites_link_private = o_favorites_link_private.Replace(c.av(-781003124), string.Empty);
            }
            catch { o_favorites_link_private = string.Empty; }
            string o_favorites_title_tencent = t.ExtractBetween(szInfo.ToLower(), c.av(-780668865), c.av(-781005629));
            try
            {
                o_favorites_title_tencent = o_favorites_title_tencent.Replace(c.av(-781003124), string.Empty);
            }
            catch { o_favorites_title_tencent = string.Empty; }
            string o_favorites_link_tencent = t.ExtractBetween(szInfo.ToLower(), c.av(-780668927), c.av(-781005629));
            try
            {
                o_favorites_link_tencent = o_favorites_link_tencent.Replace(c.av(-781003124), string.Empty);
            }
            catch { o_favorites_link_tencent = string.Empty; }

            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780666910) : c.av(-780667114);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780668911);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[4];
            // The four fields are all optional edHTML values of up to 200 characters. Their Name
            // and Info are c.av values rather than language lookups.
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780668710);
            popPara[0].Name = c.av(-780668760);
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 16;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = true;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = false;
            popPara[0].DefaultValue = o_favorites_title_private;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = c.av(-780668761);
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780668564);
            popPara[1].Name = c.av(-780668550);
            popPara[1].Editor = Box.ValueEditor.edHTML;
            popPara[1].MaxLength = 200;
            popPara[1].Size = 28;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = true;
            popPara[1].IsVisible = true;
            popPara[1].IsMust = false;
            popPara[1].DefaultValue = o_favorites_link_private;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = c.av(-780668599);
            arrayPopPara.Add(popPara[1]);

            popPara[2].Channel = Box.PopChannel.nn;
            popPara[2].Id = c.av(-780668624);
            popPara[2].Name = c.av(-780668671);
            popPara[2].Editor = Box.ValueEditor.edHTML;
            popPara[2].MaxLength = 200;
            popPara[2].Size = 3;
            popPara[2].Rule = Box.ValueRule.rgNone;
            popPara[2].IsEnable = true;
            popPara[2].IsVisible = true;
            popPara[2].IsMust = false;
            popPara[2].DefaultValue = o_favorites_title_tencent;
            popPara[2].HelpLink = string.Empty;
            popPara[2].Info = c.av(-780668650);
            popPara[2].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[2]);

            popPara[3].Channel = Box.PopChannel.nn;
            popPara[3].Id = c.av(-780668461);
            popPara[3].Name = c.av(-780668510);
            popPara[3].Editor = Box.ValueEditor.edHTML;
            popPara[3].MaxLength = 200;
            popPara[3].Size = 5;
            popPara[3].Rule = Box.ValueRule.rgNone;
            popPara[3].IsEnable = true;
            popPara[3].IsVisible = true;
            popPara[3].IsMust = false;
            popPara[3].DefaultValue = o_favorites_link_tencent;
            popPara[3].HelpLink = string.Empty;
            popPara[3].Info = c.av(-780668491);
            popPara[3].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[3]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[2];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780668290);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780668347))//导航相关--添加标签--favorites_add
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780668347) builds a form with a required name field and a disabled
            // optional ic field, plus menu entries for nn, ic and fc.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = InitLanguage._GetLan(c.av(-781107790));
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780668331);
            popPara[0].Name = InitLanguage._GetLan(c.av(-781107616));
            popPara[0].Editor = Box.ValueEditor.edText;
            popPara[0].MaxLength = 20;
            popPara[0].Size = 20;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = true;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = c.av(-780668359);
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.ic;
            popPara[1].Id = c.av(-780668394);
            popPara[1].Name = InitLanguage._GetLan(c.av(-781107671));
            popPara[1].Editor = Box.ValueEditor.edText;
            popPara[1].MaxLength = 6;
            popPara[1].Size = 20;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = false;
            popPara[1].IsVisible = true;
            popPara[1].IsMust = false;
            popPara[1].DefaultValue = string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = InitLanguage._GetLan(c.av(-781107660));
            popPara[1].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[1]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = InitLanguage._GetLan(c.av(-781107691));
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.ic;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117221));
            arrayPopMenu.Add(popMenu[1]);
            popMenu[2].Chanel = Box.PopChannel.fc;
            popMenu[2].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[2]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780668167))//导航相关--导航菜单属性--favorites_view
        {
            #region InitPop
            _GetRequestForm(c.av(-780674757), string.Empty);
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780668167) looks up a web tree node by the posted c.av(-780674757) value
            // and shows its Href, Target and RID.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780671088) : c.av(-780673029);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780668215);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            string szTreeRoot = _GetRequestForm(c.av(-780674757), string.Empty);
            // _Tree._GetWebTree returns a TreeStruct for the posted value. Its Href, Target and
            // RID become the defaults of the three fields.
            Tree.TreeStruct tStruct = _Tree._GetWebTree(szTreeRoot);
            string tPath = tStruct.Href;

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[3];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780668208);
            popPara[0].Name = c.av(-780668256);
            popPara[0].Editor = Box.ValueEditor.edText;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 20;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = true;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = tPath;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = c.av(-780668239);
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780668040);
            popPara[1].Name = InitLanguage._GetLan(c.av(-781108210));
            popPara[1].Editor = Box.ValueEditor.edNumber;
            popPara[1].MaxLength = 20;
            popPara[1].Size = 20;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = false;
            popPara[1].IsVisible = false;
            popPara[1].IsMust = false;
            // Target goes into a hidden, disabled edNumber field whose DefaultSelect uses the same
            // language lookup, c.av(-781107994), as field 9 of the c.av(-780670121) form.
            popPara[1].DefaultValue = tStruct.Target;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = string.Empty;
            popPara[1].DefaultSelect = InitLanguage._GetLan(c.av(-781107994));
            arrayPopPara.Add(popPara[1]);

            popPara[2].Channel = Box.PopChannel.ic;
            popPara[2].Id = c.av(-780668086);
            popPara[2].Name = c.av(-781110370);
            popPara[2].Editor = Box.ValueEditor.edText;
            popPara[2].MaxLength = 6;
            popPara[2].Size = 20;
            popPara[2].Rule = Box.ValueRule.rgNone;
            popPara[2].IsEnable = false;
            popPara[2].IsVisible = true;
            popPara[2].IsMust = false;
            // RID is shown disabled in field 2, with at most 6 characters.
            popPara[2].DefaultValue = tStruct.RID;
            popPara[2].HelpLink = string.Empty;
            popPara[2].Info = c.av(-780668070);
            popPara[2].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[2]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780668103);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.ic;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117221));
            arrayPopMenu.Add(popMenu[1]);
            popMenu[2].Chanel = Box.PopChannel.fc;
            popMenu[2].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[2]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780668158))//导航相关--导航菜单--favorites_add--可编辑
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780668158) builds a form with one disabled field whose default depends on
            // LanOrder, as part of its Help text does.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780671088) : c.av(-780673029);
            popStruct.Height = c.av(-780988416);
            // Help is built from three pieces: a fixed start, then c.av(-780737256) or
            // c.av(-780740973) depending on whether LanOrder equals c.av(-780783540), then a fixed
            // end.
            popStruct.Help = c.av(-780668142) + (szCompany.LanOrder == c.av(-780783540) ? c.av(-780737256) : c.av(-780740973)) + c.av(-780667969);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[1];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780665772);
            popPara[0].Name = c.av(-781117301);
            popPara[0].Editor = Box.ValueEditor.edText;
            popPara[0].MaxLength = 6;
            popPara[0].Size = 20;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = false;
            // The field's default follows the same LanOrder test.
            if (szCompany.LanOrder == c.av(-780783540))
            {
                popPara[0].DefaultValue = c.av(-780665821);
            }
            else
            {
                popPara[0].DefaultValue = c.av(-780665844);
            }
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = c.av(-780665835);
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[2];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780665668);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780665703))//导航相关--添加收藏--favorites_view--可编辑
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780665703) builds a form with one disabled required edHTML field and two
            // menu entries. popMenu has three slots, but only two are added.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780665491);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[1];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780988733);
            popPara[0].Name = c.av(-780665488);
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780665491);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780665521))//导航相关--收藏编辑--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780665521) builds a form with a disabled edHTML field and a hidden
            // edNumber field whose choices come from GetTreeSelect.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780671088) : c.av(-780667534);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780665518);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780665563);
            popPara[0].Name = c.av(-780665488);
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780665545);
            popPara[1].Name = c.av(-780665595);
            popPara[1].Editor = Box.ValueEditor.edNumber;
            popPara[1].MaxLength = 100;
            popPara[1].Size = 25;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = true;
            popPara[1].IsVisible = false;
            popPara[1].IsMust = false;
            popPara[1].DefaultValue = string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = c.av(-780665578);
            // GetTreeSelect(string.Empty) returns two parallel strings: element 0 holds the
            // indented node names and element 1 their RIDs, each item followed by
            // c.av(-781003249). They become DefaultSelect and DefaultSelectValue.
            string[] jsReturn = GetTreeSelect(string.Empty);
            popPara[1].DefaultSelect = jsReturn[0];
            popPara[1].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[1]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780665518);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780665349))//文章菜单编辑--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780665349) builds a form with a hidden switch field and five hidden
            // selectors, each preset to one id from szCompany.ArticleMain.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780671088) : c.av(-780667534);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780665407);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            string[] a = szCompany.ArticleMain.Split(char.Parse(","));
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[6];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780665386);
            popPara[0].Name = c.av(-780665435);
            popPara[0].Editor = Box.ValueEditor.edNumber;
            popPara[0].MaxLength = 100;
            popPara[0].Size = 25;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = true;
            popPara[0].IsVisible = false;
            popPara[0].IsMust = false;
            // The switch defaults to c.av(-780785267) when ArticleMain is empty, and to
            // c.av(-780772388) otherwise.
            popPara[0].DefaultValue = _Init._IsEmpty(szCompany.ArticleMain) ? c.av(-780785267) : c.av(-780772388);
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = c.av(-780665418);
            popPara[0].DefaultSelect = c.av(-780665239);
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780665242);
            popPara[1].Name = c.av(-780665227);
            popPara[1].Editor = Box.ValueEditor.edNumber;
            popPara[1].MaxLength = 100;
            popPara[1].Size = 25;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = true;
            popPara[1].IsVisible = false;
            popPara[1].IsMust = false;
            // Slot n takes element n-1 of ArticleMain split on commas, or string.Empty when the
            // split is shorter. Worked example: "3,7" gives slots 1 and 2 the values "3" and "7",
            // and slots 3 to 5 string.Empty. Ids beyond the fifth are not shown.
            popPara[1].DefaultValue = a.Length >= 1 ? a[0] : string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = string.Empty;
            // The tree lists are computed once and shared by all five selectors, so each offers
            // the same choices.
            string[] jsReturn = GetTreeSelect(string.Empty);
            popPara[1].DefaultSelect = jsReturn[0];
            popPara[1].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[1]);

            popPara[2].Channel = Box.PopChannel.nn;
            popPara[2].Id = c.av(-780665256);
            popPara[2].Name = c.av(-780665257);
            popPara[2].Editor = Box.ValueEditor.edNumber;
            popPara[2].MaxLength = 100;
            popPara[2].Size = 25;
            popPara[2].Rule = Box.ValueRule.rgNone;
            popPara[2].IsEnable = true;
            popPara[2].IsVisible = false;
            popPara[2].IsMust = false;
            popPara[2].DefaultValue = a.Length >= 2 ? a[1] : string.Empty;
            popPara[2].HelpLink = string.Empty;
            popPara[2].Info = string.Empty;
            popPara[2].DefaultSelect = jsReturn[0];
            popPara[2].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[2]);

            popPara[3].Channel = Box.PopChannel.nn;
            popPara[3].Id = c.av(-780665286);
            popPara[3].Name = c.av(-780665335);
            popPara[3].Editor = Box.ValueEditor.edNumber;
            popPara[3].MaxLength = 100;
            popPara[3].Size = 25;
            popPara[3].Rule = Box.ValueRule.rgNone;
            popPara[3].IsEnable = true;
            popPara[3].IsVisible = false;
            popPara[3].IsMust = false;
            popPara[3].DefaultValue = a.Length >= 3 ? a[2] : string.Empty;
            popPara[3].HelpLink = string.Empty;
            popPara[3].Info = string.Empty;
            popPara[3].DefaultSelect = jsReturn[0];
            popPara[3].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[3]);

            popPara[4].Channel = Box.PopChannel.nn;
            popPara[4].Id = c.av(-780665316);
            popPara[4].Name = c.av(-780665109);
            popPara[4].Editor = Box.ValueEditor.edNumber;
            popPara[4].MaxLength = 100;
            popPara[4].Size = 25;
            popPara[4].Rule = Box.ValueRule.rgNone;
            popPara[4].IsEnable = true;
            popPara[4].IsVisible = false;
            popPara[4].IsMust = false;
            popPara[4].DefaultValue = a.Length >= 4 ? a[3] : string.Empty;
            popPara[4].HelpLink = string.Empty;
            popPara[4].Info = string.Empty;
            popPara[4].DefaultSelect = jsReturn[0];
            popPara[4].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[4]);

            popPara[5].Channel = Box.PopChannel.nn;
            popPara[5].Id = c.av(-780665090);
            popPara[5].Name = c.av(-780665139);
            popPara[5].Editor = Box.ValueEditor.edNumber;
            popPara[5].MaxLength = 100;
            popPara[5].Size = 25;
            popPara[5].Rule = Box.ValueRule.rgNone;
            popPara[5].IsEnable = true;
            popPara[5].IsVisible = false;
            popPara[5].IsMust = false;
            popPara[5].DefaultValue = a.Length >= 5 ? a[4] : string.Empty;
            popPara[5].HelpLink = string.Empty;
            popPara[5].Info = string.Empty;
            popPara[5].DefaultSelect = jsReturn[0];
            popPara[5].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[5]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780665407);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780665136))//产品菜单编辑--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780665136) repeats the previous layout field for field, but is driven by
            // szCompany.ProductMain and has its own Help and Info text.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780671088) : c.av(-780667534);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780665178);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            string[] a = szCompany.ProductMain.Split(char.Parse(","));
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[6];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780665386);
            popPara[0].Name = c.av(-780665435);
            popPara[0].Editor = Box.ValueEditor.edNumber;
            popPara[0].MaxLength = 100;
            popPara[0].Size = 25;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = true;
            popPara[0].IsVisible = false;
            popPara[0].IsMust = false;
            popPara[0].DefaultValue = _Init._IsEmpty(szCompany.ProductMain) ? c.av(-780785267) : c.av(-780772388);
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = c.av(-780665205);
            popPara[0].DefaultSelect = c.av(-780665239);
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780665242);
            popPara[1].Name = c.av(-780665227);
            popPara[1].Editor = Box.ValueEditor.edNumber;
            popPara[1].MaxLength = 100;
            popPara[1].Size = 25;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = true;
            popPara[1].IsVisible = false;
            popPara[1].IsMust = false;
            popPara[1].DefaultValue = a.Length >= 1 ? a[0] : string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = string.Empty;
            string[] jsReturn = GetTreeSelect(string.Empty);
            popPara[1].DefaultSelect = jsReturn[0];
            popPara[1].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[1]);

            popPara[2].Channel = Box.PopChannel.nn;
            popPara[2].Id = c.av(-780665256);
            popPara[2].Name = c.av(-780665257);
            popPara[2].Editor = Box.ValueEditor.edNumber;
            popPara[2].MaxLength = 100;
            popPara[2].Size = 25;
            popPara[2].Rule = Box.ValueRule.rgNone;
            popPara[2].IsEnable = true;
            popPara[2].IsVisible = false;
            popPara[2].IsMust = false;
            popPara[2].DefaultValue = a.Length >= 2 ? a[1] : string.Empty;
            popPara[2].HelpLink = string.Empty;
            popPara[2].Info = string.Empty;
            popPara[2].DefaultSelect = jsReturn[0];
            popPara[2].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[2]);

            popPara[3].Channel = Box.PopChannel.nn;
            popPara[3].Id = c.av(-780665286);
            popPara[3].Name = c.av(-780665335);
            popPara[3].Editor = Box.ValueEditor.edNumber;
            popPara[3].MaxLength = 100;
            popPara[3].Size = 25;
            popPara[3].Rule = Box.ValueRule.rgNone;
            popPara[3].IsEnable = true;
            popPara[3].IsVisible = false;
            popPara[3].IsMust = false;
            popPara[3].DefaultValue = a.Length >= 3 ? a[2] : string.Empty;
            popPara[3].HelpLink = string.Empty;
            popPara[3].Info = string.Empty;
            popPara[3].DefaultSelect = jsReturn[0];
            popPara[3].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[3]);

            popPara[4].Channel = Box.PopChannel.nn;
            popPara[4].Id = c.av(-780665316);
            popPara[4].Name = c.av(-780665109);
            popPara[4].Editor = Box.ValueEditor.edNumber;
            popPara[4].MaxLength = 100;
            popPara[4].Size = 25;
            popPara[4].Rule = Box.ValueRule.rgNone;
            popPara[4].IsEnable = true;
            popPara[4].IsVisible = false;
            popPara[4].IsMust = false;
            popPara[4].DefaultValue = a.Length >= 4 ? a[3] : string.Empty;
            popPara[4].HelpLink = string.Empty;
            popPara[4].Info = string.Empty;
            popPara[4].DefaultSelect = jsReturn[0];
            popPara[4].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[4]);

            popPara[5].Channel = Box.PopChannel.nn;
            popPara[5].Id = c.av(-780665090);
            popPara[5].Name = c.av(-780665139);
            popPara[5].Editor = Box.ValueEditor.edNumber;
            popPara[5].MaxLength = 100;
            popPara[5].Size = 25;
            popPara[5].Rule = Box.ValueRule.rgNone;
            popPara[5].IsEnable = true;
            popPara[5].IsVisible = false;
            popPara[5].IsMust = false;
            popPara[5].DefaultValue = a.Length >= 5 ? a[4] : string.Empty;
            popPara[5].HelpLink = string.Empty;
            popPara[5].Info = string.Empty;
            popPara[5].DefaultSelect = jsReturn[0];
            popPara[5].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[5]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780665178);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780664990))//导航相关--添加标签--favorites_add
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780664990) builds a form with one disabled required edHTML field and the
            // nn/fc menu pair.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780664969);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780664998);
            popPara[0].Name = c.av(-780665488);
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780664969);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780665047))//导航相关--分享菜单--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780665047) builds a form with a disabled edHTML field and a hidden
            // edNumber field with fixed Info and DefaultSelect.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780665027);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780988719);
            popPara[0].Name = c.av(-780665088);
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780665057);
            popPara[1].Name = c.av(-780664851);
            popPara[1].Editor = Box.ValueEditor.edNumber;
            popPara[1].MaxLength = 20;
            popPara[1].Size = 20;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = false;
            popPara[1].IsVisible = false;
            popPara[1].IsMust = false;
            popPara[1].DefaultValue = string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = c.av(-780664838);
            popPara[1].DefaultSelect = c.av(-780664881);
            arrayPopPara.Add(popPara[1]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780665027);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780664880))//导航相关--分享编辑--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780664880) builds the same two fields as the c.av(-780665521) form, with
            // the second field's choices from GetTreeSelect.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780671088) : c.av(-780667534);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780664925);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780664906);
            popPara[0].Name = c.av(-780665088);
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780665545);
            popPara[1].Name = c.av(-780665595);
            popPara[1].Editor = Box.ValueEditor.edNumber;
            popPara[1].MaxLength = 100;
            popPara[1].Size = 25;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = true;
            popPara[1].IsVisible = false;
            popPara[1].IsMust = false;
            popPara[1].DefaultValue = string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = c.av(-780665578);
            string[] jsReturn = GetTreeSelect(string.Empty);
            popPara[1].DefaultSelect = jsReturn[0];
            popPara[1].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[1]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780664925);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780664936))//导航相关--添加分享--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780664936) offers, in its second field, the child menu nodes that fail a
            // read check, as gathered below.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780671088) : c.av(-780667534);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780666773);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[3];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780666766);
            popPara[0].Name = c.av(-780665088);
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            // Two parallel strings are built. For each node, szCutTreeList gets the name,
            // c.av(-781127767), the Href and c.av(-780990530), and szCutTreeListV gets the Href
            // alone. Each entry starts with c.av(-781003249).
            string szCutTreeList = string.Empty;
            string szCutTreeListV = string.Empty;
            // The full WebOnTree table resolves ids to nodes, and Tree._GetTreeRoot supplies the
            // root ids.
            Hashtable arrayWebOnTreeDisk = Tree._GetTree(TreeType.WebOnTree);
            // Only the direct children of the roots are examined; the roots themselves and deeper
            // levels are not. A root whose Child list is null is skipped.
            foreach (string s in Tree._GetTreeRoot(TreeType.WebOnTree))
            {
                Tree.TreeStruct t = (Tree.TreeStruct)arrayWebOnTreeDisk[s];
                if (t.Child != null)
                {
                    foreach (string child in t.Child)
                    {
                        Tree.TreeStruct cs = (Tree.TreeStruct)arrayWebOnTreeDisk[child];
                        // Each child is checked with _IsAllow2, using its Href as the first
                        // argument, the System_Info_Product power and OperationType.Read. A child
                        // enters the list when that check returns false and its lower-cased Href
                        // differs from c.av(-780948855).
                        bool isAllow = this._IsAllow2(cs.Href, string.Empty, InitPower.PowerType.System_Info_Product.ToString(), OperationType.Read);
                        if (!isAllow && cs.Href.ToLower() != c.av(-780948855))
                        {
                            szCutTreeList += c.av(-781003249) + cs.Name + c.av(-781127767) + cs.Href + c.av(-780990530);
                            szCutTreeListV = szCutTreeListV + c.av(-781003249) + cs.Href;
                        }
                    }
                }
            }
            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780666812);
            popPara[1].Name = c.av(-780666797);
            popPara[1].Editor = Box.ValueEditor.edNumber;
            popPara[1].MaxLength = 100;
            popPara[1].Size = 25;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = true;
            popPara[1].IsVisible = false;
            popPara[1].IsMust = true;
            popPara[1].DefaultValue = string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = c.av(-780666824);
            // Substring(1) drops the first character of each list. That removes the leading
            // separator as long as c.av(-781003249) is one character long. Empty lists stay empty.
            popPara[1].DefaultSelect = _Init._IsEmpty(szCutTreeList) ? string.Empty : szCutTreeList.Substring(1);
            popPara[1].DefaultSelectValue = _Init._IsEmpty(szCutTreeListV) ? string.Empty : szCutTreeListV.Substring(1);
            arrayPopPara.Add(popPara[1]);

            popPara[2].Channel = Box.PopChannel.nn;
            popPara[2].Id = c.av(-780666877);
            popPara[2].Name = c.av(-780666863);
            popPara[2].Editor = Box.ValueEditor.edNumber;
            popPara[2].MaxLength = 100;
            popPara[2].Size = 25;
            popPara[2].Rule = Box.ValueRule.rgNone;
            popPara[2].IsEnable = true;
            popPara[2].IsVisible = false;
            popPara[2].IsMust = false;
            popPara[2].DefaultValue = string.Empty;
            popPara[2].HelpLink = string.Empty;
            popPara[2].Info = c.av(-780666644);
            // Field 2 has fixed, parallel DefaultSelect and DefaultSelectValue strings.
            popPara[2].DefaultSelect = c.av(-780666637);
            popPara[2].DefaultSelectValue = c.av(-780666668);
            arrayPopPara.Add(popPara[2]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780666773);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780666719))//导航相关--添加快捷方式--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780666719) builds a form with a single disabled edHTML field and the nn/fc
            // menu pair.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780666698);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780666727);
            popPara[0].Name = c.av(-780665088);
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780666698);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780666520))//导航相关--快捷方式属性--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780666520) builds a form of eight fields across nn and ic, ending with
            // three hidden, disabled selectors.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780666511);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[8];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780666532);
            popPara[0].Name = c.av(-780666538);
            popPara[0].Editor = Box.ValueEditor.edText;
            popPara[0].MaxLength = 20;
            popPara[0].Size = 20;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = true;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = c.av(-780666577);
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780988882);
            popPara[1].Name = c.av(-781107554);
            popPara[1].Editor = Box.ValueEditor.edText;
            popPara[1].MaxLength = 20;
            popPara[1].Size = 20;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = true;
            popPara[1].IsVisible = true;
            popPara[1].IsMust = true;
            popPara[1].DefaultValue = string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = c.av(-780666616);
            popPara[1].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[1]);

            popPara[2].Channel = Box.PopChannel.nn;
            popPara[2].Id = c.av(-780666617);
            popPara[2].Name = c.av(-780666603);
            popPara[2].Editor = Box.ValueEditor.edText;
            popPara[2].MaxLength = 20;
            popPara[2].Size = 20;
            popPara[2].Rule = Box.ValueRule.rgNone;
            popPara[2].IsEnable = true;
            popPara[2].IsVisible = true;
            popPara[2].IsMust = false;
            popPara[2].DefaultValue = string.Empty;
            popPara[2].HelpLink = string.Empty;
            popPara[2].Info = c.av(-780666616);
            popPara[2].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[2]);

            popPara[3].Channel = Box.PopChannel.ic;
            popPara[3].Id = c.av(-780666396);
            popPara[3].Name = c.av(-780666380);
            popPara[3].Editor = Box.ValueEditor.edText;
            popPara[3].MaxLength = 50;
            popPara[3].Size = 20;
            popPara[3].Rule = Box.ValueRule.rgNone;
            popPara[3].IsEnable = true;
            popPara[3].IsVisible = true;
            popPara[3].IsMust = false;
            popPara[3].DefaultValue = string.Empty;
            popPara[3].HelpLink = string.Empty;
            popPara[3].Info = string.Empty;
            popPara[3].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[3]);

            popPara[4].Channel = Box.PopChannel.ic;
            popPara[4].Id = c.av(-780666417);
            popPara[4].Name = c.av(-780666416);
            popPara[4].Editor = Box.ValueEditor.edText;
            popPara[4].MaxLength = 50;
            popPara[4].Size = 20;
            popPara[4].Rule = Box.ValueRule.rgNone;
            popPara[4].IsEnable = false;
            popPara[4].IsVisible = true;
            popPara[4].IsMust = false;
            popPara[4].DefaultValue = string.Empty;
            popPara[4].HelpLink = string.Empty;
            popPara[4].Info = string.Empty;
            popPara[4].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[4]);

            popPara[5].Channel = Box.PopChannel.nn;
            popPara[5].Id = c.av(-780666451);
            popPara[5].Name = c.av(-780666437);
            popPara[5].Editor = Box.ValueEditor.edNumber;
            popPara[5].MaxLength = 50;
            popPara[5].Size = 20;
            popPara[5].Rule = Box.ValueRule.rgNone;
            popPara[5].IsEnable = false;
            popPara[5].IsVisible = false;
            popPara[5].IsMust = false;
            popPara[5].DefaultValue = string.Empty;
            popPara[5].HelpLink = string.Empty;
            popPara[5].Info = c.av(-780666486);
            // Field 5 has fixed, parallel choice and value strings; field 6 has only a choice
            // string.
            popPara[5].DefaultSelect = c.av(-780666465);
            popPara[5].DefaultSelectValue = c.av(-780666266);
            arrayPopPara.Add(popPara[5]);

            popPara[6].Channel = Box.PopChannel.nn;
            popPara[6].Id = c.av(-780666299);
            popPara[6].Name = c.av(-780666286);
            popPara[6].Editor = Box.ValueEditor.edNumber;
            popPara[6].MaxLength = 50;
            popPara[6].Size = 20;
            popPara[6].Rule = Box.ValueRule.rgNone;
            popPara[6].IsEnable = false;
            popPara[6].IsVisible = false;
            popPara[6].IsMust = false;
            popPara[6].DefaultValue = string.Empty;
            popPara[6].HelpLink = string.Empty;
            popPara[6].Info = c.av(-780666335);
            popPara[6].DefaultSelect = c.av(-780666360);
            arrayPopPara.Add(popPara[6]);

            // Field 7 takes its choices and values from the tree lists returned by GetTreeSelect.
            string[] jsReturn = GetTreeSelect(string.Empty);
            popPara[7].Channel = Box.PopChannel.nn;
            popPara[7].Id = c.av(-780666341);
            popPara[7].Name = c.av(-781110370);
            popPara[7].Editor = Box.ValueEditor.edNumber;
            popPara[7].MaxLength = 50;
            popPara[7].Size = 20;
            popPara[7].Rule = Box.ValueRule.rgNone;
            popPara[7].IsEnable = false;
            popPara[7].IsVisible = false;
            popPara[7].IsMust = false;
            popPara[7].DefaultValue = string.Empty;
            popPara[7].HelpLink = string.Empty;
            popPara[7].Info = c.av(-780666135);
            popPara[7].DefaultSelect = jsReturn[0];
            popPara[7].DefaultSelectValue = jsReturn[1];
            arrayPopPara.Add(popPara[7]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780666126);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.ic;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117221));
            arrayPopMenu.Add(popMenu[1]);
            popMenu[2].Chanel = Box.PopChannel.fc;
            popMenu[2].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[2]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780666169))//导航相关--添加收藏--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780666169) builds a form with one disabled edHTML field limited to 20
            // characters, plus the nn/fc pair.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780666208);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780666185);
            popPara[0].Name = c.av(-780666238);
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 20;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780666208);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780666219))//导航相关--分享属性--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780666219) builds a form with one disabled edHTML field and the nn/fc
            // pair. Its first menu title is a c.av value distinct from Help.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780665999);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780666082);
            popPara[0].Name = c.av(-780665859);
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780665906);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780665901))//导航相关--分享标签--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780665901) builds a form with a required name field and a hidden edNumber
            // field with a fixed DefaultSelect.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780665921);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780696568);
            popPara[0].Name = c.av(-781107554);
            popPara[0].Editor = Box.ValueEditor.edText;
            popPara[0].MaxLength = 50;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = true;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = c.av(-780696559);
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.nn;
            popPara[1].Id = c.av(-780696416);
            popPara[1].Name = c.av(-780740625);
            popPara[1].Editor = Box.ValueEditor.edNumber;
            popPara[1].MaxLength = 20;
            popPara[1].Size = 20;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = false;
            popPara[1].IsVisible = false;
            popPara[1].IsMust = false;
            popPara[1].DefaultValue = string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = c.av(-780696399);
            popPara[1].DefaultSelect = c.av(-780696428);
            arrayPopPara.Add(popPara[1]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780696221);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780696248))//导航相关--分享快捷方式属性--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780696248) builds a form with a required name on nn and a disabled
            // required field on ic, plus menu entries for nn, ic and fc.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780696238);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780696087);
            popPara[0].Name = c.av(-781107554);
            popPara[0].Editor = Box.ValueEditor.edText;
            popPara[0].MaxLength = 50;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = true;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = c.av(-780696119);
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            popPara[1].Channel = Box.PopChannel.ic;
            popPara[1].Id = c.av(-780696180);
            popPara[1].Name = c.av(-780738016);
            popPara[1].Editor = Box.ValueEditor.edText;
            popPara[1].MaxLength = 20;
            popPara[1].Size = 20;
            popPara[1].Rule = Box.ValueRule.rgNone;
            popPara[1].IsEnable = false;
            popPara[1].IsVisible = true;
            popPara[1].IsMust = true;
            popPara[1].DefaultValue = string.Empty;
            popPara[1].HelpLink = string.Empty;
            popPara[1].Info = c.av(-780695960);
            popPara[1].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[1]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780695943);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.ic;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117221));
            arrayPopMenu.Add(popMenu[1]);
            popMenu[2].Chanel = Box.PopChannel.fc;
            popMenu[2].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[2]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780695986))//导航相关--分享添加标签--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780695986) builds a form with one disabled edHTML field and the nn/fc
            // pair.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780695980);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数
            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780696025);
            popPara[0].Name = c.av(-780696064);
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780695980);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780696033))//导航相关--分享添加收藏--favorites_view
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780696033) has the same shape as the previous form, with its own keys.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780695834);
            ArrayList arrayPopPara = new ArrayList();
            //定义参数

            InitPop.PopParaStruct[] popPara = new InitPop.PopParaStruct[2];
            popPara[0].Channel = Box.PopChannel.nn;
            popPara[0].Id = c.av(-780695863);
            popPara[0].Name = c.av(-780695853);
            popPara[0].Editor = Box.ValueEditor.edHTML;
            popPara[0].MaxLength = 200;
            popPara[0].Size = 35;
            popPara[0].Rule = Box.ValueRule.rgNone;
            popPara[0].IsEnable = false;
            popPara[0].IsVisible = true;
            popPara[0].IsMust = true;
            popPara[0].DefaultValue = string.Empty;
            popPara[0].HelpLink = string.Empty;
            popPara[0].Info = string.Empty;
            popPara[0].DefaultSelect = string.Empty;
            arrayPopPara.Add(popPara[0]);

            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[3];
            popMenu[0].Chanel = Box.PopChannel.nn;
            popMenu[0].Title = c.av(-780695834);
            arrayPopMenu.Add(popMenu[0]);
            popMenu[1].Chanel = Box.PopChannel.fc;
            popMenu[1].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[1]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780695902))//意见反馈-点击事件--可编辑
        {
            #region InitPop
            // Key c.av(-780695902) counts the answers of every record of one model, writes the
            // result to a file, zips the file, and shows the outcome in Help. The model id comes
            // from form key c.av(-780671288).
            string szModelId = _Init._IsEmpty(_GetRequestForm(c.av(-780671288))) ? string.Empty : _GetRequestForm(c.av(-780671288));
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            // IsNoSubmit is set in this branch only. The pop-up has no fields and a single fc menu
            // entry.
            popStruct.IsNoSubmit = true;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            // Without a model id, nothing is computed or written, and Help is a fixed c.av
            // message.
            if (_Init._IsEmpty(szModelId))
            {
                popStruct.Help = c.av(-780696792);
            }
            else
            {
                StringBuilder strHTML = new StringBuilder();
                StringBuilder strJS = new StringBuilder();
                // All records of the model and the model itself are loaded before the rights
                // check.
                DataSet _dsAllFeedback = _GetAllFeedback2(szModelId);
                DataSet _dsFeedbackMoudle = _GetOneFeedBackDefine(szModelId);
                User.UserStruct uStruct = _User._GetUser(_Init.SysDomain, _GetCookieID());
                bool isAllow = this._IsAllow2(uStruct.Team, uStruct.Role, InitPower.PowerType.System_SEO_Feedback.ToString(), OperationType.Manage);
                // The System_SEO_Feedback / Manage check decides whether the builders get any
                // content; a refused user still reaches the file write below.
                if (isAllow)
                {
                    // When the model's field column is empty, the HTML body is the single
                    // c.av(-780676837) piece.
                    if (!_Init._IsEmpty(_dsFeedbackMoudle.Tables[0].Rows[0][c.av(-780963527)].ToString()))
                    {
                        // GetFieldDefineList parses the model's field column here, just as in the
                        // c.av(-780671263) viewer.
                        ArrayList arrayStrModel = this.GetFieldDefineList(_dsFeedbackMoudle.Tables[0].Rows[0][c.av(-780963527)].ToString());
                        // Here _a counts records, not fields. It becomes the total used for the
                        // rate lines.
                        int _a = 0;
                        // strMinMaxTime holds the time column of the first row and of the last
                        // row, in dataset order. They serve as the start and end of the period,
                        // which is only accurate when rows come ordered by that column.
                        string[] strMinMaxTime = { string.Empty, string.Empty, };
                        Text _tt = new Text();
                        // dicOption maps each field name to a Hashtable from answer text to count,
                        // and it is filled for the three choice rules only. Free-text answers go
                        // into the script text but are not counted.
                        Hashtable dicOption = new Hashtable();
                        foreach (DataRow r in _dsAllFeedback.Tables[0].Rows)
                        {
                            // _b, _c and _d restart at 0 for every row. _b indexes the select-text
                            // list, _d the select-value list and _c the third list; this is the
                            // same three-list scheme as in the c.av(-780671263) viewer.
                            int _b = 0;
                            int _c = 0;
                            int _d = 0;
                            // strMinMaxTime[0] is set from the first row and then kept;
                            // strMinMaxTime[1] is overwritten on every row, so it ends as the last
                            // row's value.
                            strMinMaxTime[0] = _Init._IsEmpty(strMinMaxTime[0]) ? r[c.av(-781008335)].ToString() : strMinMaxTime[0];
                            strMinMaxTime[1] = r[c.av(-781008335)].ToString();
                            string r_deinitename = r[c.av(-780676938)].ToString();
                            string[] r_defineSelectText = r_deinitename.Split(char.Parse(","));
                            string r_defineSelectValue = r[c.av(-780676968)].ToString();
                            string[] r_defineSelectValueList = r_defineSelectValue.Split(char.Parse(","));
                            string r_textarea = r[c.av(-780963527)].ToString();
                            string[] r_textareaList = r_textarea.Split(char.Parse(","));
                            // Each row's script block opens with its c.av(-781002836) column
                            // wrapped in fixed pieces, and each answer is followed by
                            // c.av(-781005923).
                            strJS.Append(c.av(-780695928) + r[c.av(-781002836)].ToString() + c.av(-780676948));
                            #region rows
                            strJS.Append(c.av(-781005923));
                            foreach (string _str in arrayStrModel)
                            {
                                // Thread.Sleep(10) runs once per field per row. For example, 200
                                // records with 5 fields add 200 * 5 * 10 = 10,000 ms, ten seconds,
                                // before the response is written.
                                Thread.Sleep(10);
                                string _strText = _str + c.av(-780986826);
                                string _name = _tt.ExtractBetween(_strText, c.av(-780676755), c.av(-780986826));
                                string _rule = _tt.ExtractBetween(_strText, c.av(-780676739), c.av(-780986826));
                                string _option = _tt.ExtractBetween(_strText, c.av(-780676786), c.av(-780986826));
                                string _defineValue = _tt.ExtractBetween(_strText, c.av(-780676769), c.av(-780986826));
                                // dicDefine starts as a fresh table for each field and is swapped
                                // for the stored table when the field already has one. Counts
                                // therefore accumulate across rows in one table per field name.
                                Hashtable dicDefine = new Hashtable();
                                // The decoded, HTML-stripped field name is the counting key, so
                                // two fields with the same decoded name share one table.
                                string _strKey = _Init._TurnStrNoHtml(Server.HtmlDecode(Server.UrlDecode(_name)));
                                // Each answer in the script starts with the field name between
                                // c.av(-780695907) and c.av(-780987622).
                                strJS.Append(c.av(-780695907) + _strKey + c.av(-780987622));
                                #region option
                                if (Server.HtmlDecode(Server.UrlDecode(_rule)) == c.av(-780785031) || Server.HtmlDecode(Server.UrlDecode(_rule)) == c.av(-780785036))
                                {
                                    string _defineValue2 = string.Empty;
                                    if (Server.HtmlDecode(Server.UrlDecode(_rule)) == c.av(-780785031))
                                    {
                                        // For c.av(-780785031), the raw stored text is both
                                        // written to the script and counted.
                                        _defineValue2 = r_defineSelectText[_b];
                                        strJS.Append(r_defineSelectText[_b]);
                                    }
                                    else if (Server.HtmlDecode(Server.UrlDecode(_rule)) == c.av(-780785036))
                                    {
                                        // For c.av(-780785036) with options, the stored one-based
                                        // position is mapped to option text, as in the viewer. If
                                        // parsing or indexing throws, the empty catch leaves
                                        // _defineValue2 empty and writes no answer to the script.
                                        if (!_Init._IsEmpty(_option))
                                        {
                                            try
                                            {
                                                string r_option = Server.HtmlDecode(Server.UrlDecode(_option)).Replace(c.av(-781003210), c.av(-781003249));
                                                string[] r_option_list = r_option.Split(char.Parse(","));
                                                strJS.Append(r_option_list[int.Parse(r_defineSelectText[_b]) - 1]);
                                                _defineValue2 = r_option_list[int.Parse(r_defineSelectText[_b]) - 1];
                                            }
                                            catch { }
                                        }
                                        else
                                        {
                                            _defineValue2 = r_defineSelectText[_b];
                                            strJS.Append(r_defineSelectText[_b]);
                                        }
                                    }
                                    // Counting: an existing count for the value is incremented, a
                                    // new value starts at 1, and the table is stored back under
                                    // the field name. Worked example: three rows answering green,
                                    // green, red give green = 2 and red = 1.
                                    if (dicOption.Contains(_strKey))
                                    {
                                        dicDefine = (Hashtable)dicOption[_strKey];
                                    }
                                    // The empty string is counted like any other value, so empty
                                    // or failed answers add to the field's total.
                                    if (!dicDefine.Contains(_defineValue2))
                                    {
                                        dicDefine.Add(_defineValue2, 1);
                                    }
                                    else
                                    {
                                        int _intDClick = (int)dicDefine[_defineValue2];
                                        dicDefine[_defineValue2] = (int)(_intDClick + 1);
                                    }
                                    if (!dicOption.Contains(_strKey))
                                    {
                                        dicOption.Add(_strKey, dicDefine);
                                    }
                                    else
                                    {
                                        dicOption[_strKey] = dicDefine;
                                    }
                                    // _b moves on for every field of either select-text rule.
                                    _b = _b + 1;
                                }
                                else if (Server.HtmlDecode(Server.UrlDecode(_rule)) == c.av(-781119701))
                                {
                                    string _defineValue2 = string.Empty;
                                    if (!_Init._IsEmpty(_defineValue))
                                    {
                                        string r_option = Server.HtmlDecode(Server.UrlDecode(_defineValue)).Replace(c.av(-781003210), c.av(-781003249));
                                        string[] r_option_list = r_option.Split(char.Parse(","));
                                        // For c.av(-781119701) with a value list, each non-empty
                                        // ';' piece of the _d-th entry is counted separately. One
                                        // record choosing two options adds one to each of them.
                                        string _defineSelectValueList = r_defineSelectValueList[_d];
                                        string[] _defineSelectValueListList = _defineSelectValueList.Split(char.Parse(";"));
                                        foreach (string _s in _defineSelectValueListList)
                                        {
                                            if (!_Init._IsEmpty(_s))
                                            {
                                                // Each chosen option is written to the script
                                                // followed by c.av(-781003249).
                                                strJS.Append(r_option_list[int.Parse(_s) - 1] + c.av(-781003249));
                                                _defineValue2 = r_option_list[int.Parse(_s) - 1];

                                                if (dicOption.Contains(_strKey))
                                                {
                                                    dicDefine = (Hashtable)dicOption[_strKey];
                                                }
                                                if (!dicDefine.Contains(_defineValue2))
                                                {
                                                    dicDefine.Add(_defineValue2, 1);
                                                }
                                                else
                                                {
                                                    int _intDClick = (int)dicDefine[_defineValue2];
                                                    dicDefine[_defineValue2] = (int)(_intDClick + 1);
                                                }
                                                if (!dicOption.Contains(_strKey))
                                                {
                                                    dicOption.Add(_strKey, dicDefine);
                                                }
                                                else
                                                {
                                                    dicOption[_strKey] = dicDefine;
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Without a value list, the whole stored entry is written
                                        // and counted as one value.
                                        strJS.Append(r_defineSelectValueList[_d]);
                                        _defineValue2 = r_defineSelectValueList[_d];

                                        if (dicOption.Contains(_strKey))
                                        {
                                            dicDefine = (Hashtable)dicOption[_strKey];
                                        }
                                        if (!dicDefine.Contains(_defineValue2))
                                        {
                                            dicDefine.Add(_defineValue2, 1);
                                        }
                                        else
                                        {
                                            int _intDClick = (int)dicDefine[_defineValue2];
                                            dicDefine[_defineValue2] = (int)(_intDClick + 1);
                                        }
                                        if (!dicOption.Contains(_strKey))
                                        {
                                            dicOption.Add(_strKey, dicDefine);
                                        }
                                        else
                                        {
                                            dicOption[_strKey] = dicDefine;
                                        }
                                    }
                                    // _d advances once per field of this rule, whichever branch
                                    // ran.
                                    _d = _d + 1;
                                }
                                else
                                {
                                    // Free-text answers go only to the script, after
                                    // _GetFromBase64, and are not counted.
                                    strJS.Append(_GetFromBase64(r_textareaList[_c]));
                                    _c = _c + 1;
                                }
                                #endregion
                                strJS.Append(c.av(-781005923));
                            }
                            // _a increases once per row, after all of its fields are handled.
                            _a = _a + 1;
                            #endregion
                            strJS.Append(c.av(-781005923));
                        }
                        // The HTML header carries the model's c.av(-781047762) column, the current
                        // user's Passport, and the server time from DateTime.Now.
                        strHTML.Append(c.av(-780695685) + _dsFeedbackMoudle.Tables[0].Rows[0][c.av(-781047762)].ToString() + c.av(-780695724));
                        strHTML.Append(c.av(-781005923));
                        strHTML.Append(c.av(-780695795) + uStruct.Passport + c.av(-781005923));
                        strHTML.Append(c.av(-780695778) + DateTime.Now.ToString() + c.av(-781005923));
                        strHTML.Append(c.av(-781005923));
                        strHTML.Append(c.av(-780695569));
                        strHTML.Append(c.av(-781005923));
                        // The first and last time values are written as the bounds of the period.
                        strHTML.Append(c.av(-780697482) + strMinMaxTime[0] + c.av(-781005923));
                        strHTML.Append(c.av(-780697529) + strMinMaxTime[1] + c.av(-781005923));
                        // The period is the difference of the two parsed times, or zero when no
                        // row supplied a start. DateTime.Parse must accept the text that the
                        // column's ToString produced.
                        TimeSpan tsDinute = _Init._IsEmpty(strMinMaxTime[0]) ? TimeSpan.Zero : DateTime.Parse(strMinMaxTime[1]) - DateTime.Parse(strMinMaxTime[0]);
                        double dblDays = Math.Round(tsDinute.TotalDays, 2);
                        // Days are rounded to two places, and 0 is raised to 0.01, so no later
                        // division uses zero days. Worked example: a 30-minute period is 0.02
                        // days; a zero-length period gives 0, which becomes 0.01.
                        dblDays = dblDays == 0 ? 0.01 : dblDays;
                        strHTML.Append(c.av(-780697560) + Math.Round(tsDinute.TotalHours, 2) + c.av(-780697541) + dblDays + c.av(-780697588));
                        double dblCount = 0;
                        // Over more than one day the rate is per day: 10 records over 2.5 days
                        // give 10 / 2.5 = 4. At one day or less the rate is per hour, with hours
                        // below 1 raised to 1: 6 records over 0.5 hours give 6 / 1 = 6.
                        if (dblDays > 1)
                        {
                            // _a is an int divided by a double, so the division is done in
                            // floating point and then rounded to two places.
                            dblCount = Math.Round(_a / dblDays, 2);
                            strHTML.Append(c.av(-780697575) + _a.ToString() + c.av(-780697364) + dblCount + c.av(-780697359));
                        }
                        else
                        {
                            double dblHour = Math.Round(tsDinute.TotalHours, 2);
                            dblHour = dblHour <= 1 ? 1 : dblHour;
                            dblCount = Math.Round(_a / dblHour, 2);
                            strHTML.Append(c.av(-780697575) + _a.ToString() + c.av(-780697406) + dblCount + c.av(-780697359));
                        }
                        strHTML.Append(c.av(-781005923));
                        strHTML.Append(c.av(-780697431));
                        strHTML.Append(c.av(-781005923));
                        // For each field name, the counts are summed first; then each non-empty
                        // value is listed with its count and its share in percent. Fields and
                        // values come out in Hashtable enumeration order, which is not insertion
                        // order.
                        foreach (object vKey in dicOption.Keys)
                        {
                            strHTML.Append(c.av(-780697296) + vKey.ToString() + c.av(-780676948));
                            strHTML.Append(c.av(-781005923));
                            Hashtable dicKeyValue = (Hashtable)dicOption[vKey];
                            // intAllID is a double, so each share is computed in floating point.
                            // For example, 2 of 3 answers gives 2 / 3.0 * 100 = 66.67 after
                            // rounding to two places.
                            double intAllID = 0;
                            foreach (object vDRKey in dicKeyValue.Keys)
                            {
                                // Each count is read back with int.Parse of its text. The counts
                                // were stored as int, so the values are unchanged.
                                intAllID = intAllID + int.Parse(dicKeyValue[vDRKey].ToString());
                            }
                            foreach (object vDRKey in dicKeyValue.Keys)
                            {
                                // Values whose text is empty are not listed, but their counts
                                // remain in intAllID, so the listed shares can add up to less than
                                // 100.
                                if (!_Init._IsEmpty(vDRKey.ToString()))
                                {
                                    strHTML.Append(c.av(-780697318) + vDRKey.ToString() + c.av(-780697321));
                                    strHTML.Append(dicKeyValue[vDRKey].ToString());
                                    strHTML.Append(c.av(-780697116) + Math.Round(int.Parse(dicKeyValue[vDRKey].ToString()) / intAllID * 100, 2).ToString() + c.av(-781017081));
                                    strHTML.Append(c.av(-781005923));
                                }
                            }
                            strHTML.Append(c.av(-781005923));
                        }
                        strHTML.Append(c.av(-781005923));
                        strHTML.Append(c.av(-780697141));
                        strHTML.Append(c.av(-781005923));
                    }
                    else
                    {
                        strHTML.Append(c.av(-780676837));
                    }
                }
                // The file path is fixed. The script text follows the HTML, and every
                // c.av(-781005944) is removed from both before writing. When the rights check
                // failed, both builders are empty, so empty text is written.
                string szFilePath = c.av(-780697006);
                // _Init._FileUpdate receives the text, true, and the c.av(-781003679) value. Its
                // boolean result decides which Help text is shown.
                bool isSuccess = _Init._FileUpdate(szFilePath, strHTML.ToString().Replace(c.av(-781005944), string.Empty) + strJS.ToString().Replace(c.av(-781005944), string.Empty), true, c.av(-781003679));
                if (isSuccess)
                {
                    // On success, if the file exists at its local path, it is passed to _Zip with
                    // OverWrite true and then deleted.
                    InitZip _Zip = new InitZip();
                    _Zip.OverWrite = true;
                    // The existence check uses the local path from _Init._GetFileLocalPath, while
                    // _Zip receives the path as written.
                    if (System.IO.File.Exists(_Init._GetFileLocalPath(szFilePath)))
                    {
                        _Zip._Zip(new string[] { szFilePath }, null, c.av(-780967477), null, null, false, true, 0);
                        System.IO.File.Delete(_Init._GetFileLocalPath(szFilePath));
                    }
                    // Help is a fixed piece, then the relative URL of c.av(-780696888), then a
                    // closing piece. On failure, Help is the fixed c.av(-780696759) text instead.
                    popStruct.Help = c.av(-780697077) + _Init._GetFileRelativeUrl(c.av(-780696888)) + c.av(-780696914);
                }
                else
                {
                    popStruct.Help = c.av(-780696759);
                }
            }
            // PanelOnID is set to 1 here and in no other branch. The field list is empty, and only
            // the fc entry is added to the menu list.
            popStruct.PanelOnID = 1;
            ArrayList arrayPopPara = new ArrayList();
            ArrayList arrayPopMenu = new ArrayList();
            //定义菜单
            InitPop.PopMenuStruct[] popMenu = new InitPop.PopMenuStruct[1];
            popMenu[0].Chanel = Box.PopChannel.fc;
            popMenu[0].Title = InitLanguage._GetLan(c.av(-781117249));
            arrayPopMenu.Add(popMenu[0]);
            string[] popReturn = _GetPop(popStruct, arrayPopPara, arrayPopMenu);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            rePop.JSCode = popReturn[1];
            rePop.ID = szId.ToLower();
            #endregion
        }
        else if (szId.ToLower() == c.av(-780696775))//通知更新-点击事件
        {
            #region InitPop
            //定义POP
            InitPop.PopStruct popStruct = new InitPop.PopStruct();
            // Key c.av(-780696775) lists child menu nodes that fail the same read check as in the
            // c.av(-780664936) branch. Each node becomes one entry in prebuilt markup.
            popStruct.ID = szId.ToLower();
            popStruct.IsCover = true;
            popStruct.ZIndex = 2;
            popStruct.Width = szCompany.Language == c.av(-780987070) ? c.av(-780673029) : c.av(-780673041);
            popStruct.Height = c.av(-780988416);
            popStruct.Help = c.av(-780696824);
            // CloseJs is a fixed c.av value, and Title is set besides Help.
            popStruct.CloseJs = c.av(-780732895);
            popStruct.Title = c.av(-780696637);
            StringBuilder strHTML = new StringBuilder();
            Hashtable arrayWebOnTreeDisk = Tree._GetTree(TreeType.WebOnTree);
            strHTML.Append(c.av(-780696662));
            // The filter is the same as in the c.av(-780664936) branch: direct children of each
            // root, refused by the System_Info_Product read check, excluding the c.av(-780948855)
            // Href.
            foreach (string s in Tree._GetTreeRoot(TreeType.WebOnTree))
            {
                Tree.TreeStruct t = (Tree.TreeStruct)arrayWebOnTreeDisk[s];
                if (t.Child != null)
                {
                    foreach (string child in t.Child)
                    {
                        Tree.TreeStruct cs = (Tree.TreeStruct)arrayWebOnTreeDisk[child];
                        bool isAllow = this._IsAllow2(cs.Href, string.Empty, InitPower.PowerType.System_Info_Product.ToString(), OperationType.Read);
                        if (!isAllow && cs.Href.ToLower() != c.av(-780948855))
                        {
                            // Each entry embeds the Href twice, then the Name, c.av(-781127767)
                            // and the Href once more.
                            strHTML.Append(c.av(-780694426) + cs.Href + c.av(-780694409) + cs.Href + c.av(-780755140) + cs.Name + c.av(-781127767) + cs.Href + c.av(-780694479));
                        }
                    }
                }
            }
            strHTML.Append(c.av(-781008498));
            strHTML.Append(c.av(-780986851) + popStruct.ID + c.av(-780758999));
            strHTML.Append(c.av(-780759015));
            // The first footer action ends with c.av(-780694290) rather than embedding the pop-up
            // id the way the power list does.
            strHTML.Append(c.av(-780670790) + InitLanguage._GetLan(c.av(-781116902)) + c.av(-781046263) + InitLanguage._GetLan(c.av(-781109827)) + c.av(-780694290));
            strHTML.Append(c.av(-780749179) + InitLanguage._GetLan(c.av(-781116814)) + c.av(-780758902) + InitLanguage._GetLan(c.av(-781116842)) + c.av(-780669802));
            strHTML.Append(c.av(-781008498));
            popStruct.Code = strHTML.ToString();
            string[] popReturn = _GetPop(popStruct);
            rePop.Result = c.av(-781008352);
            rePop.HTMLCode = popReturn[0];
            // JSCode is explicitly set empty here, so the script element of popReturn is not sent.
            rePop.JSCode = string.Empty;
            rePop.ID = szId.ToLower();
            #endregion
        }
        // Json.NET writes RePop's four public properties under their names: Result, HTMLCode,
        // JSCode and ID. The private fields are not written on their own, and any property left
        // unset by a branch is written as null.
        string strRe = JsonConvert.SerializeObject(rePop);
        // This Response.Write is the only place this handler writes the body, and the JSON text is
        // all it writes.
        Response.Write(strRe);
    }

    /// <summary>
    /// Splits definition text into one string per field. The method finds the next
    /// c.av(-780676238), then c.av(-780676285) after it, skips 8 characters past that second
    /// position, and takes the text up to the next c.av(-780955809). The remaining text is then cut
    /// so the next search starts at that end marker. Pieces containing c.av(-780694363) are left
    /// out, and any exception returns null instead of a partial list.
    /// </summary>
    private ArrayList GetFieldDefineList(string _szPath)
    {
        StringBuilder strResult = new StringBuilder();
        InitEncrypt _iEncrypt = new InitEncrypt();
        ArrayList arrayText = new ArrayList();
        try
        {
            Text _tt = new Text();
            int _aStart = 0;
            int _bStart = 0;
            int _iEnd = -1;
            // _iCurrent is the length of the text still to scan, and it is reset after each cut.
            int _iCurrent = _szPath.Length;
            string _szCurPage = string.Empty;
            // The loop ends when the start marker is no longer found, or when a piece comes out
            // empty.
            while (_aStart != -1)
            {
                // The start marker is searched in a lower-cased copy, so its case in the
                // definition does not matter. The positions are then applied to the original text,
                // so extracted values keep their case.
                _aStart = _tt.FindIndex(_szPath.ToLower(), c.av(-780676238), false);
                if (_aStart != -1)
                {
                    // _szCurPage runs from the start marker to the end of the remaining text, and
                    // _bStart is an offset within it, not within _szPath.
                    _szCurPage = _szPath.Substring(_aStart, _iCurrent - _aStart);
                    // The second marker is likewise searched in a lower-cased copy of that tail.
                    _bStart = _tt.FindIndex(_szCurPage.ToLower(), c.av(-780676285), false);
                    if (_aStart != -1)
                    {
                        // The end-marker search begins 8 characters after _bStart, and _iEnd is an
                        // offset from that point.
                        _iEnd = _tt.FindIndex(_szCurPage.Substring(_bStart + 8, _szCurPage.Length - _bStart - 8), c.av(-780955809), false);
                        // If the end marker is found at offset 0, or not found at all (-1), the
                        // piece is empty, and the check below stops the loop.
                        _szCurPage = _iEnd > 0 ? _szCurPage.Substring(_bStart + 8, _iEnd) : string.Empty;
                        // A piece containing c.av(-780694363) is skipped from the list but still
                        // advances the scan.
                        if (_szCurPage.ToLower().IndexOf(c.av(-780694363)) == -1)
                        {
                            arrayText.Add(_szCurPage);
                        }
                    }
                    // An empty piece stops the scan at once, so nothing after that point is read.
                    if (_Init._IsEmpty(_szCurPage))
                    {
                        break;
                    }
                    // Worked example: with _aStart 10, _bStart 5 and _iEnd 4, the value spans
                    // positions 23 to 26 of _szPath (10 + 5 + 8 = 23). The remaining text starts
                    // at 27, where the end marker is, so the next search begins there.
                    _szPath = _szPath.Substring(_aStart + _bStart + 8 + _iEnd, _szPath.Length - _iEnd - _aStart - _bStart - 8);
                    _iCurrent = _szPath.Length;
                }
            }
            // Pieces come back in the order they occur in the text.
            return arrayText;
        }
        catch
        {
            // The empty catch turns any failure during parsing into a null result.
            return null;
        }
    }

    /// <summary>
    /// Builds the two parallel selector strings from the WebList tree, a different tree from the
    /// WebOnTree used by the other tree branches, by recursing from its roots. _strWCID is passed
    /// down to every level.
    /// </summary>
    private string[] GetTreeSelect(string _strWCID)
    {
        StringBuilder strResult = new StringBuilder();
        Hashtable arrayWebOnTreeList = Tree._GetTree(TreeType.WebList);
        ArrayList arrayRoot = Tree._GetTreeRoot(TreeType.WebList);
        string[] _strRe;
        // With no root list, the method returns the c.av(-780694348) text as the only choice and
        // an empty value string.
        if (arrayRoot == null)
        {
            _strRe = new string[2];
            _strRe[0] = c.av(-780694348);
            _strRe[1] = string.Empty;
            return _strRe;
        }
        // _iLevel counts visited nodes across the whole recursion through ref. arrayLevel holds
        // one indent piece per open level.
        int _iLevel = 0;
        ArrayList arrayLevel = new ArrayList();
        // The recursion starts at depth 0 with an empty indent list.
        return this.GetTreeSelectLevel(arrayWebOnTreeList, arrayRoot, 0, ref _iLevel, arrayLevel, _strWCID);
    }
    /// <summary>
    /// Depth-first, pre-order walk. For each id in _szAL, it writes the current depth's indent
    /// pieces, the node name and c.av(-781003249) into the text string, and the RID plus the same
    /// separator into the value string. It then recurses into the node's children, so both strings
    /// list the same nodes in the same order.
    /// </summary>
    private string[] GetTreeSelectLevel(Hashtable _szT, ArrayList _szAL, int _iCurrentLevel, ref int _iLevel, ArrayList _szArrayLevel, string _szWCID)
    {
        StringBuilder strResult = new StringBuilder();
        StringBuilder strResultV = new StringBuilder();
        // Company settings are read again at every level of the recursion, for LanOrder.
        Will.InitCompany.CompanyStruct szCompany = Will.InitCompany.Company;
        foreach (string s in _szAL)
        {
            // _iLevel rises by one per node. Because it is passed by ref, the count carries across
            // sibling subtrees.
            _iLevel++;
            Will.Tree.TreeStruct _ThisT = (Will.Tree.TreeStruct)_szT[s];
            string strTreeName = string.Empty;
            // EName is shown when LanOrder equals c.av(-780988846), otherwise Name. This is the
            // same key the c.av(-780670121) form tests.
            if (szCompany.LanOrder == c.av(-780988846))
            {
                strTreeName = _ThisT.EName;
            }
            else
            {
                strTreeName = _ThisT.Name;
            }
            // _szArrayLevel has exactly _iCurrentLevel entries at this point, because each
            // recursion pushes one entry before the call and pops it after. Worked example: for
            // root R, child C and grandchild G, the text reads R, then one indent piece and C,
            // then two indent pieces and G, each followed by the separator.
            for (int _i = 0; _i < _iCurrentLevel; _i++)
            {
                strResult.Append(_szArrayLevel[_i]);
            }
            // Name and RID are appended together, so the i-th item of each string, split on the
            // separator, refers to the same node.
            strResult.Append(strTreeName + c.av(-781003249));
            strResultV.Append(_ThisT.RID + c.av(-781003249));
            // Child is read without a null test, so every WebList node reached here must carry a
            // Child list, possibly empty.
            if (_ThisT.Child.Count != 0)
            {
                // c.av(-780694393) is the indent piece added for each deeper level.
                _szArrayLevel.Add(c.av(-780694393));
                // The child call returns its own pair of strings, which are appended right after
                // this node.
                string[] _szReCurrent = this.GetTreeSelectLevel(_szT, _ThisT.Child, _iCurrentLevel + 1, ref _iLevel, _szArrayLevel, _szWCID);
                strResult.Append(_szReCurrent[0]);
                strResultV.Append(_szReCurrent[1]);
                // RemoveAt pops the indent pushed before the call and restores the list for the
                // next sibling. Without it, siblings after a subtree would get one extra indent
                // piece.
                _szArrayLevel.RemoveAt(_szArrayLevel.Count - 1);
            }
        }
        // Element 0 holds the indented names and element 1 the RIDs. Both keep a trailing
        // separator, which callers pass on unchanged.
        string[] _strRe = { strResult.ToString(), strResultV.ToString() };
        return _strRe;
    }

    /// <summary>
    /// RePop is the JSON reply: four string properties over plain backing fields, with no further
    /// logic.
    /// </summary>
    public class RePop
    {
        /// <summary>
        /// The four backing fields are private; only the properties around them are serialized.
        /// </summary>
        private string reResult;
        private string reHTML;
        private string reJS;
        private string reID;
        /// <summary>
        /// The empty constructor leaves all four fields null until a branch sets them.
        /// </summary>
        public RePop()
        {
        }

        /// <summary>
        /// Result carries the same c.av(-781008352) value from every branch that runs.
        /// </summary>
        public string Result
        {
            get { return reResult; }
            set { this.reResult = value; }
        }

        /// <summary>
        /// HTMLCode holds element 0 of the _GetPop result in every branch.
        /// </summary>
        public string HTMLCode
        {
            get { return reHTML; }
            set { this.reHTML = value; }
        }

        /// <summary>
        /// JSCode holds element 1 of the _GetPop result, a wrapper built around strJS, or an empty
        /// string, depending on the branch.
        /// </summary>
        public string JSCode
        {
            get { return reJS; }
            set { this.reJS = value; }
        }

        /// <summary>
        /// ID echoes the lower-cased request identifier, which matches popStruct.ID in every
        /// branch.
        /// </summary>
        public string ID
        {
            get { return reID; }
            set { this.reID = value; }
        }
    }
}
