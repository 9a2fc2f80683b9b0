/*
 * Answers the page designer's box requests. Page_Load_Run reads Action and the related form
 * fields, checks the user's powers and the page path, then either builds a popup through _GetPop
 * or _GetBoxPop or rewrites the page body, and writes a ReParas reply as JSON. Body edits work on
 * an undo list of {head, foot, body} string triples, cached under "CBOXHistory" plus the page path
 * and mirrored to a database history by _InsertHistory. Each edit splices the body around "<div
 * cbox", "</div cbox>" or "<!--" markers and strips the temporary "@@text_1" markers before the
 * new state is stored. Saving writes head, body and foot to the page file after copying the old
 * file into the backup folder.
 */
using System;
using System.Collections;
using System.Web.Security;
using System.Data.OleDb;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using System.IO;
using System.Threading;
using Will;
using Newtonsoft.Json;

public partial class Admin_Box_Action_CBox : InitPage
{
    /// <summary>
    /// 返回结果
    /// </summary>
    public class ReParas
    {
        /// <summary>
        /// 消息结果
        /// </summary>
        private string m_result;
        /// <summary>
        /// 消息描述
        /// </summary>
        private string m_message;
        /// <summary>
        /// Action, Object, HTMLCode and Code are filled only by the five-argument ReturnSuccess,
        /// and ReturnSuccess(bool, ...) sets Action alone. JsonConvert writes every public property
        /// under its own name, so a reply from ReturnFailure still carries these keys, with null
        /// values.
        /// </summary>
        private string m_action;
        private string m_object;
        private string m_htmlcode;
        private string m_code;

        public ReParas()
        {
        }

        /// <summary>
        /// 消息结果
        /// </summary>
        public string Result
        {
            get
            {
                return this.m_result;
            }
            set
            {
                this.m_result = value;
            }
        }

        /// <summary>
        /// 消息描述
        /// </summary>
        public string Message
        {
            get
            {
                return this.m_message;
            }
            set
            {
                this.m_message = value;
            }
        }

        /// <summary>
        /// Names the kind of reply, such as History, cbox_insert, cbox_resize, cbox_delete,
        /// cbox_update, cbox_pop or site_headfootbody_feedback, taken from the strAction argument
        /// of the success helpers.
        /// </summary>
        public string Action
        {
            get
            {
                return this.m_action;
            }
            set
            {
                this.m_action = value;
            }
        }

        /// <summary>
        /// Holds the strObjectID argument: "_cbox_" for body edits, or the lower-cased popup ID for
        /// popup replies such as cbox_channel or s_tag.
        /// </summary>
        public string Object
        {
            get
            {
                return this.m_object;
            }
            set
            {
                this.m_object = value;
            }
        }

        /// <summary>
        /// Receives either the first string returned by _GetPop or _GetBoxPop, or the
        /// _GetCsCodeResult rendering of the edited body.
        /// </summary>
        public string HTMLCode
        {
            get
            {
                return this.m_htmlcode;
            }
            set
            {
                this.m_htmlcode = value;
            }
        }
        /// <summary>
        /// Receives the second string returned by the popup builders. Body edit replies set it to
        /// an empty string.
        /// </summary>
        public string Code
        {
            get
            {
                return this.m_code;
            }
            set
            {
                this.m_code = value;
            }
        }


    }





    /// <summary>
    /// 成功返回
    /// </summary>
    /// <param name="strMessage"></param>
    /// <returns></returns>
    private ReParas ReturnSuccess(string strMessage, string strAction, string strObjectID, string strHTMLCode, string strCode)
    {
        // Result "1" marks success. The message is the icon markup followed by a <title>/<content>
        // pair, so an empty strMessage still yields the title together with an empty content
        // element.
        ReParas rpResult = new ReParas();

        rpResult.Result = @"1";

        rpResult.Message = _GetMesIcon(true) + "<title>操作成功！</title><content>" + strMessage + @"</content>";
        rpResult.Action = strAction;
        rpResult.Object = strObjectID;
        rpResult.HTMLCode = strHTMLCode;
        rpResult.Code = strCode;

        return rpResult;

    }

    /// <summary>
    /// 失败返回
    /// </summary>
    /// <param name="strMessage"></param>
    /// <returns></returns>
    private ReParas ReturnFailure(string strMessage)
    {
        // Only Result "0" and the wrapped Message are set. Action, Object, HTMLCode and Code stay
        // null in the serialized reply.
        ReParas rpResult = new ReParas();

        rpResult.Result = @"0";

        rpResult.Message = _GetMesIcon(false) + "<title>操作失败！</title><content>" + strMessage + @"</content>";

        return rpResult;

    }

    /// <summary>
    /// 返回结果
    /// </summary>
    /// <param name="strMessage"></param>
    /// <returns></returns>
    private ReParas ReturnSuccess(bool IsSuccess, string strMessage, string strAction)
    {
        // Result follows IsSuccess ("1" for true, "0" for false) while Object, HTMLCode and Code
        // stay null. The save, file restore and backup-to-file branches use this form to report an
        // outcome together with an action name.
        ReParas rpResult = new ReParas();

        rpResult.Result = IsSuccess == true ? @"1" : @"0";
        rpResult.Action = strAction;
        rpResult.Message = _GetMesIcon(IsSuccess) + "<title>操作失败！</title><content>" + strMessage + @"</content>";

        return rpResult;

    }

    /// <summary>
    /// 失败返回
    /// </summary>
    /// <param name="strMessage"></param>
    /// <returns></returns>
    private ReParas ReturnFailureByMessage(string strMessage)
    {
        // Unlike ReturnFailure, the message goes out as given, without the icon or the
        // title/content wrapping, so an empty argument gives an empty Message.
        ReParas rpResult = new ReParas();

        rpResult.Result = @"0";

        rpResult.Message = strMessage;

        return rpResult;

    }


    //页面加载
    public void Page_Load(object sender, EventArgs e)
    {
        // All request handling happens in Page_Load_Run, which ends by writing the JSON reply to
        // the response.
        Page_Load_Run();
    }

    /// <summary>
    /// 插入表
    /// </summary>
    /// <param name="IsInsert"></param>
    /// <param name="arrHistory"></param>
    /// <param name="strPage"></param>
    /// <param name="strHead"></param>
    /// <param name="strFoot"></param>
    /// <param name="strBody"></param>
    private void _InsertHistory(bool IsInsert, ref ArrayList arrHistory, string strPage, string strHead, string strFoot, string strBody, string strPassPort)
    {
        //添加当前页面
        ICache cache = new ICache();
        // The newest state goes to index 0, so index 0 is the latest edit and the last index is
        // the oldest. Page_Load_Run reads positions as Count - 1 - iPage, which counts from the
        // oldest entry.
        arrHistory.Insert(0, new string[] { strHead, strFoot, strBody });
        // With IsInsert set, the same triple is also stored in the database history. Once the list
        // has grown past 18, the first database record is deleted, in step with the trimming of
        // the cached list just below.
        if (IsInsert)
        {
            _InsertPageHistory(strPage, strHead, strFoot, strBody, strPassPort);
            if (arrHistory.Count > 18)
            {
                _DeletePageHistoryFrist(strPage, strPassPort);
            }
        }
        // Caps the list at 18 entries. Inserting into a full list of 18 gives 19, and removing the
        // last index drops the oldest state, leaving 18.
        if (arrHistory.Count > 18)
        {
            arrHistory.RemoveAt(arrHistory.Count - 1);
        }
        // Writes the list back under the same "CBOXHistory" plus page key that Page_Load_Run reads
        // at the start of the next edit request.
        cache._UpdateCache(@"CBOXHistory" + strPage, arrHistory, 307200);
    }


    /// <summary>
    /// 运行加载
    /// </summary>
    private void Page_Load_Run()
    {
        // re holds the reply written at the end. strReturn and strResults collect the rewritten
        // body text in the edit branches; some branches build in strReturn first and then copy it
        // into strResults.
        ReParas re = new ReParas();
        StringBuilder strResults = new StringBuilder();
        StringBuilder strReturn = new StringBuilder();
        Text tx = new Text();
        // Action selects the branch below. Object is tested for emptiness and for the value
        // "expert", PopType splits cbox_extend, and Page names the page file being edited.
        string strAction = _GetRequestForm(@"Action");
        string strObject = _GetRequestForm(@"Object");
        string objPopType = _GetRequestForm(@"PopType");
        string strPage = _GetRequestForm(@"Page");
        // Drops any query string before the name is normalised by _GetFileFullName. For example,
        // "news.aspx?id=3" becomes "news.aspx".
        strPage = strPage.Split(new char[] { '?' })[0];
        strPage = _Init._GetFileFullName(strPage);

        //是否是FrontBox页面
        string strIsFrontBox = @"0";
        // Flags front-box pages by suffix. For "home_fb.aspx" the length is 12 and IndexOf returns
        // 4 = 12 - 8, so the flag becomes "1"; paths of 7 characters or fewer never match. The
        // flag is passed to _GetBoxPop in the cbox branch.
        if (strPage.ToLower().IndexOf(@"_fb.aspx") == strPage.Length - 8 && strPage.Length > 7)
        {
            strIsFrontBox = "1";
        }



        // First gate: a user without Enable on the System power gets a JSON failure before the
        // page path is checked or any content is read.
        Will.User.UserStruct user = _User._GetUser(_Init.SysDomain, _GetCookieID());
        bool IsAllow = _IsAllow(ref user, user.Team, user.Role, Will.InitPower.PowerType.System.ToString(), Will.OperationType.Enable);
        if (IsAllow == false)
        {
            re = ReturnFailure("您没有网站块的权限！");
            string sRestJson = JsonConvert.SerializeObject(re);
            Response.Write(sRestJson);
            return;
        }


        //判断用户对页面是否有设计权限
        user = _User._GetUser(_Init.SysDomain, _GetCookieID());
        // The second gate depends on the page. Any path containing "_fb.aspx" needs Enable on
        // System_WebPage_Box, and other pages need Edit on System_WebPage_Manage. This test checks
        // containment, while strIsFrontBox above checks the suffix.
        if (strPage.ToLower().IndexOf("_fb.aspx") != -1)
        {
            bool bIsAllow = _IsAllow2(user.Team, user.Role, Will.InitPower.PowerType.System_WebPage_Box.ToString(), Will.OperationType.Enable);
            if (bIsAllow == false)
            {
                re = ReturnFailure(@"您没有编辑网页的权限！");
                string sRestJson = JsonConvert.SerializeObject(re);
                Response.Write(sRestJson);
                return;
            }
        }
        else
        {
            bool bIsAllow = _IsAllow2(user.Team, user.Role, Will.InitPower.PowerType.System_WebPage_Manage.ToString(), Will.OperationType.Edit);
            if (bIsAllow == false)
            {
                re = ReturnFailure(@"您没有编辑网页的权限！");
                string sRestJson = JsonConvert.SerializeObject(re);
                Response.Write(sRestJson);
                return;
            }
        }

        // Stops with an empty failure message when _IsSitePagePath refuses the page path, for
        // example for a drive colon, a leading "//" or a segment made only of dots.
        if (!_IsSitePagePath(strPage))
        {
            re = ReturnFailure(string.Empty);
            string sRestJson = JsonConvert.SerializeObject(re);
            Response.Write(sRestJson);
            return;
        }

        //记录内容
        string strInsertLast = _GetRequestForm(@"InsertLast");
        // InsertLast names the box being acted on and Restore names the target box. The edit
        // branches locate both IDs by searching the body text.
        string strRestore = _GetRequestForm(@"Restore");
        string strStatus = _GetRequestForm(@"Status", "0");
        string strIsCmd = _GetRequestForm(@"IsCmd", "false");
        string strFindCase = _GetRequestForm(@"FindCase", "false");
        // Form flags arrive as text. "true" in any letter case becomes "1" and every other value
        // becomes "0". IsCmd chooses comment-bounded ("<!--") boxes over "<div cbox" boxes, and
        // FindCase changes how a target box is bounded.
        strIsCmd = strIsCmd.ToLower() == "true" ? "1" : "0";
        strFindCase = strFindCase.ToLower() == "true" ? "1" : "0";
        // One random value is drawn per request. It becomes part of new box IDs and is written
        // ahead of the width in left and right placements.
        string sRandomText = _Init._GetRandomNumFromDate(RandomLength.No);//随机码
        // Page_Cache is the client's undo position, and PageHis is compared with the stored row
        // count minus one. These parses run before the try block, so text that is not a number
        // raises out of the method instead of producing the JSON failure reply.
        int iPage = Int32.Parse(_GetRequestForm(@"Page_Cache", "0"));
        int iPageHis = Int32.Parse(_GetRequestForm(@"PageHis", "0"));
        try
        {
            // Keeps the requested action because the next step may rewrite it to History, and the
            // History popup embeds the original name in its close handler.
            string strOldAction = strAction;

            //非专家编辑模式下，编辑操作转为提示
            if (!user.IsExpertEdit && _Init._IsEmpty(strObject))
            {
                // Without expert mode and with an empty Object value, the box editing actions are
                // not performed; they are turned into the History prompt below.
                if (strAction.ToLower() == "layerparaset" || strAction.ToLower() == "layeradd" ||
                    strAction.ToLower() == "layercopy" || strAction.ToLower() == "layerparaset" || strAction.ToLower() == "layerdelete")
                {
                    strAction = "History";
                }
            }

            #region 提示专家编辑模式

            // Builds the History popup and returns early, so neither the history handling nor the
            // cache triggers at the end run for this request.
            if (strAction.ToLower() == "history")
            {
                InitCompany.CompanyStruct com = InitCompany.Company;
                InitPop.PopStruct popstruct = new InitPop.PopStruct();
                popstruct.ID = strAction.ToLower();
                popstruct.IsCover = true;
                popstruct.ZIndex = 779;
                // The popup width depends only on the company language: "zh" gets 840, anything
                // else 730.
                popstruct.Width = com.Language == "zh" ? "840" : "730";
                popstruct.Height = "400";
                popstruct.Title = "编辑代码";
                popstruct.CloseJs = "closecbox();";
                StringBuilder strHTML = new StringBuilder();

                strHTML.Append("<table width='100%' cellpadding='0' cellspacing='0' border='0'>");
                strHTML.Append("<tr>");
                strHTML.Append("<td style='border-bottom:1px solid #CDCDCD; background-color:#F6F9F7; padding:7px 10px 7px 10px; -moz-border-radius: 3px; -webkit-border-radius: 3px; border-radius: 3px;'>");

                string sMes = "<a href='" + Will.Info.SysInfo.LinkHelp + "/html/server/tutorial.html#i201010080839036231876' target='_blank'>" + Will.InitLanguage._GetLan(@"history.CCodeWarning") + "</a>";

                // When the company SoftNum is filled, the help link is replaced by the success
                // icon alone.
                if (!_Init._IsEmpty(com.SoftNum))
                {
                    string strIcon = _GetMesIcon(true);
                    strIcon += "";
                    sMes = @"<div style='margin-right:10px;'>" + strIcon + "</div><div style='clear:both;'></div>";
                }
                strHTML.Append(@"<div style=""clear:both; padding:0px; margin:0px;"">" + sMes + @"</div>");

                strHTML.Append("</td>");
                strHTML.Append("</tr>");
                strHTML.Append("<tr>");
                strHTML.Append("<td style='padding:10px 10px 10px 10px; -moz-border-radius: 3px; -webkit-border-radius: 3px; border-radius: 3px;'>");

                // The original action, box IDs and location are JavaScript-escaped first and then
                // attribute-escaped. This matches where they end up: inside script text that sits
                // in an onclick attribute value.
                strHTML.Append(Will.InitLanguage._GetLan(string.Empty) + @"    ' onclick=""" + popstruct.CloseJs + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(strOldAction + strInsertLast + strRestore + _GetRequestForm(@"Location"))));
                strHTML.Append(@"<input type='button' class=""coolbg np"" value='    " + Will.InitLanguage._GetLan(string.Empty) + Will.InitLanguage._GetLan(@"guest.close") + @"    ' onclick=""" + popstruct.CloseJs + @""">");

                popstruct.Code = strHTML.ToString();

                // _GetPop returns two strings. Index 0 goes to HTMLCode and index 1 to Code in the
                // reply.
                string[] strReturns = _GetPop(popstruct);

                re = ReturnSuccess(string.Empty, @"History", strAction.ToLower(), strReturns[0], strReturns[1]);

                string sRestJson = JsonConvert.SerializeObject(re);
                Response.Write(sRestJson);
                return;
            }
            #endregion

            //切换为专家编辑模式
            if (strObject.ToLower() == "expert")
            {
                // Object "expert" turns expert mode on in three places: the user object in this
                // request, the stored user data, and _UpdateExpertMode. The requested action then
                // runs as usual.
                user.IsExpertEdit = true;
                _User._UpdateUser(_Init.SysDomain, _GetCookieID(), "IsExpertEdit", "true");
                _UpdateExpertMode("1", user.Passport);
            }

            #region 读取历史记录

            // IsBackUp is set to true here and never reassigned. Every history addition and undo
            // trim below is therefore also written to the database through _InsertPageHistory,
            // _DeletePageHistoryFrist or _DeletePageHistoryLast.
            bool IsBackUp = true;
            ICache cache = new ICache();
            ArrayList arrHistory = new ArrayList();

            // Null when nothing is cached for this page yet; that case forces the rebuild below.
            object oHistory = cache._GetCache(@"CBOXHistory" + strPage);

            // Both arrays hold {head, foot, body}, and index 2 is the body that every edit branch
            // rewrites. Actions that do not read history leave them as three empty strings, so
            // iLen below is 0 for those.
            string[] arrCurrent = new string[] { string.Empty, string.Empty, string.Empty };
            string[] arrHeadFoot = new string[] { string.Empty, string.Empty, string.Empty };

            bool IsUpDateContent = false;
            // Actions that change the body count as content updates. cbox is included because its
            // branch reads the current box values from arrCurrent.
            if (strAction.ToLower() == "layeradd" || strAction.ToLower() == "layercopy" ||
                strAction.ToLower() == "layerparaset" || strAction.ToLower() == "layerdelete" ||
                strAction.ToLower() == "cbox" || strAction.ToLower() == "cbox_extend")
            {
                IsUpDateContent = true;
            }
            // Save, backup-to-file and restore also need the current state, so they read history
            // without counting as content updates.
            if (IsUpDateContent || strAction.ToLower() == "site_headfootbody_save" || strAction.ToLower() == "site_headfootbody_inbody" || strAction.ToLower() == "historyrestore")
            {
                bool isBackUp = false;
                // Rebuilds when nothing is cached or the client sends Status "0". If the database
                // holds exactly PageHis + 1 rows and PageHis is not 0, those rows become the
                // cached list. Otherwise the database history is cleared and a single entry is
                // seeded from the page file.
                if (oHistory == null || strStatus == "0")
                {
                    DataSet ds = _SelectPageAllHistory(strPage, user.Passport);
                    // Example: PageHis 4 with 5 stored rows reloads all 5. PageHis 0 always takes
                    // the fresh-file path, even when one row exists.
                    if (ds.Tables[0].Rows.Count == (iPageHis + 1) && iPageHis != 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            arrHistory.Add(new string[] { dr[@"ContentHead"].ToString(), dr[@"ContentFoot"].ToString(), dr[@"ContentBody"].ToString() });
                        }
                        // Rows are added in query order. The list is stored and then read back
                        // into oHistory, which the block below casts to the working list.
                        cache._AddCache(@"CBOXHistory" + strPage, arrHistory, 9999999, Will.CachePriority.NotRemovable, 307200, null);
                        oHistory = cache._GetCache(@"CBOXHistory" + strPage);
                        isBackUp = true;
                    }
                    else
                    {
                        // On a fresh start, front-box pages read their content from
                        // Config/FrontBoxPara.ascx instead of from the page itself.
                        _DeletePageHistory(strPage, user.Passport);
                        if (strPage.ToLower().IndexOf(@"_fb.aspx") != -1)
                        {
                            arrHeadFoot = _GetWebHeadAndFootAndBody(@"Config/FrontBoxPara.ascx");
                        }
                        else
                        {
                            arrHeadFoot = _GetWebHeadAndFootAndBody(strPage);
                        }
                        arrCurrent[0] = arrHeadFoot[0].ToString();
                        arrCurrent[1] = arrHeadFoot[1].ToString();
                        arrCurrent[2] = arrHeadFoot[2].ToString();

                        arrHistory.Add(new string[] { arrCurrent[0].ToString(), arrCurrent[1].ToString(), arrCurrent[2].ToString() });
                        // Leaves history at a single entry, the page as read from disk, both in
                        // the cache and, through _InsertPageHistory, in the database. isBackUp
                        // stays false, so the block below is skipped and arrCurrent keeps this
                        // fresh state.
                        cache._ClearCache(@"CBOXHistory" + strPage);
                        cache._AddCache(@"CBOXHistory" + strPage, arrHistory, 9999999, Will.CachePriority.NotRemovable, 307200, null);
                        if (IsBackUp)
                        {
                            _InsertPageHistory(strPage, arrCurrent[0].ToString(), arrCurrent[1].ToString(), arrCurrent[2].ToString(), user.Passport);
                        }
                    }
                }
                else
                {
                    isBackUp = true;
                }

                // Reads the state the client is viewing from the cached list.
                if (isBackUp)
                {
                    arrHistory = (ArrayList)oHistory;
                    //撤销后再操作，去掉撤销掉的记录
                    if (IsUpDateContent && strAction.ToLower() != "cbox" && iPageHis != iPage)
                    {
                        // Editing after undo discards the undone states from the newest end.
                        // Example: 5 entries (PageHis 4) viewed at Page_Cache 2 removes index 0
                        // twice, leaving 3 entries. cbox is excluded because it only opens a
                        // popup.
                        for (int i = 0; i < iPageHis - iPage; i++)
                        {
                            arrHistory.RemoveAt(0);
                            if (IsBackUp)
                            {
                                _DeletePageHistoryLast(strPage, user.Passport);
                            }
                        }
                    }
                    // The position counts from the oldest entry. After the trim above, Count 3 and
                    // Page_Cache 2 give index 3 - 1 - 2 = 0, the newest remaining state.
                    arrHeadFoot = (string[])arrHistory[arrHistory.Count - 1 - iPage];
                    arrCurrent[0] = arrHeadFoot[0].ToString();
                    arrCurrent[1] = arrHeadFoot[1].ToString();
                    arrCurrent[2] = arrHeadFoot[2].ToString();
                }
            }
            #endregion

            // Body length before any edit. Branches refresh iLen whenever they cut text out of
            // arrCurrent[2].
            int iLen = arrCurrent[2].Length;

            #region 开始用户动作

            // Move or copy: the source box is cut out of the body, or only read for a copy. The
            // branch then locates the target box and splices the source in before, after, left or
            // right of it; a div-box copy goes right after its source.
            if (strAction.ToLower() == "layeradd" || strAction.ToLower() == "layercopy")
            {
                //移动或复制小盒子
                string strLocation = _GetRequestForm(@"Location");
                string strBox = string.Empty;
                int iTo = 0;
                int iToEnd = 0;
                int iToMark = 0;
                int iToNext = 0;
                int iMark = 0;
                string strIsCopy = _GetRequestForm(@"IsCopy", "false");
                strIsCopy = strIsCopy.ToLower() == "true" ? "1" : "0";
                string strWidth = _GetRequestForm(@"Width", "100");
                string strHeight = _GetRequestForm(@"Height", "100");
                // Width and Height accept "120px", "50%" or "120"; the units are stripped before
                // parsing. iOldWidth keeps the requested width for the left and right layouts.
                // Text that is not a number throws into the outer catch, which answers with the
                // generic failure message.
                int iWidth = int.Parse(strWidth.Replace("px", string.Empty).Replace("%", string.Empty).Trim());
                int iHeight = int.Parse(strHeight.Replace("px", string.Empty).Replace("%", string.Empty).Trim());
                int iOldWidth = iWidth;
                // A source ID missing from the body ends the request with an empty failure
                // message.
                int iFrom = tx.FindIndex(arrCurrent[2], strInsertLast, false);
                if (iFrom == -1)
                {
                    re = ReturnFailure(string.Empty);
                    string sRestJson = JsonConvert.SerializeObject(re);
                    Response.Write(sRestJson);
                    return;
                }
                // Comment-bounded source: the box runs from the "<!--" tag start before the ID to
                // the tag end after it. It is cut out of the body even when copying.
                if (strIsCmd == "1")
                {
                    iMark = iFrom > 0 ? tx.FindTagStart(arrCurrent[2].Substring(0, iFrom), 0, "<!--") : 0;
                    // With FindCase, a target whose enclosing "<!--" start equals the source's
                    // start is the same box, and the request is refused.
                    if (strFindCase == "1")
                    {
                        int iTarget = tx.FindIndex(arrCurrent[2], strRestore, false);
                        int iTargetMark = iTarget > 0 ? tx.FindTagStart(arrCurrent[2].Substring(0, iTarget), 0, "<!--") : 0;
                        if (iMark == iTargetMark)
                        {
                            re = ReturnFailure(string.Empty);
                            string sRestJson = JsonConvert.SerializeObject(re);
                            Response.Write(sRestJson);
                            return;
                        }
                    }
                    if (iMark != -1)
                    {
                        // FindTagEnd searches the text from the ID onward, and adding iFrom makes
                        // the result absolute. When the ID sits at the very end of the body, the
                        // box runs to iLen.
                        int iEnd = iFrom < iLen ? tx.FindTagEnd(arrCurrent[2].Substring(iFrom, iLen - iFrom), 0, "<!--") + iFrom : iLen;
                        iFrom = iMark;
                        strBox = iFrom >= iEnd ? string.Empty : arrCurrent[2].Substring(iFrom, iEnd - iFrom);
                        // Rebuilds the body from the text before iFrom and the text after iEnd,
                        // with guards for an empty prefix or suffix.
                        arrCurrent[2] = (iFrom > 0 ? arrCurrent[2].Substring(0, iFrom) : string.Empty) + (iLen > iEnd ? arrCurrent[2].Substring(iEnd, iLen - iEnd) : string.Empty);
                    }
                    else
                    {
                        // No enclosing comment tag was found, so the "<div cbox" handling below
                        // takes over.
                        strIsCmd = "0";
                    }
                }
                if (strIsCmd != "1")
                {
                    // Reads the box's own width from the first number followed by px or %. For
                    // example, "width:240px" gives 240, which replaces the requested width for the
                    // span adjustment.
                    strWidth = tx._GetMatch(arrCurrent[2].Substring(iFrom, iLen - iFrom), @"\d+(px|%)");
                    iWidth = int.Parse(strWidth.Replace("px", string.Empty).Replace("%", string.Empty).Trim());
                    iFrom = iFrom > 0 ? tx.FindLastIndex(arrCurrent[2].Substring(0, iFrom), "<div cbox", true) : 0;
                    // Adding 11, the length of "</div cbox>", moves the end past the closing
                    // marker so the whole box is taken.
                    int iBoxEnd = iFrom < iLen ? tx.FindIndex(arrCurrent[2].Substring(iFrom, iLen - iFrom), "</div cbox>", true) + 11 + iFrom : iLen;
                    strBox = iFrom >= iBoxEnd ? string.Empty : arrCurrent[2].Substring(iFrom, iBoxEnd - iFrom);
                    if (strIsCopy == "1")
                    {
                        if (strIsCmd != "1")
                        {
                            // A copy needs a new ID: "@@noedit", this request's random text, and
                            // the last three characters of the old ID, which carry the module code
                            // (for example "htm").
                            string strNewID = "@@noedit" + sRandomText + strInsertLast.Substring(strInsertLast.Length - 3, 3);
                            strBox = strBox.Replace(strInsertLast, strNewID);
                        }
                    }
                    else
                    {
                        // Move only: the box is removed from the body. The copy case leaves the
                        // body untouched.
                        arrCurrent[2] = (iFrom > 0 ? arrCurrent[2].Substring(0, iFrom) : string.Empty) + (iLen > iBoxEnd ? arrCurrent[2].Substring(iBoxEnd, iLen - iBoxEnd) : string.Empty);
                    }
                }
                // For a move, the target must still be in the body after the cut. Otherwise the
                // reply carries an empty message without the icon wrapper.
                if (strIsCopy != "1")
                {
                    iLen = arrCurrent[2].Length;
                    iTo = tx.FindIndex(arrCurrent[2], strRestore, true);
                    if (iTo == -1)
                    {
                        re = ReturnFailureByMessage(string.Empty);
                        string sRestJson = JsonConvert.SerializeObject(re);
                        Response.Write(sRestJson);
                        return;
                    }
                }
                string strStart = "<div cbox";
                string strEnd = "</div cbox>";
                // Marker pair for locating the target: FindCase uses comment tags, otherwise box
                // divs. The copy branch below sets the pair again from IsCmd.
                if (strFindCase == "1")
                {
                    strStart = "<!--";
                    strEnd = "<!--";
                }
                if (strIsCopy == "1")
                {
                    if (strIsCmd == "1")
                    {
                        strStart = "<!--";
                        strEnd = "<!--";
                    }
                    else
                    {
                        strStart = "<div cbox";
                        strEnd = "</div cbox>";
                    }
                    // Comment-box copy: the source was already removed above, so the original and
                    // a copy with renewed IDs are inserted together at the old position, separated
                    // by @@text_1 markers.
                    if (strIsCmd == "1")
                    {
                        iLen = arrCurrent[2].Length;
                        string strBefore = tx.AdjustSpanValues(iFrom <= 0 ? string.Empty : arrCurrent[2].Substring(0, iFrom), iWidth, false);
                        strReturn.Append(strBefore);
                        strReturn.Append("@@text_1" + strBox + "@@text_1" + _RenewBoxIds(strBox, "ID=\"") + "@@text_1");
                        strReturn.Append(iFrom >= iLen ? string.Empty : arrCurrent[2].Substring(iFrom, iLen - iFrom));
                        strResults.Append(strReturn.ToString());
                    }
                    else
                    {
                        // Div-box copy: the copy goes right after the source box, which is found
                        // again by its ID and then by its closing marker plus 11.
                        iTo = tx.FindIndex(arrCurrent[2], strInsertLast, true);
                        iToEnd = iTo < iLen ? tx.FindIndex(arrCurrent[2].Substring(iTo, iLen - iTo), strEnd, true) + 11 + iTo : iLen;
                        // AdjustSpanValues receives only the text before the insertion point,
                        // together with the box width.
                        string strBefore = tx.AdjustSpanValues(iToEnd <= 0 ? string.Empty : arrCurrent[2].Substring(0, iToEnd), iWidth, false);
                        strReturn.Append(strBefore);
                        strReturn.Append("@@text_1" + strBox + "@@text_1");
                        strReturn.Append(iToEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iToEnd, iLen - iToEnd));
                        strResults.Append(strReturn.ToString());
                    }
                }
                else if (strLocation == "before")
                {
                    // Before: the box is inserted at the start of the target. With FindCase the
                    // enclosing "<!--" start is used; when none is found (-1), it falls back to
                    // the last "<div cbox" before the target.
                    if (strFindCase == "1")
                    {
                        iToMark = iTo > 0 ? tx.FindTagStart(arrCurrent[2].Substring(0, iTo), 0, strStart) : 0;
                        if (iToMark == -1)
                        {
                            strStart = "<div cbox";
                            strEnd = "</div cbox>";
                            iTo = iTo > 0 ? tx.FindLastIndex(arrCurrent[2].Substring(0, iTo), strStart, true) : 0;
                        }
                        else
                        {
                            iTo = iToMark;
                        }
                    }
                    else
                    {
                        iTo = iTo > 0 ? tx.FindLastIndex(arrCurrent[2].Substring(0, iTo), strStart, true) : 0;
                    }
                    string strBefore = tx.AdjustSpanValues(iTo <= 0 ? string.Empty : arrCurrent[2].Substring(0, iTo), iWidth, false);
                    strReturn.Append(strBefore);
                    strReturn.Append("@@text_1" + strBox + "@@text_1");
                    strReturn.Append(iTo >= iLen ? string.Empty : arrCurrent[2].Substring(iTo, iLen - iTo));
                    strResults.Append(strReturn.ToString());
                }
                else if (strLocation == "after")
                {
                    // After: the box is inserted past the end of the target. FindTagEnd returning
                    // -1 shows up as iTo - 1 once iTo is added, and that triggers the "</div
                    // cbox>" fallback.
                    if (strFindCase == "1")
                    {
                        iToNext = iTo < iLen ? tx.FindTagEnd(arrCurrent[2].Substring(iTo, iLen - iTo), 0, strEnd) + iTo : iLen;
                        if (iToNext == iTo - 1)
                        {
                            strStart = "<div cbox";
                            strEnd = "</div cbox>";
                            iToEnd = iTo < iLen ? tx.FindIndex(arrCurrent[2].Substring(iTo, iLen - iTo), strEnd, true) + 11 + iTo : iLen;
                        }
                        else
                        {
                            iToEnd = iToNext;
                        }
                    }
                    else
                    {
                        iToEnd = iTo < iLen ? tx.FindIndex(arrCurrent[2].Substring(iTo, iLen - iTo), strEnd, true) + 11 + iTo : iLen;
                    }
                    string strBefore = tx.AdjustSpanValues(iToEnd <= 0 ? string.Empty : arrCurrent[2].Substring(0, iToEnd), iWidth, false);
                    strReturn.Append(strBefore);
                    strReturn.Append("@@text_1" + strBox + "@@text_1");
                    strReturn.Append(iToEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iToEnd, iLen - iToEnd));
                    strResults.Append(strReturn.ToString());
                }
                else if (strLocation == "left" || strLocation == "right")
                {
                    // Left or right: finds the whole target span [iTo, iToEnd). For comment boxes
                    // the end search starts three characters past iTo, and 3 is added back so the
                    // result maps to body positions.
                    if (strFindCase == "1")
                    {
                        iTo = iTo > 0 ? tx.FindTagStart(arrCurrent[2].Substring(0, iTo), 0, "<!--") : 0;
                        iToEnd = iTo < iLen ? tx.FindTagEnd(arrCurrent[2].Substring(iTo + 3, iLen - iTo - 3), 0, "<!--") + iTo + 3 : iLen;
                    }
                    else
                    {
                        iTo = iTo > 0 ? tx.FindLastIndex(arrCurrent[2].Substring(0, iTo), "<div cbox", true) : 0;
                        iToEnd = iTo < iLen ? tx.FindIndex(arrCurrent[2].Substring(iTo, iLen - iTo), "</div cbox>", true) + 11 + iTo : iLen;
                    }
                    // Left writes the random text and the old width, then the moved box, then the
                    // target. Right writes the random text and width, then the target, then the
                    // box. The rest of the body follows unchanged in both cases.
                    if (strLocation == "left")
                    {
                        string strBefore = tx.AdjustSpanValues(iTo <= 0 ? string.Empty : arrCurrent[2].Substring(0, iTo), iWidth, false);
                        strReturn.Append(strBefore);
                        strReturn.Append(string.Concat(new object[] { sRandomText, iOldWidth }));
                        strReturn.Append(strBox + "@@text_1");
                        strReturn.Append(iTo >= iToEnd ? string.Empty : arrCurrent[2].Substring(iTo, iToEnd - iTo));
                        strReturn.Append(iToEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iToEnd, iLen - iToEnd));
                    }
                    else if (strLocation == "right")
                    {
                        string strBefore = tx.AdjustSpanValues(iTo <= 0 ? string.Empty : arrCurrent[2].Substring(0, iTo), iWidth, false);
                        strReturn.Append(strBefore);
                        strReturn.Append(string.Concat(new object[] { sRandomText, iOldWidth }));
                        strReturn.Append(iTo >= iToEnd ? string.Empty : arrCurrent[2].Substring(iTo, iToEnd - iTo));
                        strReturn.Append("@@text_1" + strBox);
                        strReturn.Append(iToEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iToEnd, iLen - iToEnd));
                    }
                    strResults.Append(strReturn.ToString());
                }
                // The cleanup order matters. @@text_1 markers are removed first, and only then are
                // @@text_2 and @@text_3 renamed to @@text_1, so those survive as @@text_1 in the
                // stored body.
                string strWriteC = tx.NormalizeSpans(tx.RemoveEmptyTags(strResults.ToString())).Replace("@@text_1", string.Empty).Replace("@@text_2", "@@text_1").Replace("@@text_3", "@@text_1");
                // Pushes the new state as history index 0 and persists it. Head and foot carry
                // over unchanged.
                _InsertHistory(IsBackUp, ref arrHistory, strPage, arrCurrent[0].ToString(), arrCurrent[1].ToString(), strWriteC.ToString(), user.Passport);
                // Copy and move give the same reply: action cbox_insert, object "_cbox_" and the
                // rendered body in HTMLCode.
                if (strIsCopy == "1")
                {
                    re = ReturnSuccess(string.Empty, @"cbox_insert", @"_cbox_", _GetCsCodeResult(strWriteC, strPage), string.Empty);
                }
                else
                {
                    re = ReturnSuccess(string.Empty, @"cbox_insert", @"_cbox_", _GetCsCodeResult(strWriteC, strPage), string.Empty);
                }
            }
            else if (strAction.ToLower() == "layerparaset")
            {
                //修改小盒子大小
                string strWidth = _GetRequestForm(@"Width", "100");
                string strHeight = _GetRequestForm(@"Height", "100");
                int iWidth;
                int iHeight;
                try
                {
                    iWidth = int.Parse(strWidth);
                    iHeight = int.Parse(strHeight);
                    // Size must lie within 5 to 9999 on both axes: 4 or 10000 fail, while 5 and
                    // 9999 pass. Parse errors land in the catch and give the same empty failure.
                    if (iWidth > 9999 || iHeight > 9999 || iWidth < 5 || iHeight < 5)
                    {
                        re = ReturnFailure(string.Empty);
                        string sRestJson = JsonConvert.SerializeObject(re);
                        Response.Write(sRestJson);
                        return;
                    }
                }
                catch
                {
                    re = ReturnFailure(string.Empty);
                    string sRestJson = JsonConvert.SerializeObject(re);
                    Response.Write(sRestJson);
                    return;
                }
                string strNewBox = string.Empty;
                int iFrom = 0;
                int iEnd = 0;
                int iMark = 0;
                iFrom = tx.FindIndex(arrCurrent[2], strInsertLast, true);
                if (!_Init._IsEmpty(strWidth) && strIsCmd == "1")
                {
                    // Comment-box resize: the box runs from its "<!--" start to two characters
                    // past the found tag end. If no start tag exists, the div handling takes over.
                    iMark = iFrom > 0 ? tx.FindTagStart(arrCurrent[2].Substring(0, iFrom), 0, "<!--") : 0;
                    if (iMark != -1)
                    {
                        iEnd = iFrom < iLen ? tx.FindTagEnd(arrCurrent[2].Substring(iFrom, iLen - iFrom), 0, "<!--") + 2 + iFrom : iLen;
                        iLen = arrCurrent[2].Length;
                        iFrom = iMark;
                    }
                    else
                    {
                        strIsCmd = "0";
                    }
                }
                // Div-box resize: the span runs from the last "<div cbox" before the ID to past
                // "</div cbox>" (adding 11).
                if (strIsCmd != "1")
                {
                    iFrom = iFrom > 0 ? tx.FindLastIndex(arrCurrent[2].Substring(0, iFrom), "<div cbox", true) : 0;
                    iEnd = iFrom < iLen ? tx.FindIndex(arrCurrent[2].Substring(iFrom, iLen - iFrom), "</div cbox>", true) + 11 + iFrom : iLen;
                    iLen = arrCurrent[2].Length;
                }
                // Rewrites the width="..." and height="..." values. For width="100px", iWidthStart
                // lands just after the 7 characters of width=" and iWidthEnd at the closing quote,
                // and the value becomes the new width plus "px". height=" is 8 characters long.
                if (!_Init._IsEmpty(strWidth) && !_Init._IsEmpty(strHeight) && strIsCmd != "1")
                {
                    string strBox = iEnd > iFrom ? arrCurrent[2].Substring(iFrom, iEnd - iFrom) : string.Empty;
                    int iBoxLen = strBox.Length;
                    int iWidthStart = tx.FindIndex(strBox, "width=\"", true) + 7;
                    int iWidthEnd = tx.FindIndex(strBox.Substring(iWidthStart, iBoxLen - iWidthStart), "\"", true) + iWidthStart;
                    int iHeightStart = tx.FindIndex(strBox, "height=\"", true) + 8;
                    int iHeightEnd = tx.FindIndex(strBox.Substring(iHeightStart, iBoxLen - iHeightStart), "\"", true) + iHeightStart;
                    strNewBox = string.Concat(new string[] { strBox.Substring(0, iWidthStart), strWidth, "px", strBox.Substring(iWidthEnd, iHeightStart - iWidthEnd), strHeight, "px", strBox.Substring(iHeightEnd, iBoxLen - iHeightEnd) });
                }
                else if (!_Init._IsEmpty(strWidth) && strIsCmd == "1")
                {
                    // Comment boxes carry an inline "width:" style that ends at the next
                    // semicolon. "width:" is 6 characters long, and only the width is replaced;
                    // the height is left alone.
                    string strBox = iEnd > iFrom ? arrCurrent[2].Substring(iFrom, iEnd - iFrom) : string.Empty;
                    int iBoxLen = strBox.Length;
                    int iWidthStart = tx.FindIndex(strBox, "width:", true) + 6;
                    int iWidthEnd = tx.FindIndex(strBox.Substring(iWidthStart, iBoxLen - iWidthStart), ";", true) + iWidthStart;
                    strNewBox = strBox.Substring(0, iWidthStart) + strWidth + "px" + strBox.Substring(iWidthEnd, iBoxLen - iWidthEnd);
                }
                // The result is prefix, new box, suffix. The prefix is strReturn cut at iFrom,
                // which equals the body text before the box.
                if (!_Init._IsEmpty(strWidth) && !_Init._IsEmpty(strHeight) || !_Init._IsEmpty(strWidth) && strIsCmd == "1")
                {
                    strReturn.Append(arrCurrent[2].Substring(0, iFrom));
                    strReturn.Append(strNewBox);
                    strReturn.Append(iEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iEnd, iLen - iEnd));
                    string strBefore = iFrom <= 0 ? string.Empty : strReturn.ToString().Substring(0, iFrom);
                    strResults.Append(strBefore);
                }
                else
                {
                    strResults.Append(arrCurrent[2].Substring(0, iFrom));
                }
                strResults.Append(strNewBox);
                strResults.Append(iEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iEnd, iLen - iEnd));
                string strWriteC = tx.NormalizeSpans(tx.RemoveEmptyTags(strResults.ToString())).Replace("@@text_1", string.Empty).Replace("@@text_2", "@@text_1").Replace("@@text_3", "@@text_1");
                _InsertHistory(IsBackUp, ref arrHistory, strPage, arrCurrent[0].ToString(), arrCurrent[1].ToString(), strWriteC.ToString(), user.Passport);
                // Resize answers with cbox_resize and the rendered body.
                re = ReturnSuccess(string.Empty, @"cbox_resize", @"_cbox_", _GetCsCodeResult(strWriteC, strPage), string.Empty);
            }
            else if (strAction.ToLower() == "layerdelete")
            {
                //删除小盒子
                int iFrom = 0;
                int iEnd = 0;
                int iMark = 0;
                // Comment-box delete needs an enclosing "<!--" start, otherwise the request fails.
                // The removed span runs from that start to two characters past the tag end.
                if (strIsCmd == "1")
                {
                    iFrom = tx.FindIndex(arrCurrent[2], strInsertLast, true);
                    iMark = iFrom > 0 ? tx.FindTagStart(arrCurrent[2].Substring(0, iFrom), 0, "<!--") : 0;
                    if (iMark != -1)
                    {
                        iEnd = iFrom < iLen ? tx.FindTagEnd(arrCurrent[2].Substring(iFrom, iLen - iFrom), 0, "<!--") + 2 + iFrom : iLen;
                        iLen = arrCurrent[2].Length;
                        strResults.Append(iMark <= 0 ? string.Empty : arrCurrent[2].Substring(0, iMark));
                        strResults.Append(iEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iEnd, iLen - iEnd));
                    }
                    else
                    {
                        re = ReturnFailure(string.Empty);
                        string sRestJson = JsonConvert.SerializeObject(re);
                        Response.Write(sRestJson);
                        return;
                    }
                }
                else
                {
                    // Div-box delete cuts the span from "<div cbox" to past "</div cbox>". The two
                    // appends then rebuild the shortened body in two pieces.
                    iFrom = tx.FindIndex(arrCurrent[2], strInsertLast, true);
                    iFrom = iFrom > 0 ? tx.FindLastIndex(arrCurrent[2].Substring(0, iFrom), "<div cbox", true) : 0;
                    iEnd = iFrom < iLen ? tx.FindIndex(arrCurrent[2].Substring(iFrom, iLen - iFrom), "</div cbox>", true) + 11 + iFrom : iLen;
                    arrCurrent[2] = arrCurrent[2].Substring(0, iFrom) + (iEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iEnd, iLen - iEnd));
                    iLen = arrCurrent[2].Length;
                    strResults.Append(iFrom <= 0 ? string.Empty : arrCurrent[2].Substring(0, iFrom));
                    strResults.Append(iFrom >= iLen ? string.Empty : arrCurrent[2].Substring(iFrom, iLen - iFrom));
                }
                string strWriteC = tx.NormalizeSpans(tx.RemoveEmptyTags(strResults.ToString())).Replace("@@text_1", string.Empty).Replace("@@text_2", "@@text_1").Replace("@@text_3", "@@text_1");
                _InsertHistory(IsBackUp, ref arrHistory, strPage, arrCurrent[0].ToString(), arrCurrent[1].ToString(), strWriteC.ToString(), user.Passport);
                re = ReturnSuccess(string.Empty, @"cbox_delete", @"_cbox_", _GetCsCodeResult(strWriteC, strPage), string.Empty);
            }
            else if (strAction.ToLower() == "site_headfootbody_save")
            {
                //保存页面
                string strFeedbackID = _GetRequestForm(@"FeedbackID", string.Empty);
                if (arrCurrent != null)
                {
                    // Files are written as head, then body, then foot, while the history triple
                    // stores them as head, foot, body.
                    string strAddBody = arrCurrent[0] + arrCurrent[2] + arrCurrent[1];
                    if (!_Init._IsEmpty(strAddBody))
                    {
                        // Creates the Admin folder under the configured DataBakeupPath when it is
                        // missing, so the File.Copy below has a destination.
                        if (!System.IO.Directory.Exists(_Init._GetFileLocalPath(System.Configuration.ConfigurationManager.AppSettings["DataBakeupPath"] + @"\Admin")))
                        {
                            System.IO.Directory.CreateDirectory(_Init._GetFileLocalPath(System.Configuration.ConfigurationManager.AppSettings["DataBakeupPath"] + @"\Admin"));
                        }
                        if (strPage.ToLower().IndexOf(@"_fb.aspx") != -1)
                        {
                            // Front-box pages are written only when a FeedbackID is given. The
                            // current FrontBoxPara.ascx is first copied to FrontBoxPara.ascx.cache
                            // and then overwritten. On success the feedback record receives the
                            // cleaned body and its rendering, with "&lt;%*" turned back into "<%*"
                            // and "@@noedit" into "@@edit".
                            if (!_Init._IsEmpty(strFeedbackID))
                            {
                                arrHeadFoot = _GetWebHeadAndFootAndBody(@"Config/FrontBoxPara.ascx");
                                System.IO.File.Copy(_Init._GetFileLocalPath(@"Config/FrontBoxPara.ascx"), _Init._GetFileLocalPath(System.Configuration.ConfigurationManager.AppSettings["DataBakeupPath"] + @"\Admin\FrontBoxPara.ascx.cache"), true);
                                bool result = _Init._FileUpdate(@"Config/FrontBoxPara.ascx", strAddBody.Replace("@@text_1", string.Empty).Replace("@@text_2", "@@text_1").Replace("@@text_3", "@@text_1"), true, "utf-8");
                                if (result)
                                {
                                    string strTmpBody = tx.NormalizeSpans(tx.RemoveEmptyTags(arrCurrent[2].ToString())).Replace("@@text_1", string.Empty).Replace("@@text_2", "@@text_1").Replace("@@text_3", "@@text_1");
                                    _UpdateFeedbackBody(strFeedbackID, strTmpBody, _GetCsCodeResult(strTmpBody, strPage).Replace(@"&lt;%*", @"<%*").Replace(@"@@noedit", @"@@edit"));
                                    cache._UpdateTrigger(new string[] { "CBox_$strCboxUpdate$" });
                                    re = ReturnSuccess(true, @"保存成功，切换中。", @"site_headfootbody_feedback");
                                }
                                else
                                {
                                    re = ReturnFailure(@"保存失败。");
                                }
                            }
                            else
                            {
                                // Without a FeedbackID nothing is written, and the reply is built
                                // with ReturnFailure.
                                re = ReturnFailure(@"保存成功，实时生效。");
                            }
                        }
                        else
                        {
                            // The previous file becomes <short name>.cache in the backup folder
                            // before the overwrite; the filebakup action swaps this copy back in.
                            System.IO.File.Copy(_Init._GetFileLocalPath(strPage), _Init._GetFileLocalPath(System.Configuration.ConfigurationManager.AppSettings["DataBakeupPath"] + @"\Admin\" + _Init._GetFileShortName(strPage) + ".cache"), true);
                            bool bresult = _Init._FileUpdate(strPage, strAddBody.Replace("@@text_1", string.Empty).Replace("@@text_2", "@@text_1").Replace("@@text_3", "@@text_1"), true, "utf-8");
                            if (bresult)
                            {
                                // The CBox_$strCboxUpdate$ trigger fires only after a successful
                                // write.
                                cache._UpdateTrigger(new string[] { "CBox_$strCboxUpdate$" });
                                re = ReturnSuccess(true, @"保存 " + strPage + @" 成功，实时生效。", @"site_headfootbody_feedback");
                            }
                            else
                            {
                                re = ReturnFailure(@"保存失败。");
                            }
                        }
                    }
                }
            }
            else if (strAction.ToLower() == "site_headfootbody_filebakup")
            {
                //原版备份还原
                string strAddPath = string.Empty;
                string strAddDir = string.Empty;
                // Front-box pages use "_fb.aspx" under "Config/" for the live path and "_fb.aspx"
                // for the backup name. Other pages use their own path with no extra folder.
                if (strPage.ToLower().IndexOf(@"_fb.aspx") != -1)
                {
                    strAddPath = @"_fb.aspx";
                    strAddDir = @"Config/";
                }
                else
                {
                    strAddPath = strPage;
                    strAddDir = string.Empty;
                }
                // Without a .cache copy there is nothing to restore, and the request fails.
                bool IsFile = System.IO.File.Exists(_Init._GetFileLocalPath(System.Configuration.ConfigurationManager.AppSettings["DataBakeupPath"] + @"\Admin\" + _Init._GetFileShortName(strAddPath) + ".cache"));
                if (IsFile)
                {
                    try
                    {
                        // Three copies swap the live file and the .cache copy through a temporary
                        // .bak: live to .bak, .cache to live, .bak to .cache, and then the .bak is
                        // deleted. Running the action twice therefore returns to the starting
                        // file. A failure in any step lands in the catch, and earlier copies stay
                        // done.
                        System.IO.File.Copy(_Init._GetFileLocalPath(strAddDir + strAddPath), _Init._GetFileLocalPath(System.Configuration.ConfigurationManager.AppSettings["DataBakeupPath"] + @"\Admin\" + _Init._GetFileShortName(strAddPath) + ".bak"), true);
                        System.IO.File.Copy(_Init._GetFileLocalPath(System.Configuration.ConfigurationManager.AppSettings["DataBakeupPath"] + @"\Admin\" + _Init._GetFileShortName(strAddPath) + ".cache"), _Init._GetFileLocalPath(strAddDir + strAddPath), true);
                        System.IO.File.Copy(_Init._GetFileLocalPath(System.Configuration.ConfigurationManager.AppSettings["DataBakeupPath"] + @"\Admin\" + _Init._GetFileShortName(strAddPath) + ".bak"), _Init._GetFileLocalPath(System.Configuration.ConfigurationManager.AppSettings["DataBakeupPath"] + @"\Admin\" + _Init._GetFileShortName(strAddPath) + ".cache"), true);
                        System.IO.File.Delete(_Init._GetFileLocalPath(System.Configuration.ConfigurationManager.AppSettings["DataBakeupPath"] + @"\Admin\" + _Init._GetFileShortName(strAddPath) + ".bak"));
                        Thread.Sleep(100);
                        cache._UpdateTrigger(new string[] { "CBox_$strCboxUpdate$" });

                        re = ReturnSuccess(true, @"还原 " + strPage + @" 成功，实时生效。", @"site_headfootbody_filebakup");
                    }
                    catch
                    {
                        re = ReturnFailure(@"备份还原的时候出现错误。");
                    }
                }
                else
                {
                    re = ReturnFailure(@"缓存文件已经不存在。");
                }
            }
            else if (strAction.ToLower() == "site_headfootbody_inbody")
            {
                //保存到备用文件
                if (arrCurrent != null)
                {
                    // Uses the same head, body, foot order as the save action, but writes to
                    // Admin\BACKUP_HEAD.cache instead of the page.
                    string strAddBody = arrCurrent[0] + arrCurrent[2] + arrCurrent[1];
                    if (!_Init._IsEmpty(strAddBody))
                    {
                        bool result = _Init._FileUpdate(@"Admin\BACKUP_HEAD.cache", strAddBody.Replace("@@text_1", string.Empty).Replace("@@text_2", "@@text_1").Replace("@@text_3", "@@text_1"), true, "utf-8");
                        if (result)
                        {
                            re = ReturnSuccess(true, string.Empty, @"site_headfootbody_inbody");
                        }
                        else
                        {
                            re = ReturnFailure(@"保存失败。");
                        }
                    }
                }
            }
            else if (strAction.ToLower() == "historyrestore")
            {
                //撤销到指定位置
                arrCurrent = (string[])arrHistory[arrHistory.Count - 1 - iPage];
                // Renders the stored state at the client's position without adding a history
                // entry. With a freshly seeded one-entry list, only Page_Cache 0 points at an
                // entry.
                re = ReturnSuccess(string.Empty, @"cbox_restore", @"_cbox_", _GetCsCodeResult(arrCurrent[2].ToString(), strPage), string.Empty);
            }
            else if (strAction.ToLower() == "cbox_extend" && strInsertLast.ToLower().IndexOf("_new_") == -1)
            {
                // cbox_extend applies popup input to an existing box; IDs containing "_new_" go to
                // the insert branch at the end instead. PopType "page" replaces the box with a box
                // taken from another page.
                if (objPopType.ToLower() == "page")
                {
                    //引用其他页面的小盒子
                    int iFrom = 0;
                    int iEnd = 0;
                    string strOtherPage = _GetRequestForm(@"PagePath", string.Empty) + ".aspx";
                    string strBoxID = _GetRequestForm(@"BoxID", string.Empty);
                    string strStart = "<div cbox";
                    string strEnd = "</div cbox>";
                    if (strIsCmd == "1")
                    {
                        strStart = "<!--";
                        strEnd = "<!--";
                    }
                    // The source page must differ from the current one, pass _IsSitePagePath and
                    // exist on disk.
                    if (strOtherPage.ToLower() == strPage.ToLower())
                    {
                        re = ReturnFailure(string.Empty);
                        string sRestJson = JsonConvert.SerializeObject(re);
                        Response.Write(sRestJson);
                        return;
                    }
                    if (!_IsSitePagePath(strOtherPage) || !System.IO.File.Exists(_Init._GetFileLocalPath(strOtherPage)))
                    {
                        re = ReturnFailure(string.Empty);
                        string sRestJson = JsonConvert.SerializeObject(re);
                        Response.Write(sRestJson);
                        return;
                    }
                    iFrom = tx.FindIndex(arrCurrent[2], strInsertLast, false);
                    if (iFrom == -1)
                    {
                        re = ReturnFailure(string.Empty);
                        string sRestJson = JsonConvert.SerializeObject(re);
                        Response.Write(sRestJson);
                        return;
                    }
                    string[] arrOther = _GetWebHeadAndFootAndBody(strOtherPage);
                    // The other page's box is found through a class attribute that holds BoxID.
                    int iOther = tx.FindIndex(arrOther[2], "class=\"" + strBoxID + "\"", false);
                    if (iOther == -1)
                    {
                        re = ReturnFailure(string.Empty);
                        string sRestJson = JsonConvert.SerializeObject(re);
                        Response.Write(sRestJson);
                        return;
                    }
                    // Decides the kind of the other box by which opening comes last before the
                    // class. A "<!--" start after the last "<div id=" means a comment box.
                    // Example: "<div id=" at 80 and "<!--" at 120 select the comment branch, which
                    // cuts from 120 to the tag end.
                    int iOtherMark = tx.FindTagStart(arrOther[2].Substring(0, iOther), 0, "<!--");
                    int iOtherStart = tx.FindTagStart(arrOther[2].Substring(0, iOther), 0, "<div id=");
                    int iOtherLen = arrOther[2].Length;
                    string strOtherBox = string.Empty;
                    if (iOtherMark < iOtherStart)
                    {
                        strFindCase = "0";
                        int iOtherEnd = iOtherStart < iOtherLen ? tx.FindIndex(arrOther[2].Substring(iOtherStart, iOtherLen - iOtherStart), "</div cbox>", true) + 11 + iOtherStart : iOtherLen;
                        strOtherBox = iOtherStart >= iOtherEnd ? string.Empty : arrOther[2].Substring(iOtherStart, iOtherEnd - iOtherStart);
                    }
                    else
                    {
                        strFindCase = "1";
                        int iOtherEnd = iOther < iOtherLen ? tx.FindTagEnd(arrOther[2].Substring(iOther, iOtherLen - iOther), 0, "<!--") + iOther : iOtherLen;
                        strOtherBox = iOtherMark >= iOtherEnd ? string.Empty : arrOther[2].Substring(iOtherMark, iOtherEnd - iOtherMark);
                    }
                    // The current box span is computed from the ID. The end is computed first
                    // because iFrom still holds the ID position; the start comes second.
                    if (strIsCmd == "1")
                    {
                        iEnd = iFrom < iLen ? tx.FindTagEnd(arrCurrent[2].Substring(iFrom, iLen - iFrom), 0, strEnd) + iFrom : iLen;
                        iFrom = iFrom > 0 ? tx.FindTagStart(arrCurrent[2].Substring(0, iFrom), 0, strStart) : 0;
                    }
                    else
                    {
                        iEnd = iFrom < iLen ? tx.FindIndex(arrCurrent[2].Substring(iFrom, iLen - iFrom), strEnd, true) + 11 + iFrom : iLen;
                        iFrom = iFrom > 0 ? tx.FindLastIndex(arrCurrent[2].Substring(0, iFrom), strStart, true) : 0;
                    }
                    // The imported box gets renewed IDs and replaces the whole current box span.
                    // AdjustSpanValues gets a fixed width of 5 here.
                    string strBefore = tx.AdjustSpanValues(iFrom <= 0 ? string.Empty : arrCurrent[2].Substring(0, iFrom), 5, false);
                    strReturn.Append(strBefore);
                    strReturn.Append("@@text_1" + _RenewBoxIds(strOtherBox, "ID=\"") + "@@text_1");
                    strReturn.Append(iEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iEnd, iLen - iEnd));
                    strResults.Append(strReturn.ToString());
                    string strWriteC = tx.NormalizeSpans(tx.RemoveEmptyTags(strResults.ToString())).Replace("@@text_1", string.Empty).Replace("@@text_2", "@@text_1").Replace("@@text_3", "@@text_1");
                    _InsertHistory(IsBackUp, ref arrHistory, strPage, arrCurrent[0].ToString(), arrCurrent[1].ToString(), strWriteC.ToString(), user.Passport);
                    re = ReturnSuccess(string.Empty, @"cbox_update", @"_cbox_", _GetCsCodeResult(strWriteC, strPage), string.Empty);
                }
                else
                {
                    // Any exception in the parameter update is answered here with an empty failure
                    // instead of reaching the outer catch.
                    try
                    {
                        //修改小盒子参数
                        StringBuilder strPara = new StringBuilder();
                        string strBoxCode = string.Empty;
                        int iFrom = 0;
                        int iEnd = 0;
                        string strCheck = string.Empty;
                        iFrom = tx.FindIndex(arrCurrent[2], strInsertLast, false);
                        if (iFrom == -1)
                        {
                            re = ReturnFailure(string.Empty);
                            string sRestJson = JsonConvert.SerializeObject(re);
                            Response.Write(sRestJson);
                            return;
                        }
                        // IDs containing "&lt;%*" are tag boxes; only their background style and
                        // class attribute are edited.
                        if (strInsertLast.IndexOf(@"&lt;%*") != -1)
                        {
                            string strStyle = string.Empty;
                            string strNewStyle = string.Empty;
                            string strBackground = _GetRequestForm(@"Background", string.Empty);
                            string strClass = _GetRequestForm(@"Class", string.Empty);
                            strClass = _Init._IsEmpty(strClass) ? string.Empty : " class=\"" + strClass + "\"";
                            if (!_Init._IsEmpty(strBackground))
                            {
                                strStyle = _GetBackgroundStyle(strBackground.Replace("<", "{").Replace(">", "}").Replace("@@text_1", " "));
                            }
                            // Moves iFrom past style=" (7 characters) after the ID, and iEnd to
                            // the closing quote, so strBoxCode holds the style value alone.
                            iFrom = iFrom > 0 ? tx.FindIndex(arrCurrent[2].Substring(iFrom, iLen - iFrom), "style=\"", true) + 7 + iFrom : 0;
                            iEnd = iFrom < iLen ? tx.FindIndex(arrCurrent[2].Substring(iFrom, iLen - iFrom), "\"", true) + iFrom : iLen;
                            strBoxCode = iEnd > iFrom ? arrCurrent[2].Substring(iFrom, iEnd - iFrom) : string.Empty;
                            // Without a "background:" entry the new style is put in front.
                            // Otherwise the text from "background:" through its semicolon (the +1
                            // includes it) is replaced.
                            int iStyle = tx.FindIndex(strBoxCode, "background:", true);
                            if (iStyle == -1)
                            {
                                strNewStyle = strStyle + strBoxCode;
                            }
                            else
                            {
                                int iStyleEnd = tx.FindIndex(strBoxCode.Substring(iStyle, strBoxCode.Length - iStyle), ";", true) + 1 + iStyle;
                                strNewStyle = strBoxCode.Substring(0, iStyle) + strStyle + strBoxCode.Substring(iStyleEnd, strBoxCode.Length - iStyleEnd);
                            }
                            string strNewCode = arrCurrent[2].Substring(0, iFrom);
                            strNewCode += strNewStyle;
                            strNewCode += iEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iEnd, iLen - iEnd);
                            iLen = strNewCode.Length;
                            // Limits the class search to the tag, which ends at "-->" plus its 3
                            // characters.
                            int iTagEnd = iFrom < iLen ? tx.FindIndex(strNewCode.Substring(iFrom, iLen - iFrom), "-->", true) + 3 + iFrom : iLen;
                            int iClass = tx.FindIndex(strNewCode.Substring(iFrom, iTagEnd - iFrom), "class=\"", true);
                            // No class in the tag and none requested: the code is kept. Only a
                            // requested class: it goes right after the style value's closing
                            // quote, at iNewEnd + 1. Both: the existing class attribute is
                            // replaced, starting one character before class=".
                            if (iClass == -1 && _Init._IsEmpty(strClass))
                            {
                                strResults.Append(strNewCode);
                            }
                            else if (iClass == -1)
                            {
                                int iNewEnd = iFrom + strNewStyle.Length;
                                strResults.Append(strNewCode.Substring(0, iNewEnd + 1));
                                strResults.Append(strClass);
                                strResults.Append(iNewEnd + 1 >= iLen ? string.Empty : strNewCode.Substring(iNewEnd + 1, iLen - iNewEnd - 1));
                            }
                            else
                            {
                                iClass = iFrom + iClass;
                                // iTagEnd becomes the position after the class value's closing
                                // quote: 7 for class=" plus 1 for the quote.
                                iTagEnd = iClass < iTagEnd ? tx.FindIndex(strNewCode.Substring(iClass + 7, iTagEnd - iClass - 7), "\"", true) + 8 + iClass : iTagEnd;
                                strResults.Append(strNewCode.Substring(0, iClass - 1));
                                strResults.Append(strClass);
                                strResults.Append(iTagEnd >= iLen ? string.Empty : strNewCode.Substring(iTagEnd, iLen - iTagEnd));
                            }
                        }
                        else
                        {
                            // Module boxes are identified by the last three characters of their
                            // ID. These are matched against field 0 of each module.CBox entry, and
                            // field 1 gives the module name.
                            string strCode = strInsertLast.Substring(strInsertLast.Length - 3, 3);
                            string strModule = string.Empty;
                            Will.Module module = new Will.Module();
                            string strValue = string.Empty;
                            foreach (string[] arrBox in module.CBox)
                            {
                                if (arrBox[0] == strCode)
                                {
                                    strModule = arrBox[1];
                                    break;
                                }
                            }
                            iFrom = iFrom > 0 ? tx.FindLastIndex(arrCurrent[2].Substring(0, iFrom), "<div cbox", true) : 0;
                            int iBoxEnd = iFrom < iLen ? tx.FindIndex(arrCurrent[2].Substring(iFrom, iLen - iFrom), "</div cbox>", true) + 11 + iFrom : iLen;
                            strBoxCode = iFrom >= iBoxEnd ? string.Empty : arrCurrent[2].Substring(iFrom, iBoxEnd - iFrom);
                            // Width and Height are taken from the existing box, so a parameter
                            // change keeps the box size.
                            string strBoxWidth = tx.ExtractBetween(strBoxCode, "Width=\"", "\"");
                            string strBoxHeight = tx.ExtractBetween(strBoxCode, "Height=\"", "\"");
                            iLen = arrCurrent[2].Length;
                            // Page boxes refuse the Page value when it names this page, links a
                            // top or end page to another top or end page, is already included
                            // here, fails the path or file check, or itself includes another page
                            // through "&Page=".
                            if (strCode == "pag")
                            {
                                strValue = _GetRequestForm(@"Page_Path", string.Empty);
                                if (!_Init._IsEmpty(strValue))
                                {
                                    // Values are stored with < and > turned into { and } and
                                    // @@text_1 into a space, then URL-encoded and HTML-encoded in
                                    // that order. _GetBoxPop decodes them in the reverse order.
                                    strPara.Append("Page=" + Server.HtmlEncode(Server.UrlEncode(strValue.Replace("<", "{").Replace(">", "}").Replace("@@text_1", " "))));
                                }
                                strModule = "Page";
                                if (!_Init._IsEmpty(strValue))
                                {
                                    if (strValue == strPage)
                                    {
                                        re = ReturnFailure(string.Empty);
                                        string sRestJson = JsonConvert.SerializeObject(re);
                                        Response.Write(sRestJson);
                                        return;
                                    }
                                    if (strPage.IndexOf("_top.aspx") != -1 || strPage.IndexOf("_end.aspx") != -1)
                                    {
                                        if (strValue.IndexOf("_top.aspx") != -1 || strValue.IndexOf("_end.aspx") != -1)
                                        {
                                            re = ReturnFailure(string.Empty);
                                            string sRestJson = JsonConvert.SerializeObject(re);
                                            Response.Write(sRestJson);
                                            return;
                                        }
                                    }
                                    // An existing inclusion is recognised by the exact text
                                    // "&Page=" + value + "&" in the body.
                                    int iInclude = tx.FindIndex(arrCurrent[2], "&Page=" + strValue + "&", true);
                                    if (iInclude != -1)
                                    {
                                        re = ReturnFailure(string.Empty);
                                        string sRestJson = JsonConvert.SerializeObject(re);
                                        Response.Write(sRestJson);
                                        return;
                                    }
                                    if (!_IsSitePagePath(strValue) || !System.IO.File.Exists(_Init._GetFileLocalPath(strValue)))
                                    {
                                        re = ReturnFailure(string.Empty);
                                        string sRestJson = JsonConvert.SerializeObject(re);
                                        Response.Write(sRestJson);
                                        return;
                                    }
                                    string[] arrOther = _GetWebHeadAndFootAndBody(strValue);
                                    int iOtherInclude = tx.FindIndex(arrOther[2], "&Page=", true);
                                    if (iOtherInclude != -1)
                                    {
                                        re = ReturnFailure(string.Empty);
                                        string sRestJson = JsonConvert.SerializeObject(re);
                                        Response.Write(sRestJson);
                                        return;
                                    }
                                }
                            }
                            else if (strCode == "htm")
                            {
                                strValue = _GetRequestForm(@"Html_Code", string.Empty);
                                if (!_Init._IsEmpty(strValue))
                                {
                                    strPara.Append("Html=" + Server.HtmlEncode(Server.UrlEncode(strValue.Replace("<", "{").Replace(">", "}").Replace("@@text_1", " "))));
                                }
                                strModule = "Html";
                            }
                            else if (strCode.Length == 3 && !_Init._IsEmpty(strModule))
                            {
                                // Other modules: the definition in field 5 is split on "|" into
                                // parameters and each parameter on ";". Field 1 is the name, read
                                // from the form as Para_<name>, and field 9 equal to "must" makes
                                // the value required.
                                foreach (string[] arrBox in module.CBox)
                                {
                                    if (arrBox[1] == strModule)
                                    {
                                        string[] arrParas = arrBox[5].Split(new char[] { '|' });
                                        foreach (string strParaDefine in arrParas)
                                        {
                                            string[] arrParaDefine = strParaDefine.Split(new char[] { ';' });
                                            strValue = _GetRequestForm(@"Para_" + arrParaDefine[1], string.Empty);
                                            if (arrParaDefine[9].ToLower() == "must" && _Init._IsEmpty(strValue))
                                            {
                                                re = ReturnFailure(string.Empty);
                                                string sRestJson = JsonConvert.SerializeObject(re);
                                                Response.Write(sRestJson);
                                                return;
                                            }
                                            if (!_Init._IsEmpty(strValue))
                                            {
                                                string strEncode = Server.HtmlEncode(Server.UrlEncode(strValue.Replace("<", "{").Replace(">", "}").Replace("@@text_1", " ")));
                                                // HtmlBox content goes through _CheckHtml. Status
                                                // "1" stops with its message, and status "0" keeps
                                                // the message for the success reply.
                                                if (strModule.ToLower() == "htmlbox" && arrParaDefine[1].ToLower() == "content")
                                                {
                                                    string[] arrCheck = _CheckHtml(strValue.Replace("<", "{").Replace(">", "}").Replace("@@text_1", " "));
                                                    if (arrCheck[0] == "1")
                                                    {
                                                        re = ReturnFailure(arrCheck[1]);
                                                        string sRestJson = JsonConvert.SerializeObject(re);
                                                        Response.Write(sRestJson);
                                                        return;
                                                    }
                                                    if (arrCheck[0] == "0")
                                                    {
                                                        strCheck = arrCheck[1];
                                                    }
                                                }
                                                // Parameters whose name contains "url" are left out
                                                // when the encoded value contains "http". A LinkUrl
                                                // value that begins with http is dropped, while a
                                                // relative path is kept.
                                                if (arrParaDefine[1].ToLower().IndexOf("url") == -1 || strEncode.ToLower().IndexOf("http") == -1)
                                                {
                                                    strPara.Append((_Init._IsEmpty(strPara.ToString()) ? string.Empty : "&") + arrParaDefine[1] + "=" + Server.HtmlEncode(Server.UrlEncode(strValue.Replace("<", "{").Replace(">", "}").Replace("@@text_1", " "))));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            string strClass = _GetRequestForm(@"Class", string.Empty);
                            string strTitle = _GetRequestForm(@"Title", string.Empty);
                            string strImage = _GetRequestForm(@"Image", string.Empty);
                            string strAlign = _GetRequestForm(@"Align", string.Empty);
                            string strColor = _GetRequestForm(@"Color", string.Empty);
                            // Optional attributes are added only when filled. The title has commas
                            // turned into "|" before it is encoded.
                            strClass = _Init._IsEmpty(strClass) ? string.Empty : " class=\"" + strClass + "\"";
                            strTitle = _Init._IsEmpty(strTitle) ? string.Empty : " title=\"" + Server.HtmlEncode(Server.UrlEncode(strTitle.Replace("<", "{").Replace(">", "}").Replace(",", "|"))) + "\"";
                            strImage = _Init._IsEmpty(strImage) ? string.Empty : " image=\"" + strImage + "\"";
                            strAlign = _Init._IsEmpty(strAlign) ? string.Empty : " align=\"" + strAlign + "\"";
                            strColor = _Init._IsEmpty(strColor) ? string.Empty : " color=\"" + strColor + "\"";
                            // The div box from iFrom to iBoxEnd is replaced by a <%*Box ... *%>
                            // tag that keeps the ID, module, size, parameter string and optional
                            // attributes.
                            string strTag = string.Concat(new string[] { "<%*Box ID=\"", strInsertLast, "\" Module=\"", strModule, "\" Width=\"", strBoxWidth, "\" Height=\"", strBoxHeight, "\" Para=\"", strPara.ToString(), "\"", strClass, strTitle, strImage, strAlign, strColor, " *%>" });
                            strResults.Append(arrCurrent[2].Substring(0, iFrom));
                            strResults.Append(strTag);
                            strResults.Append(iBoxEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iBoxEnd, iLen - iBoxEnd));
                        }
                        string strWriteC = tx.NormalizeSpans(tx.RemoveEmptyTags(strResults.ToString())).Replace("@@text_1", string.Empty).Replace("@@text_2", "@@text_1").Replace("@@text_3", "@@text_1");
                        _InsertHistory(IsBackUp, ref arrHistory, strPage, arrCurrent[0].ToString(), arrCurrent[1].ToString(), strWriteC.ToString(), user.Passport);
                        // strCheck, the HtmlBox check message, becomes the success message.
                        re = ReturnSuccess(strCheck, @"cbox_update", @"_cbox_", _GetCsCodeResult(strWriteC, strPage), string.Empty);
                    }
                    catch
                    {
                        re = ReturnFailure(string.Empty);
                        string sRestJson = JsonConvert.SerializeObject(re);
                        Response.Write(sRestJson);
                        return;
                    }
                }
            }
            else if (strAction.ToLower() == "cbox")
            {
                //打开小盒子设置
                if (strInsertLast.IndexOf(@"&lt;%*") != -1)
                {
                    // Tag boxes read class and style from the tag, then the background value:
                    // first as url(...), otherwise as a plain "background:" value. Extraction
                    // errors are swallowed and leave the value empty.
                    int iFrom = tx.FindIndex(arrCurrent[2], strInsertLast, false);
                    int iEnd = iFrom < iLen ? tx.FindIndex(arrCurrent[2].Substring(iFrom, iLen - iFrom), "-->", true) + 11 + iFrom : iLen;
                    string strClass = string.Empty;
                    strClass = tx.ExtractBetween(iFrom >= iEnd ? string.Empty : arrCurrent[2].Substring(iFrom, iEnd - iFrom), "class=\"", "\"");
                    iFrom = iFrom > 0 ? tx.FindIndex(arrCurrent[2].Substring(iFrom, iLen - iFrom), "style=\"", true) + 7 + iFrom : 0;
                    int iStyleEnd = iFrom < iLen ? tx.FindIndex(arrCurrent[2].Substring(iFrom, iLen - iFrom), "\"", true) + iFrom : iLen;
                    string strStyle = iStyleEnd > iFrom ? arrCurrent[2].Substring(iFrom, iStyleEnd - iFrom) : string.Empty;
                    string strBackground = string.Empty;
                    try
                    {
                        strBackground = tx.ExtractBetween(strStyle, "background:url(", ");").ToLower();
                    }
                    catch
                    {
                    }
                    if (_Init._IsEmpty(strBackground))
                    {
                        try
                        {
                            strBackground = tx.ExtractBetween(strStyle, "background:", ";").ToLower();
                        }
                        catch
                        {
                        }
                    }
                    string strPopID = "s_tag";
                    string strParas = string.Empty;
                    // Tag popups use the "s_tag" ID, and its "s_" prefix makes _GetBoxPop add no
                    // Class or style fields.
                    string[] arrPop = _GetBoxPop(strPopID.ToLower(), "Tag:" + strInsertLast.Replace(@"&lt;%*", string.Empty), string.Empty, strParas, "Background=" + strBackground, strClass, string.Empty, string.Empty, string.Empty, string.Empty, strIsFrontBox);
                    re = ReturnSuccess(string.Empty, @"cbox_pop", strPopID.ToLower(), arrPop[0], arrPop[1]);
                }
                else
                {
                    string strCode = strInsertLast.Substring(strInsertLast.Length - 3, 3);
                    Will.Module module = new Will.Module();
                    string strModule = string.Empty;
                    string[] arrPop = new string[2];
                    string strValues = null;
                    string strClass = string.Empty;
                    string strImage = string.Empty;
                    string strTitle = string.Empty;
                    string strAlign = string.Empty;
                    string strColor = string.Empty;
                    // Existing boxes have their stored Para string and attributes read back from
                    // the box code. New boxes leave strValues null, so _GetBoxPop shows the
                    // defaults.
                    if (strInsertLast.ToLower().IndexOf("_new_") == -1)
                    {
                        int iFrom = tx.FindIndex(arrCurrent[2], strInsertLast, false);
                        iFrom = iFrom > 0 ? tx.FindLastIndex(arrCurrent[2].Substring(0, iFrom), "<div cbox", true) : 0;
                        int iEnd = iFrom < iLen ? tx.FindIndex(arrCurrent[2].Substring(iFrom, iLen - iFrom), "</div cbox>", true) + 11 + iFrom : iLen;
                        string strBoxCode = iFrom >= iEnd ? string.Empty : arrCurrent[2].Substring(iFrom, iEnd - iFrom);
                        strValues = tx.ExtractBetween(strBoxCode, "Para=\"", "\"");
                        strClass = tx.ExtractBetween(strBoxCode, "class=\"", "\"");
                        strTitle = tx.ExtractBetween(strBoxCode, "title=\"", "\"");
                        strImage = tx.ExtractBetween(strBoxCode, "image=\"", "\"");
                        strAlign = tx.ExtractBetween(strBoxCode, "align=\"", "\"");
                        strColor = tx.ExtractBetween(strBoxCode, "color=\"", "\"");
                    }
                    if (strCode == "pag")
                    {
                        strModule = "Page";
                        string strParas = string.Empty;
                        arrPop = _GetBoxPop(strModule, string.Empty, string.Empty, strParas, strValues, strClass, strTitle, strImage, strAlign, strColor, strIsFrontBox);
                    }
                    else if (strCode == "htm")
                    {
                        strModule = "Html";
                        string strParas = string.Empty;
                        arrPop = _GetBoxPop(strModule, string.Empty, string.Empty, strParas, strValues, strClass, strTitle, strImage, strAlign, strColor, strIsFrontBox);
                    }
                    else
                    {
                        // Other modules pass the title, help text and parameter definitions from
                        // fields 2, 3 and 5 of the matching module.CBox entry. With no match,
                        // arrPop keeps two null entries and strModule stays empty.
                        foreach (string[] arrBox in module.CBox)
                        {
                            if (arrBox[0] == strCode)
                            {
                                strModule = arrBox[1];
                                arrPop = _GetBoxPop(strModule.ToLower(), arrBox[2], arrBox[3], arrBox[5], strValues, strClass, strTitle, strImage, strAlign, strColor, strIsFrontBox);
                                break;
                            }
                        }
                    }
                    re = ReturnSuccess(string.Empty, @"cbox_pop", strModule.ToLower(), arrPop[0], arrPop[1]);
                }
            }
            else if (strAction.ToLower() == "cbox_channel")
            {
                //选择栏目
                string strInput = _GetRequestForm(@"Input");
                string strHidden = _GetRequestForm(@"Hidden");
                InitCompany.CompanyStruct com = InitCompany.Company;
                InitPop.PopStruct popstruct = new InitPop.PopStruct();
                popstruct.ID = strAction.ToLower();
                popstruct.IsCover = true;
                popstruct.ZIndex = 779;
                popstruct.Width = com.Language == "zh" ? "840" : "730";
                popstruct.Height = "400";
                popstruct.Title = string.Empty;
                // CloseJs and the tree content carry the Input and Hidden field names taken from
                // the request.
                popstruct.CloseJs = strInput + strHidden;
                StringBuilder strHTML = new StringBuilder();
                strHTML.Append(_GetChannelTree(strInput, strHidden));
                strHTML.Append(popstruct.ID);
                popstruct.Code = strHTML.ToString();
                string[] strReturns = _GetPop(popstruct);
                re = ReturnSuccess(string.Empty, @"channel_pop", strAction.ToLower(), strReturns[0], strReturns[1]);
            }
            else if (strAction.ToLower() == "cbox_file")
            {
                //选择文件
                string strPath = Server.UrlDecode(_GetRequestForm(@"Path", string.Empty));
                string strType = Server.UrlDecode(_GetRequestForm(@"Type", string.Empty));
                string strCache = Server.UrlDecode(_GetRequestForm(@"TextCache", string.Empty));
                string strInput = _GetRequestForm(@"Input");
                string strHidden = _GetRequestForm(@"Hidden");
                // A path longer than four characters that starts with "http" in any letter case
                // loses those four characters; for example, "http/docs" becomes "/docs". Shorter
                // paths are kept as they are.
                strPath = strPath.Length > 4 ? strPath.Substring(0, 4).ToLower() == "http" ? strPath.Substring(4, strPath.Length - 4) : strPath : strPath;
                InitCompany.CompanyStruct com = InitCompany.Company;
                string strFile = string.Empty;
                string strContent = string.Empty;
                InitPop.PopStruct popstruct = new InitPop.PopStruct();
                popstruct.ID = strAction.ToLower();
                popstruct.IsCover = true;
                popstruct.ZIndex = 779;
                popstruct.Width = com.Language == "zh" ? string.Empty : string.Empty;
                popstruct.Height = string.Empty;
                // Image mode applies when the path is "/images" or Type is "Image".
                bool IsImage = strPath.ToLower() == "/images" || strType == "Image";
                if (IsImage)
                {
                    // Files are listed from the upload index: images.cache in image mode,
                    // files.cache otherwise.
                    strFile = System.Configuration.ConfigurationManager.AppSettings["UploadPath"].ToString() + @"\images.cache";
                }
                else
                {
                    strFile = System.Configuration.ConfigurationManager.AppSettings["UploadPath"].ToString() + @"\files.cache";
                }
                strContent = _Init._GetFileCode(strFile);
                popstruct.Title = string.Concat(new string[] { strType, strInput, strHidden, _Init.SysRelativePath, IsImage ? "/Admin/js/js.aspx?js=site_images&path=" : "/Admin/js/js.aspx?js=site_files&path=", Server.UrlEncode(strPath), "&name=", Server.UrlEncode(strType), "&file=", Server.UrlEncode(strCache) });
                popstruct.CloseJs = strInput + strHidden;
                int iFind = 0;
                ArrayList arrFiles = new ArrayList();
                // Scans the index text repeatedly. Each match of "/" + path (with a trailing "/"
                // in image mode) yields the rest of its line as a file name when the first "/"
                // after the match is at offset 0 or beyond the line end. The text is then cut
                // after the match. Example: path "docs" and line "/docs/a.txt" start the window at
                // offset 5 and give "/a.txt".
                while (iFind != -1)
                {
                    iFind = tx.FindIndex(strContent, IsImage ? "/" + strPath + "/" : "/" + strPath, false);
                    if (iFind != -1)
                    {
                        int iLineEnd = tx.FindIndex(strContent.Substring(iFind + strPath.Length + 1, strContent.Length - iFind - strPath.Length - 1), "\r\n", false);
                        int iSub = tx.FindIndex(strContent.Substring(iFind + strPath.Length + 1, strContent.Length - iFind - strPath.Length - 1), "/", false);
                        if (iSub == -1 || iSub == 0 || iSub >= iLineEnd)
                        {
                            arrFiles.Add(strContent.Substring(iFind + strPath.Length + 1, iLineEnd));
                        }
                        strContent = strContent.Substring(iFind + strPath.Length + 1, strContent.Length - iFind - strPath.Length - 1);
                    }
                }
                // An empty list shows an info box. Otherwise each file adds path plus name for its
                // value, and the shown text uses _GetStringCut with 9 and "...".
                if (arrFiles.Count == 0)
                {
                    strResults.Append(_GetInfoBox(string.Empty));
                }
                else
                {
                    if (IsImage)
                    {
                        strResults.Append(strInput + strHidden + _GetSkinUrl(@"icon_folder"));
                        strResults.Append(strInput + strHidden + _GetSkinUrl(@"icon_up"));
                    }
                    foreach (string strFileName in arrFiles)
                    {
                        strResults.Append(string.Concat(new string[] { strPath, strFileName, strInput, strPath, strFileName, strHidden, _GetSkinUrl(@"icon_file") }));
                        strResults.Append(strPath + strFileName);
                        strResults.Append(strPath + strFileName + _Init._GetStringCut(strFileName, 9, "..."));
                    }
                }
                popstruct.Code = strResults.ToString();
                string[] strReturns = _GetPop(popstruct);
                re = ReturnSuccess(string.Empty, @"file_pop", strAction.ToLower(), strReturns[0], strReturns[1]);
            }
            else if (strAction.ToLower() == "cbox_page")
            {
                //选择页面
                string strInput = _GetRequestForm(@"Input");
                string strHidden = _GetRequestForm(@"Hidden");
                InitCompany.CompanyStruct com = InitCompany.Company;
                InitPop.PopStruct popstruct = new InitPop.PopStruct();
                popstruct.ID = strAction.ToLower();
                popstruct.IsCover = true;
                popstruct.ZIndex = 779;
                popstruct.Width = com.Language == "zh" ? "840" : "730";
                popstruct.Height = "400";
                popstruct.Title = string.Empty;
                popstruct.CloseJs = strInput + strHidden;
                StringBuilder strHTML = new StringBuilder();
                // The page list comes from _GetPageList, which repeats the Enable check on
                // System_WebPage_Manage.
                strHTML.Append(_GetPageList(strInput, strHidden));
                strHTML.Append(popstruct.ID);
                popstruct.Code = strHTML.ToString();
                string[] strReturns = _GetPop(popstruct);
                re = ReturnSuccess(string.Empty, @"page_pop", strAction.ToLower(), strReturns[0], strReturns[1]);
            }
            else if (strAction.ToLower() == "cbox_special")
            {
                //选择头尾页面
                string strInput = _GetRequestForm(@"Input");
                string strHidden = _GetRequestForm(@"Hidden");
                InitCompany.CompanyStruct com = InitCompany.Company;
                InitPop.PopStruct popstruct = new InitPop.PopStruct();
                popstruct.ID = strAction.ToLower();
                popstruct.IsCover = true;
                popstruct.ZIndex = 779;
                popstruct.Width = com.Language == "zh" ? "840" : "730";
                popstruct.Height = "400";
                popstruct.Title = string.Empty;
                popstruct.CloseJs = strInput + strHidden;
                StringBuilder strHTML = new StringBuilder();
                // _GetSpecialPageList keeps only top and end pages.
                strHTML.Append(_GetSpecialPageList(strInput, strHidden));
                strHTML.Append(popstruct.ID);
                popstruct.Code = strHTML.ToString();
                string[] strReturns = _GetPop(popstruct);
                re = ReturnSuccess(string.Empty, @"special_pop", strAction.ToLower(), strReturns[0], strReturns[1]);
            }
            else if (strAction.ToLower() == "page")
            {
                //引用其他页面的小盒子设置
                InitCompany.CompanyStruct com = InitCompany.Company;
                InitPop.PopStruct popstruct = new InitPop.PopStruct();
                popstruct.ID = strAction.ToLower();
                popstruct.IsCover = true;
                popstruct.ZIndex = 777;
                popstruct.Width = com.Language == "zh" ? string.Empty : "730";
                popstruct.Height = string.Empty;
                popstruct.Help = string.Empty;
                ArrayList arrPara = new ArrayList();
                // Popup with two required text fields, PagePath and BoxID, each limited to 30
                // characters. These are the form names cbox_extend reads when PopType is "page".
                InitPop.PopParaStruct[] paraStruct = new InitPop.PopParaStruct[2];
                _GetLongCookie();
                paraStruct[0].Channel = Will.Box.PopChannel.Basic;
                paraStruct[0].Id = @"PagePath";
                paraStruct[0].Name = string.Empty;
                paraStruct[0].Editor = Will.Box.ValueEditor.Text;
                paraStruct[0].MaxLength = 30;
                paraStruct[0].Size = 20;
                paraStruct[0].Rule = Will.Box.ValueRule.String;
                paraStruct[0].IsEnable = true;
                paraStruct[0].IsVisible = true;
                paraStruct[0].IsMust = true;
                paraStruct[0].DefaultValue = string.Empty;
                paraStruct[0].HelpLink = string.Empty;
                paraStruct[0].Info = string.Empty;
                paraStruct[0].DefaultSelect = string.Empty;
                arrPara.Add(paraStruct[0]);
                paraStruct[1].Channel = Will.Box.PopChannel.Basic;
                paraStruct[1].Id = @"BoxID";
                paraStruct[1].Name = string.Empty;
                paraStruct[1].Editor = Will.Box.ValueEditor.Text;
                paraStruct[1].MaxLength = 30;
                paraStruct[1].Size = 20;
                paraStruct[1].Rule = Will.Box.ValueRule.String;
                paraStruct[1].IsEnable = true;
                paraStruct[1].IsVisible = true;
                paraStruct[1].IsMust = true;
                paraStruct[1].DefaultValue = string.Empty;
                paraStruct[1].HelpLink = string.Empty;
                paraStruct[1].Info = string.Empty;
                paraStruct[1].DefaultSelect = string.Empty;
                arrPara.Add(paraStruct[1]);
                ArrayList arrMenu = new ArrayList();
                InitPop.PopMenuStruct[] menustruct = new InitPop.PopMenuStruct[2];
                menustruct[0].Chanel = Will.Box.PopChannel.Basic;
                menustruct[0].Title = string.Empty;
                arrMenu.Add(menustruct[0]);
                menustruct[1].Chanel = Will.Box.PopChannel.Class;
                menustruct[1].Title = Will.InitLanguage._GetLan("data.backuprestore");
                arrMenu.Add(menustruct[1]);
                string[] strReturns = _GetPop(popstruct, arrPara, arrMenu);
                re = ReturnSuccess(string.Empty, @"cbox_pop", strAction.ToLower(), strReturns[0], strReturns[1]);
            }
            else if (strInsertLast.ToLower().IndexOf("_new_") != -1)
            {
                //插入新的小盒子
                StringBuilder strPara = new StringBuilder();
                // Inserting a new box: validate its size, resolve the module from the last three
                // characters of the ID, build a <%*Box *%> tag with a fresh "@@noedit" ID, and
                // splice it beside the target.
                string strLocation = _GetRequestForm(@"Location");
                string strTag = string.Empty;
                int iTo = 0;
                int iToEnd = 0;
                int iToMark = 0;
                string strCheck = string.Empty;
                string strNewID = "@@noedit" + sRandomText;
                string strWidth = _GetRequestForm(@"Width", "100");
                string strHeight = _GetRequestForm(@"Height", "100");
                int iWidth = 0;
                int iHeight = 0;
                int iOldWidth = 0;
                try
                {
                    iWidth = int.Parse(strWidth.Replace("px", string.Empty).Replace("%", string.Empty).Trim());
                    iHeight = int.Parse(strHeight.Replace("px", string.Empty).Replace("%", string.Empty).Trim());
                    iOldWidth = iWidth;
                    // Same size range as the resize branch: 5 to 9999 on both axes. Parse errors
                    // fail the same way.
                    if (iWidth > 9999 || iHeight > 9999 || iWidth < 5 || iHeight < 5)
                    {
                        re = ReturnFailure(string.Empty);
                        string sRestJson = JsonConvert.SerializeObject(re);
                        Response.Write(sRestJson);
                        return;
                    }
                }
                catch
                {
                    re = ReturnFailure(string.Empty);
                    string sRestJson = JsonConvert.SerializeObject(re);
                    Response.Write(sRestJson);
                    return;
                }
                string strCode = strInsertLast.Substring(strInsertLast.Length - 3, 3);
                string strModule = string.Empty;
                Will.Module module = new Will.Module();
                bool IsAllowModule = true;
                InitCompany.CompanyStruct com = InitCompany.Company;
                // The condition reduces to this: a "Standard" edition may not insert "sho" boxes,
                // and other editions may.
                if (!(com.SoftVer == "Enterprise") && com.SoftVer == "Standard" && strCode.ToLower() == "sho")
                {
                    IsAllowModule = false;
                }
                if (!IsAllowModule)
                {
                    re = ReturnFailure(string.Empty);
                    string sRestJson = JsonConvert.SerializeObject(re);
                    Response.Write(sRestJson);
                    return;
                }
                // The new ID gets the three-character code only for pag, htm or a known module,
                // for example "@@noedit" + random + "htm".
                if (strCode.ToLower() == "pag")
                {
                    strModule = "Page";
                    strNewID += strCode;
                }
                else if (strCode == "htm")
                {
                    strModule = "Html";
                    strNewID += strCode;
                }
                else
                {
                    foreach (string[] arrBox in module.CBox)
                    {
                        if (arrBox[0] == strCode)
                        {
                            strModule = arrBox[1];
                            strNewID += strCode;
                            break;
                        }
                    }
                }
                // A target is required only when the body already holds "@@noedit" boxes.
                if (arrCurrent[2].IndexOf("@@noedit") != -1)
                {
                    iTo = tx.FindIndex(arrCurrent[2], strRestore, true);
                    if (iTo == -1)
                    {
                        re = ReturnFailure(string.Empty);
                        string sRestJson = JsonConvert.SerializeObject(re);
                        Response.Write(sRestJson);
                        return;
                    }
                }
                string strStart = "<div cbox";
                string strEnd = "</div cbox>";
                if (strFindCase == "1")
                {
                    strStart = "<!--";
                    strEnd = "<!--";
                }
                // Page boxes get the Page parameter even when it is empty. When it is filled, the
                // same checks as in the cbox_extend branch apply.
                if (strModule.ToLower() == "page")
                {
                    string strValue = _GetRequestForm(@"Page_Path");
                    strPara.Append("Page=" + Server.HtmlEncode(Server.UrlEncode(strValue.Replace("<", "{").Replace(">", "}").Replace("@@text_1", " "))));
                    if (!_Init._IsEmpty(strValue))
                    {
                        if (strValue == strPage)
                        {
                            re = ReturnFailure(string.Empty);
                            string sRestJson = JsonConvert.SerializeObject(re);
                            Response.Write(sRestJson);
                            return;
                        }
                        if (strPage.IndexOf("_top.aspx") != -1 || strPage.IndexOf("_end.aspx") != -1)
                        {
                            if (strValue.IndexOf("_top.aspx") != -1 || strValue.IndexOf("_end.aspx") != -1)
                            {
                                re = ReturnFailure(string.Empty);
                                string sRestJson = JsonConvert.SerializeObject(re);
                                Response.Write(sRestJson);
                                return;
                            }
                        }
                        int iInclude = tx.FindIndex(arrCurrent[2], "&Page=" + strValue + "&", true);
                        if (iInclude != -1)
                        {
                            re = ReturnFailure(string.Empty);
                            string sRestJson = JsonConvert.SerializeObject(re);
                            Response.Write(sRestJson);
                            return;
                        }
                        if (!_IsSitePagePath(strValue) || !System.IO.File.Exists(_Init._GetFileLocalPath(strValue)))
                        {
                            re = ReturnFailure(string.Empty);
                            string sRestJson = JsonConvert.SerializeObject(re);
                            Response.Write(sRestJson);
                            return;
                        }
                        string[] arrOther = _GetWebHeadAndFootAndBody(strValue);
                        int iOtherInclude = tx.FindIndex(arrOther[2], "&Page=", true);
                        if (iOtherInclude != -1)
                        {
                            re = ReturnFailure(string.Empty);
                            string sRestJson = JsonConvert.SerializeObject(re);
                            Response.Write(sRestJson);
                            return;
                        }
                    }
                }
                else if (strModule.ToLower() == "html")
                {
                    string strValue = _GetRequestForm(@"Html_Code");
                    strPara.Append("Html=" + Server.HtmlEncode(Server.UrlEncode(strValue.Replace("<", "{").Replace(">", "}").Replace("@@text_1", " "))));
                }
                else
                {
                    // Parameter handling matches the cbox_extend branch, except that the form
                    // value is read without a default.
                    foreach (string[] arrBox in module.CBox)
                    {
                        if (arrBox[1] == strModule)
                        {
                            string[] arrParas = arrBox[5].Split(new char[] { '|' });
                            foreach (string strParaDefine in arrParas)
                            {
                                string[] arrParaDefine = strParaDefine.Split(new char[] { ';' });
                                string strValue = _GetRequestForm(@"Para_" + arrParaDefine[1]);
                                if (arrParaDefine[9].ToLower() == "must" && _Init._IsEmpty(strValue))
                                {
                                    re = ReturnFailure(string.Empty);
                                    string sRestJson = JsonConvert.SerializeObject(re);
                                    Response.Write(sRestJson);
                                    return;
                                }
                                if (!_Init._IsEmpty(strValue))
                                {
                                    string strEncode = Server.HtmlEncode(Server.UrlEncode(strValue.Replace("<", "{").Replace(">", "}").Replace("@@text_1", " ")));
                                    if (strModule.ToLower() == "htmlbox" && arrParaDefine[1].ToLower() == "content")
                                    {
                                        string[] arrCheck = _CheckHtml(strValue.Replace("<", "{").Replace(">", "}").Replace("@@text_1", " "));
                                        if (arrCheck[0] == "1")
                                        {
                                            re = ReturnFailure(arrCheck[1]);
                                            string sRestJson = JsonConvert.SerializeObject(re);
                                            Response.Write(sRestJson);
                                            return;
                                        }
                                        if (arrCheck[0] == "0")
                                        {
                                            strCheck = arrCheck[1];
                                        }
                                    }
                                    if (arrParaDefine[1].ToLower().IndexOf("url") == -1 || strEncode.ToLower().IndexOf("http") == -1)
                                    {
                                        strPara.Append((_Init._IsEmpty(strPara.ToString()) ? string.Empty : "&") + arrParaDefine[1] + "=" + Server.HtmlEncode(Server.UrlEncode(strValue.Replace("<", "{").Replace(">", "}").Replace("@@text_1", " "))));
                                    }
                                }
                            }
                        }
                    }
                }
                string strClass = _GetRequestForm(@"Class", string.Empty);
                string strTitle = _GetRequestForm(@"Title", string.Empty);
                string strImage = _GetRequestForm(@"Image", string.Empty);
                string strAlign = _GetRequestForm(@"Align", string.Empty);
                string strColor = _GetRequestForm(@"Color", string.Empty);
                strClass = _Init._IsEmpty(strClass) ? string.Empty : " class=\"" + strClass + "\"";
                strTitle = _Init._IsEmpty(strTitle) ? string.Empty : " title=\"" + Server.HtmlEncode(Server.UrlEncode(strTitle.Replace("<", "{").Replace(">", "}").Replace(",", "|"))) + "\"";
                strImage = _Init._IsEmpty(strImage) ? string.Empty : " image=\"" + strImage + "\"";
                strAlign = _Init._IsEmpty(strAlign) ? string.Empty : " align=\"" + strAlign + "\"";
                strColor = _Init._IsEmpty(strColor) ? string.Empty : " color=\"" + strColor + "\"";
                strTag = string.Concat(new string[] { "<%*Box ID=\"", strNewID, "\" Module=\"", strModule, "\" Width=\"", strWidth, "\" Height=\"", strHeight, "\" Para=\"", strPara.ToString(), "\"", strClass, strTitle, strImage, strAlign, strColor, " *%>" });
                // With no "@@noedit" marker in the body, the result is the new tag alone, and
                // nothing of the current body is carried over.
                if (arrCurrent[2].IndexOf("@@noedit") == -1)
                {
                    strResults.Append("@@text_1" + strTag);
                    strResults.Append("@@text_1");
                }
                else if (strLocation == "before")
                {
                    // Placement mirrors the move branch: before, after, left and right locate the
                    // target span the same way.
                    if (strFindCase == "1")
                    {
                        iToMark = iTo > 0 ? tx.FindTagStart(arrCurrent[2].Substring(0, iTo), 0, strStart) : 0;
                        if (iToMark == -1)
                        {
                            strStart = "<div cbox";
                            strEnd = "</div cbox>";
                            iTo = iTo > 0 ? tx.FindLastIndex(arrCurrent[2].Substring(0, iTo), strStart, true) : 0;
                        }
                        else
                        {
                            iTo = iToMark;
                        }
                    }
                    else
                    {
                        iTo = iTo > 0 ? tx.FindLastIndex(arrCurrent[2].Substring(0, iTo), strStart, true) : 0;
                    }
                    string strBefore = tx.AdjustSpanValues(iTo <= 0 ? string.Empty : arrCurrent[2].Substring(0, iTo), iWidth, false);
                    strResults.Append(strBefore);
                    strResults.Append("@@text_1" + strTag + "@@text_1");
                    strResults.Append(iTo >= iLen ? string.Empty : arrCurrent[2].Substring(iTo, iLen - iTo));
                }
                else if (strLocation == "after")
                {
                    if (strFindCase == "1")
                    {
                        iToMark = iTo < iLen ? tx.FindTagEnd(arrCurrent[2].Substring(iTo, iLen - iTo), 0, strEnd) + iTo : iLen;
                        // As in the move branch, iTo - 1 means FindTagEnd found nothing.
                        if (iToMark == iTo - 1)
                        {
                            strStart = "<div cbox";
                            strEnd = "</div cbox>";
                            iTo = iTo < iLen ? tx.FindIndex(arrCurrent[2].Substring(iTo, iLen - iTo), strEnd, true) + 11 + iTo : iLen;
                        }
                        else
                        {
                            iTo = iToMark;
                        }
                    }
                    else
                    {
                        iTo = iTo < iLen ? tx.FindIndex(arrCurrent[2].Substring(iTo, iLen - iTo), strEnd, true) + 11 + iTo : iLen;
                    }
                    string strBefore = tx.AdjustSpanValues(iTo <= 0 ? string.Empty : arrCurrent[2].Substring(0, iTo), iWidth, false);
                    strResults.Append(strBefore);
                    strResults.Append("@@text_1" + strTag + "@@text_1");
                    strResults.Append(iTo >= iLen ? string.Empty : arrCurrent[2].Substring(iTo, iLen - iTo));
                }
                else if (strLocation == "left" || strLocation == "right")
                {
                    if (strFindCase == "1")
                    {
                        iTo = iTo > 0 ? tx.FindTagStart(arrCurrent[2].Substring(0, iTo), 0, "<!--") : 0;
                        iToEnd = iTo < iLen ? tx.FindTagEnd(arrCurrent[2].Substring(iTo + 3, iLen - iTo - 3), 0, "<!--") + iTo + 3 : iLen;
                    }
                    else
                    {
                        iTo = iTo > 0 ? tx.FindLastIndex(arrCurrent[2].Substring(0, iTo), "<div cbox", true) : 0;
                        iToEnd = iTo < iLen ? tx.FindIndex(arrCurrent[2].Substring(iTo, iLen - iTo), "</div cbox>", true) + 11 + iTo : iLen;
                    }
                    if (strLocation == "left")
                    {
                        string strBefore = tx.AdjustSpanValues(iTo <= 0 ? string.Empty : arrCurrent[2].Substring(0, iTo), iWidth, false);
                        strReturn.Append(strBefore);
                        strReturn.Append(string.Concat(new object[] { sRandomText, iOldWidth }));
                        strReturn.Append(strTag + "@@text_1");
                        strReturn.Append(iTo >= iToEnd ? string.Empty : arrCurrent[2].Substring(iTo, iToEnd - iTo));
                        strReturn.Append(iToEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iToEnd, iLen - iToEnd));
                    }
                    else if (strLocation == "right")
                    {
                        string strBefore = tx.AdjustSpanValues(iTo <= 0 ? string.Empty : arrCurrent[2].Substring(0, iTo), iWidth, false);
                        strReturn.Append(strBefore);
                        strReturn.Append(string.Concat(new object[] { sRandomText, iOldWidth }));
                        strReturn.Append(iTo >= iToEnd ? string.Empty : arrCurrent[2].Substring(iTo, iToEnd - iTo));
                        strReturn.Append("@@text_1" + strTag);
                        strReturn.Append(iToEnd >= iLen ? string.Empty : arrCurrent[2].Substring(iToEnd, iLen - iToEnd));
                    }
                    strResults.Append(strReturn.ToString());
                }
                string strWriteC = tx.NormalizeSpans(tx.RemoveEmptyTags(strResults.ToString())).Replace("@@text_1", string.Empty).Replace("@@text_2", "@@text_1").Replace("@@text_3", "@@text_1");
                _InsertHistory(IsBackUp, ref arrHistory, strPage, arrCurrent[0].ToString(), arrCurrent[1].ToString(), strWriteC.ToString(), user.Passport);
                re = ReturnSuccess(strCheck, @"cbox_update", @"_cbox_", _GetCsCodeResult(strWriteC, strPage), string.Empty);
            }
            #endregion

            // Reached only by branches that do not return early. An action matching no branch also
            // arrives here and replies with an empty ReParas whose properties are all null.
            cache._UpdateTrigger(new string[] { "CBox_Page" });
            cache._UpdateTrigger(new string[] { "CBox_Site" });

            string sRestJsonA = JsonConvert.SerializeObject(re);
            Response.Write(sRestJsonA);
        }
        catch
        {
            // Any exception escaping the branches, including index and parse errors, ends in this
            // generic failure reply.
            re = ReturnFailure(@"操作块出现未知错误。");
            string sRestJson = JsonConvert.SerializeObject(re);
            Response.Write(sRestJson);
        }
    }

    /// <summary>
    /// 页面路径是否在网站目录内
    /// </summary>
    /// <param name="strPath"></param>
    /// <returns></returns>
    private bool _IsSitePagePath(string strPath)
    {
        // An empty path passes.
        if (_Init._IsEmpty(strPath))
        {
            return true;
        }
        // Backslashes count as slashes, so a path that begins with two backslashes counts as a
        // leading "//" and fails. Any colon fails too, for example "c:/x".
        string strNormal = strPath.Replace('\\', '/');
        if (strNormal.IndexOf(':') != -1 || strNormal.StartsWith("//"))
        {
            return false;
        }
        // Segments made only of dots and longer than one character fail: ".." and "..." are
        // refused, while "." and "a..b" pass.
        foreach (string strPart in strNormal.Split(new char[] { '/' }))
        {
            string strSegment = strPart.Trim();
            if (strSegment.Length > 1 && strSegment.Trim('.').Length == 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 背景样式
    /// </summary>
    /// <param name="strValue"></param>
    /// <returns></returns>
    private string _GetBackgroundStyle(string strValue)
    {
        if (_Init._IsEmpty(strValue))
        {
            return string.Empty;
        }
        // Values containing "/" are treated as image paths. "img/a.png" becomes
        // "background:url(img/a.png);", and a value that already has "url(" is wrapped only in
        // "background:...;". Other values, such as "#fff", become "background:#fff;".
        if (strValue.IndexOf("/") != -1)
        {
            if (strValue.ToLower().IndexOf("url(") != -1)
            {
                return "background:" + strValue + ";";
            }
            return "background:url(" + strValue + ");";
        }
        return "background:" + strValue + ";";
    }

    /// <summary>
    /// 复制时重新生成小盒子编号
    /// </summary>
    /// <param name="strCode"></param>
    /// <param name="strMark"></param>
    /// <returns></returns>
    private string _RenewBoxIds(string strCode, string strMark)
    {
        // Recurses once per ID mark. The 12 characters at offset 8 of the word starting at the
        // mark are replaced everywhere in the remaining code by a new random value. The text up to
        // 12 characters past the mark is kept, and the tail is processed the same way. Code
        // without the mark comes back unchanged.
        Text tx = new Text();
        int iFind = tx.FindIndex(strCode, strMark, true);
        if (iFind != -1)
        {
            string strWord = tx._GetFirstWord(strCode.Substring(iFind, strCode.Length - iFind));
            strCode = strCode.Replace(strWord.Substring(8, 12), _Init._GetRandomNumFromDate(RandomLength.No));
            return strCode.Substring(0, iFind + 12) + _RenewBoxIds(strCode.Substring(iFind + 12, strCode.Length - iFind - 12), strMark);
        }
        return strCode;
    }

    /// <summary>
    /// 小盒子设置窗口
    /// </summary>
    private string[] _GetBoxPop(string strPopID, string strTitle, string strHelp, string strParas, string strValues, string strClass, string strMValue, string strImage, string strAlign, string strColor, string strLan)
    {
        // Builds a box settings popup from the module's parameter definitions, the box's stored
        // values and, for most popups, extra Class and style fields, then hands the field and menu
        // lists to _GetPop.
        Text tx = new Text();
        InitCompany.CompanyStruct com = InitCompany.Company;
        // Parameter definitions are separated by "|" with empty entries dropped, so an empty
        // string gives none. Page and html popups therefore show only the extra fields.
        string[] arrParas = strParas.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        InitPop.PopStruct popstruct = new InitPop.PopStruct();
        popstruct.ID = strPopID.ToLower();
        popstruct.IsCover = true;
        popstruct.ZIndex = 777;
        popstruct.Width = com.Language == "zh" ? string.Empty : string.Empty;
        popstruct.Height = string.Empty;
        popstruct.Help = strHelp;
        popstruct.MValue = strMValue;
        popstruct.Lan = strLan;
        ArrayList arrPara = new ArrayList();
        // One slot per definition plus one for Class. Extended popups (not Tag, page or html) get
        // four more slots for Title, Image, Align and Color.
        InitPop.PopParaStruct[] paraStruct = new InitPop.PopParaStruct[arrParas.Length + 1];
        bool IsExtend = strTitle.IndexOf("Tag:") == -1 && strPopID.ToLower() != "page" && strPopID.ToLower() != "html";
        if (IsExtend)
        {
            paraStruct = new InitPop.PopParaStruct[arrParas.Length + 5];
        }
        for (int i = 0; i < arrParas.Length; i++)
        {
            // Definition fields by index: 0 channel ("1" is Basic), 1 id, 2 name, 3 editor, 4
            // info, 5 max length, 6 size, 7 "enable", 8 "visible", 9 rule and "must", 11 default,
            // 12 select options. Fields 5 and 6 must parse as integers.
            string[] arrParaDefine = arrParas[i].Split(new char[] { ';' });
            paraStruct[i].Channel = arrParaDefine[0] == "1" ? Will.Box.PopChannel.Basic : Will.Box.PopChannel.Advanced;
            paraStruct[i].Id = @"Para_" + arrParaDefine[1];
            paraStruct[i].Name = arrParaDefine[2];
            paraStruct[i].Editor = Will.Box._GetValueEditor(arrParaDefine[3]);
            paraStruct[i].MaxLength = int.Parse(arrParaDefine[5]);
            paraStruct[i].Size = int.Parse(arrParaDefine[6]);
            paraStruct[i].Rule = Will.Box._GetValueRule(arrParaDefine[9]);
            paraStruct[i].IsEnable = arrParaDefine[7].ToLower() == "enable";
            paraStruct[i].IsVisible = arrParaDefine[8].ToLower() == "visible";
            paraStruct[i].IsMust = arrParaDefine[9].ToLower() == "must";
            // The stored value is found in the Para string between "<id>=" and "&", then
            // HTML-decoded and URL-decoded, reversing the order used when saving.
            string strValue = strValues == null ? string.Empty : Server.UrlDecode(Server.HtmlDecode(tx.ExtractBetweenExcluding(strValues, arrParaDefine[1] + "=", "&", "&")));
            bool IsCallDefault = false;
            // An empty stored value falls back to field 11 and is flagged with IsCallDefault.
            if (_Init._IsEmpty(strValue) && !_Init._IsEmpty(arrParaDefine[11]))
            {
                IsCallDefault = true;
                strValue = arrParaDefine[11];
            }
            paraStruct[i].DefaultValue = _Init._IsEmpty(strValue) ? string.Empty : strValue;
            paraStruct[i].IsCallDefault = IsCallDefault;
            paraStruct[i].HelpLink = string.Empty;
            paraStruct[i].Info = arrParaDefine[4];
            // The feedbacktype parameter takes its options from the feedback type table, with
            // names and IDs each joined by "|" in row order.
            if (arrParaDefine[1].ToLower() == "feedbacktype")
            {
                DataSet ds = _GetAllFeedBackDefineType();
                string strSelect = string.Empty;
                string strSelectValue = string.Empty;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    strSelectValue = strSelectValue + (_Init._IsEmpty(strSelectValue) ? string.Empty : "|") + dr[@"ID"].ToString();
                    strSelect = strSelect + (_Init._IsEmpty(strSelect) ? string.Empty : "|") + dr[@"Name"].ToString();
                }
                paraStruct[i].DefaultSelect = strSelect;
                paraStruct[i].DefaultSelectValue = strSelectValue;
            }
            else
            {
                paraStruct[i].DefaultSelect = arrParaDefine[12];
            }
            paraStruct[i].IsNotDefaultValue = true;
            arrPara.Add(paraStruct[i]);
        }
        int iLast = arrParas.Length;
        // IDs starting with "s_" get no Class or style fields. Page and html popups get Class
        // only.
        if (strPopID.ToLower().Substring(0, 2) != "s_")
        {
            if (IsExtend)
            {
                paraStruct[iLast].Channel = Will.Box.PopChannel.Advanced;
                paraStruct[iLast].Id = @"Class";
                paraStruct[iLast].Name = string.Empty;
                paraStruct[iLast].Editor = Will.Box.ValueEditor.Text;
                paraStruct[iLast].MaxLength = 100;
                paraStruct[iLast].Size = 20;
                paraStruct[iLast].Rule = Will.Box.ValueRule.String;
                paraStruct[iLast].IsEnable = true;
                paraStruct[iLast].IsVisible = true;
                paraStruct[iLast].IsMust = false;
                paraStruct[iLast].DefaultValue = strClass;
                paraStruct[iLast].HelpLink = string.Empty;
                paraStruct[iLast].Info = string.Empty;
                paraStruct[iLast].DefaultSelect = string.Empty;
                paraStruct[iLast].IsNotDefaultValue = true;
                arrPara.Add(paraStruct[iLast]);

                paraStruct[iLast + 1].Channel = Will.Box.PopChannel.Style;
                paraStruct[iLast + 1].Id = @"Title";
                paraStruct[iLast + 1].Name = string.Empty;
                paraStruct[iLast + 1].Editor = Will.Box.ValueEditor.TextArea;
                paraStruct[iLast + 1].MaxLength = 500;
                paraStruct[iLast + 1].Size = 25;
                paraStruct[iLast + 1].Rule = Will.Box.ValueRule.String;
                paraStruct[iLast + 1].IsEnable = true;
                paraStruct[iLast + 1].IsVisible = true;
                paraStruct[iLast + 1].IsMust = false;
                // Title shows the box's stored title, which arrives as strMValue and is decoded
                // like the parameters. The front-box flag arrives as strLan.
                paraStruct[iLast + 1].DefaultValue = Server.UrlDecode(Server.HtmlDecode(strMValue));
                paraStruct[iLast + 1].HelpLink = string.Empty;
                paraStruct[iLast + 1].Info = string.Empty;
                paraStruct[iLast + 1].DefaultSelect = string.Empty;
                paraStruct[iLast + 1].IsNotDefaultValue = true;
                arrPara.Add(paraStruct[iLast + 1]);

                paraStruct[iLast + 2].Channel = Will.Box.PopChannel.Style;
                paraStruct[iLast + 2].Id = @"Image";
                paraStruct[iLast + 2].Name = @"Image";
                paraStruct[iLast + 2].Editor = Will.Box.ValueEditor.Image;
                paraStruct[iLast + 2].MaxLength = 100;
                paraStruct[iLast + 2].Size = 20;
                paraStruct[iLast + 2].Rule = Will.Box.ValueRule.String;
                paraStruct[iLast + 2].IsEnable = false;
                paraStruct[iLast + 2].IsVisible = true;
                paraStruct[iLast + 2].IsMust = false;
                paraStruct[iLast + 2].DefaultValue = strImage;
                paraStruct[iLast + 2].HelpLink = string.Empty;
                paraStruct[iLast + 2].Info = string.Empty;
                paraStruct[iLast + 2].DefaultSelect = string.Empty;
                paraStruct[iLast + 2].IsNotDefaultValue = true;
                arrPara.Add(paraStruct[iLast + 2]);

                paraStruct[iLast + 3].Channel = Will.Box.PopChannel.Style;
                paraStruct[iLast + 3].Id = @"Align";
                paraStruct[iLast + 3].Name = string.Empty;
                paraStruct[iLast + 3].Editor = Will.Box.ValueEditor.Select;
                paraStruct[iLast + 3].MaxLength = 50;
                paraStruct[iLast + 3].Size = 25;
                paraStruct[iLast + 3].Rule = Will.Box.ValueRule.String;
                paraStruct[iLast + 3].IsEnable = true;
                paraStruct[iLast + 3].IsVisible = false;
                paraStruct[iLast + 3].IsMust = false;
                paraStruct[iLast + 3].DefaultValue = Server.UrlDecode(Server.HtmlDecode(strAlign));
                paraStruct[iLast + 3].HelpLink = string.Empty;
                paraStruct[iLast + 3].Info = string.Empty;
                paraStruct[iLast + 3].DefaultSelectValue = string.Empty;
                paraStruct[iLast + 3].DefaultSelect = string.Empty;
                paraStruct[iLast + 3].IsNotDefaultValue = true;
                arrPara.Add(paraStruct[iLast + 3]);

                paraStruct[iLast + 4].Channel = Will.Box.PopChannel.Style;
                paraStruct[iLast + 4].Id = @"Color";
                paraStruct[iLast + 4].Name = string.Empty;
                paraStruct[iLast + 4].Editor = Will.Box.ValueEditor.Color;
                paraStruct[iLast + 4].MaxLength = 100;
                paraStruct[iLast + 4].Size = 20;
                paraStruct[iLast + 4].Rule = Will.Box.ValueRule.String;
                paraStruct[iLast + 4].IsEnable = false;
                paraStruct[iLast + 4].IsVisible = true;
                paraStruct[iLast + 4].IsMust = false;
                paraStruct[iLast + 4].DefaultValue = !_Init._IsEmpty(strColor) ? strColor : string.Empty;
                paraStruct[iLast + 4].HelpLink = string.Empty;
                // An empty stored color leaves the field empty and sets IsCallDefault.
                paraStruct[iLast + 4].IsCallDefault = _Init._IsEmpty(strColor);
                paraStruct[iLast + 4].Info = string.Empty;
                paraStruct[iLast + 4].DefaultSelect = string.Empty;
                paraStruct[iLast + 4].IsNotDefaultValue = true;
                arrPara.Add(paraStruct[iLast + 4]);
            }
            else
            {
                paraStruct[iLast].Channel = Will.Box.PopChannel.Advanced;
                paraStruct[iLast].Id = @"Class";
                paraStruct[iLast].Name = string.Empty;
                paraStruct[iLast].Editor = Will.Box.ValueEditor.Text;
                paraStruct[iLast].MaxLength = 100;
                paraStruct[iLast].Size = 20;
                paraStruct[iLast].Rule = Will.Box.ValueRule.String;
                paraStruct[iLast].IsEnable = true;
                paraStruct[iLast].IsVisible = true;
                paraStruct[iLast].IsMust = false;
                paraStruct[iLast].DefaultValue = strClass;
                paraStruct[iLast].HelpLink = string.Empty;
                paraStruct[iLast].Info = string.Empty;
                paraStruct[iLast].DefaultSelect = string.Empty;
                paraStruct[iLast].IsNotDefaultValue = true;
                arrPara.Add(paraStruct[iLast]);
            }
        }

        ArrayList arrMenu = new ArrayList();
        InitPop.PopMenuStruct[] menustruct = new InitPop.PopMenuStruct[4];
        menustruct[0].Chanel = Will.Box.PopChannel.Basic;
        menustruct[0].Title = string.Empty + strTitle;
        arrMenu.Add(menustruct[0]);
        menustruct[1].Chanel = Will.Box.PopChannel.Advanced;
        menustruct[1].Title = Will.InitLanguage._GetLan(string.Empty);
        arrMenu.Add(menustruct[1]);
        // Menus: Basic (titled with strTitle) and Advanced are always present. Extended popups
        // without the "s_" prefix add Style and Class; all others add Class only.
        if (IsExtend && strPopID.ToLower().Substring(0, 2) != "s_")
        {
            menustruct[2].Chanel = Will.Box.PopChannel.Style;
            menustruct[2].Title = string.Empty;
            arrMenu.Add(menustruct[2]);
            menustruct[3].Chanel = Will.Box.PopChannel.Class;
            menustruct[3].Title = Will.InitLanguage._GetLan("data.backuprestore");
            arrMenu.Add(menustruct[3]);
        }
        else
        {
            menustruct[2].Chanel = Will.Box.PopChannel.Class;
            menustruct[2].Title = Will.InitLanguage._GetLan("data.backuprestore");
            arrMenu.Add(menustruct[2]);
        }
        string[] strReturns = _GetPop(popstruct, arrPara, arrMenu);
        return strReturns;
    }

    /// <summary>
    /// 页面列表
    /// </summary>
    private string _GetPageList(string strInput, string strHidden)
    {
        // Needs Enable on System_WebPage_Manage. Otherwise the result is failure message markup.
        Will.User.UserStruct user = _User._GetUser(_Init.SysDomain, _GetCookieID());
        bool IsAllow = _IsAllow2(user.Team, user.Role, Will.InitPower.PowerType.System_WebPage_Manage.ToString(), Will.OperationType.Enable);
        StringBuilder strHTML = new StringBuilder();
        Hashtable htTree = Will.Tree._GetTree(Will.TreeType.Page);
        ArrayList arrRoot = Will.Tree._GetTreeRoot(Will.TreeType.Page);
        if (IsAllow)
        {
            DataSet ds = _GetSitePages();
            // The channel tree shows its pages first, and then every site page follows as a flat
            // list.
            if (arrRoot != null)
            {
                int iNo = 0;
                ArrayList arrLine = new ArrayList();
                strHTML.Append(_GetPageTree(htTree, arrRoot, 0, ref iNo, arrLine, ref ds, strInput, strHidden));
            }
            strHTML.Append(Will.InitLanguage._GetLan(string.Empty));
            int iRow = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                strHTML.Append(strInput + dr[@"Page"].ToString() + strHidden);
                string strName = string.Empty;
                string strPath = dr[@"Page"].ToString();
                // Suffix test: LastIndexOf equal to Length - 9 means the path ends with the
                // 9-character "_end.aspx". The != -1 check keeps an 8-character path from
                // matching, because there Length - 9 is -1, the same as a failed search.
                if (strPath.ToLower().LastIndexOf("_end.aspx") == strPath.Length - 9 && strPath.ToLower().LastIndexOf("_end.aspx") != -1)
                {
                    strName = string.Empty + Will.InitLanguage._GetLan(string.Empty);
                }
                else if (strPath.ToLower().LastIndexOf("_top.aspx") == strPath.Length - 9 && strPath.ToLower().LastIndexOf("_top.aspx") != -1)
                {
                    strName = string.Empty + Will.InitLanguage._GetLan(string.Empty);
                }
                else if (strPath.ToLower().LastIndexOf("_list.aspx") == strPath.Length - 10 && strPath.ToLower().LastIndexOf("_list.aspx") != -1)
                {
                    strName = string.Empty + Will.InitLanguage._GetLan(string.Empty);
                }
                strName = strName + dr[@"PageID"].ToString().ToLower() + dr[@"Page"].ToString();
                strHTML.Append(iRow.ToString());
                // Row connectors: the first row gets tree_top, the last tree_end and the rest
                // tree_mid, so 3 rows give top, mid, end. A single row gets tree_top.
                strHTML.Append(iRow == 0 ? _GetSkinUrl(@"tree_top") : iRow == ds.Tables[0].Rows.Count - 1 ? _GetSkinUrl(@"tree_end") : _GetSkinUrl(@"tree_mid"));
                strHTML.Append(strName);
                iRow++;
            }
        }
        else
        {
            strHTML.Append(_GetMesIcon(false) + "<title>操作失败！</title><content>" + Will.InitLanguage._GetLan(string.Empty));
        }
        return strHTML.ToString();
    }

    /// <summary>
    /// 栏目树中的页面
    /// </summary>
    private string _GetPageTree(Hashtable htTree, ArrayList arrNodes, int iLevel, ref int iNo, ArrayList arrLine, ref DataSet ds, string strInput, string strHidden)
    {
        // iNo is shared by reference across the whole recursion, so the numbers run on through all
        // levels. iIndex counts the position among siblings.
        int iIndex = 0;
        StringBuilder strHTML = new StringBuilder();
        InitCompany.CompanyStruct com = InitCompany.Company;
        foreach (string strKey in arrNodes)
        {
            iNo = iNo + 1;
            iIndex++;
            Will.Tree.TreeStruct node = (Will.Tree.TreeStruct)htTree[strKey];
            strHTML.Append(iNo.ToString());
            // arrLine holds one connector per ancestor level: tree_line when that ancestor has
            // siblings after it, tree_blank when it was the last one. It is pushed before
            // descending and popped after, so its length equals iLevel.
            for (int i = 0; i < iLevel; i++)
            {
                strHTML.Append(arrLine[i]);
            }
            // A first child below the root level gets an end connector when it is the only child
            // and a mid connector otherwise. Other nodes get top, mid or end by position, and the
            // _plus variants mark nodes that have children.
            if (iLevel != 0 && iIndex == 1)
            {
                strHTML.Append(arrNodes.Count == 1 ? node.Child.Count == 0 ? _GetSkinUrl(@"tree_end") : _GetSkinUrl(@"tree_end_plus") : node.Child.Count == 0 ? _GetSkinUrl(@"tree_mid") : _GetSkinUrl(@"tree_mid_plus"));
            }
            else
            {
                strHTML.Append(node.Child.Count == 0 ? iIndex != 1 ? iIndex != arrNodes.Count ? _GetSkinUrl(@"tree_mid") : _GetSkinUrl(@"tree_end") : _GetSkinUrl(@"tree_top") : iIndex != 1 ? iIndex != arrNodes.Count ? _GetSkinUrl(@"tree_mid_plus") : _GetSkinUrl(@"tree_end_plus") : _GetSkinUrl(@"tree_top_plus"));
            }
            string strName = string.Empty;
            if (com.LanOrder == "en")
            {
                strName = node.EName;
            }
            else
            {
                strName = node.Name;
            }
            strHTML.Append(strInput + node.Href.ToLower() + strHidden + strName);
            DataRow drPage = null;
            // Matches the node's Href to a site page ignoring case, and appends that page's ID.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr[@"Page"].ToString().ToLower() == node.Href.ToLower())
                {
                    strHTML.Append(dr[@"PageID"].ToString().ToLower() + node.Href.ToLower());
                    drPage = dr;
                    break;
                }
            }
            if (node.Child.Count != 0)
            {
                arrLine.Add(iIndex != arrNodes.Count ? _GetSkinUrl(@"tree_line") : _GetSkinUrl(@"tree_blank"));
                strHTML.Append(_GetPageTree(htTree, node.Child, iLevel + 1, ref iNo, arrLine, ref ds, strInput, strHidden));
                arrLine.RemoveAt(arrLine.Count - 1);
            }
        }
        return strHTML.ToString();
    }

    /// <summary>
    /// 栏目树
    /// </summary>
    private string _GetChannelTree(string strInput, string strHidden)
    {
        StringBuilder strHTML = new StringBuilder();
        Hashtable htTree = Will.Tree._GetTree(Will.TreeType.Page);
        ArrayList arrRoot = Will.Tree._GetTreeRoot(Will.TreeType.Page);
        strHTML.Append(strInput + strHidden);
        // Without a root list, only the language text, with its link markup adjusted, is shown.
        if (arrRoot == null)
        {
            strHTML.Append(Will.InitLanguage._GetLan(string.Empty).Replace("<link>", string.Empty).Replace("</link>", "</a>"));
        }
        else
        {
            int iNo = 0;
            ArrayList arrLine = new ArrayList();
            strHTML.Append(_GetChannelNodes(htTree, arrRoot, 0, ref iNo, arrLine, strInput, strHidden));
        }
        return strHTML.ToString();
    }

    /// <summary>
    /// 栏目树节点
    /// </summary>
    private string _GetChannelNodes(Hashtable htTree, ArrayList arrNodes, int iLevel, ref int iNo, ArrayList arrLine, string strInput, string strHidden)
    {
        // Same layout rules as _GetPageTree: a shared iNo counter, the arrLine connector stack,
        // and top, mid or end connectors by sibling position.
        int iIndex = 0;
        StringBuilder strHTML = new StringBuilder();
        InitCompany.CompanyStruct com = InitCompany.Company;
        foreach (string strKey in arrNodes)
        {
            iNo = iNo + 1;
            iIndex++;
            Will.Tree.TreeStruct node = (Will.Tree.TreeStruct)htTree[strKey];
            strHTML.Append(iNo.ToString());
            for (int i = 0; i < iLevel; i++)
            {
                strHTML.Append(arrLine[i]);
            }
            if (iLevel != 0 && iIndex == 1)
            {
                strHTML.Append(arrNodes.Count == 1 ? node.Child.Count == 0 ? _GetSkinUrl(@"tree_end") : _GetSkinUrl(@"tree_end_plus") : node.Child.Count == 0 ? _GetSkinUrl(@"tree_mid") : _GetSkinUrl(@"tree_mid_plus"));
            }
            else
            {
                strHTML.Append(node.Child.Count == 0 ? iIndex != 1 ? iIndex != arrNodes.Count ? _GetSkinUrl(@"tree_mid") : _GetSkinUrl(@"tree_end") : _GetSkinUrl(@"tree_top") : iIndex != 1 ? iIndex != arrNodes.Count ? _GetSkinUrl(@"tree_mid_plus") : _GetSkinUrl(@"tree_end_plus") : _GetSkinUrl(@"tree_top_plus"));
            }
            string strName = string.Empty;
            if (com.LanOrder == "en")
            {
                strName = node.EName;
            }
            else
            {
                strName = node.Name;
            }
            // Channel nodes carry the upper-cased RID as their value.
            strHTML.Append(strInput + node.RID.ToUpper() + strHidden + strName);
            strHTML.Append(iNo.ToString());
            if (node.Child.Count != 0)
            {
                arrLine.Add(iIndex != arrNodes.Count ? _GetSkinUrl(@"tree_line") : _GetSkinUrl(@"tree_blank"));
                strHTML.Append(_GetChannelNodes(htTree, node.Child, iLevel + 1, ref iNo, arrLine, strInput, strHidden));
                arrLine.RemoveAt(arrLine.Count - 1);
            }
        }
        return strHTML.ToString();
    }

    /// <summary>
    /// 头尾页面列表
    /// </summary>
    private string _GetSpecialPageList(string strInput, string strHidden)
    {
        // Needs the same Enable right as _GetPageList and lists only header and footer pages from
        // the site page table.
        Will.User.UserStruct user = _User._GetUser(_Init.SysDomain, _GetCookieID());
        bool IsAllow = _IsAllow2(user.Team, user.Role, Will.InitPower.PowerType.System_WebPage_Manage.ToString(), Will.OperationType.Enable);
        StringBuilder strHTML = new StringBuilder();
        if (IsAllow)
        {
            DataSet ds = _GetSitePages();
            strHTML.Append(Will.InitLanguage._GetLan(string.Empty));
            int iRow = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string strPath = dr[@"Page"].ToString();
                // Top and end pages include the "_m" variants. The length offsets are 9 for
                // "_end.aspx" and "_top.aspx" and 11 for "_end_m.aspx" and "_top_m.aspx".
                bool IsEnd = strPath.ToLower().LastIndexOf("_end.aspx") == strPath.Length - 9 && strPath.ToLower().LastIndexOf("_end.aspx") != -1 ||
                    strPath.ToLower().LastIndexOf("_end_m.aspx") == strPath.Length - 11 && strPath.ToLower().LastIndexOf("_end_m.aspx") != -1;
                bool IsTop = strPath.ToLower().LastIndexOf("_top.aspx") == strPath.Length - 9 && strPath.ToLower().LastIndexOf("_top.aspx") != -1 ||
                    strPath.ToLower().LastIndexOf("_top_m.aspx") == strPath.Length - 11 && strPath.ToLower().LastIndexOf("_top_m.aspx") != -1;
                if (IsEnd || IsTop)
                {
                    strHTML.Append(strInput + strPath + strHidden);
                    string strName = string.Empty;
                    if (IsEnd)
                    {
                        strName = string.Empty + Will.InitLanguage._GetLan(string.Empty);
                    }
                    else if (IsTop)
                    {
                        strName = string.Empty + Will.InitLanguage._GetLan(string.Empty);
                    }
                    strName = strName + dr[@"PageID"].ToString().ToLower() + strPath;
                    strHTML.Append(iRow.ToString());
                    strHTML.Append(iRow == 0 ? _GetSkinUrl(@"tree_top") : iRow == ds.Tables[0].Rows.Count - 1 ? _GetSkinUrl(@"tree_end") : _GetSkinUrl(@"tree_mid"));
                    strHTML.Append(strName);
                }
                // iRow counts every row, including skipped ones, so connectors follow the position
                // in the full table. With 4 rows and only row 3 a top page, that page gets
                // tree_end.
                iRow++;
            }
        }
        else
        {
            strHTML.Append(_GetMesIcon(false) + "<title>操作失败！</title><content>" + Will.InitLanguage._GetLan(string.Empty));
        }
        return strHTML.ToString();
    }
}
