/*
 * Handles AJAX posts for user feedback and answers each one with JSON that carries Result, Message
 * and Object. Page_Load calls conDo, which reads all posted parameters, makes sure a user record
 * exists for the visitor's cookie (creating a guest when the stored one has no passport), and then
 * branches on the action parameter. The "input" action validates and stores one fixed feedback
 * form, then sets the user's IsOnlineFeedback field, which that branch checks before it inserts.
 * The "feedback" action validates a variable list of custom fields, packs their values into
 * pipe-joined strings and stores them under a six-character verification code, which it then
 * appends to the user's record. Replies are built by _GetReParas, in Chinese or English depending
 * on the return-parameter type.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Will;
using static Will.User;
public partial class Admin_Action_UserAjaxDo : InitPage { ///<summary>
	///返回类型
	///</summary>
	public class ReParas
	{
		///<summary>
		///返回类型
		///</summary>
		private string result;
		///<summary>
		///提交返回信息
		///</summary>
		private string message;
		///<summary>
		///处理后的消息
		///</summary>
		private string returnObject; 
        /// <summary>
        /// 构造
        /// </summary>
        public ReParas()
        {
        }
        /// <summary>
        /// 返回类型
        /// </summary>
        public string Result
        {
            // JsonConvert serializes the public properties, so every response carries the keys
            // Result, Message and Object; the private backing fields do not appear in the JSON.
            set { result = value; }
            get { return result; }
        } /// <summary>
        /// 提交返回信息
        /// </summary>
        public string Message
        {
            set { message = value; }
            get { return message; }
        } /// <summary>
        /// 处理后的消息
        /// </summary>
        public string Object
        {
            set { returnObject = value; }
            get { return returnObject; }
        }
	}
    #region 方法
    /// <summary>
    /// reParas对象
    /// </summary>
    /// <param name="result">结果（底层返回的数据）</param>
    /// <param name="returnObject">处理后的消息</param>
    /// <param name="message">处理结果</param>
    /// <returns>reParas对象</returns>
    private ReParas _GetReParas(bool result, string returnObject, string message, bool IsShowAllProperty)
    {
        // Result is "1", or "{\"True\":1}" when IsShowAllProperty is set, on success and "-1" on
        // failure, while Message starts with the icon text from _GetMesIcon for the same outcome.
        ReParas obj = new ReParas();
        if (result)
        {
            if (IsShowAllProperty)
            {
                obj.Result = "{\"True\":1}";
            }
            else
            {
                obj.Result = "1";
            }
            obj.Message = this._GetMesIcon(result);
        }
        else
        {
            obj.Result = "-1";
            obj.Message = this._GetMesIcon(result);
        }
        // The caller's text is appended after a line break with a fixed suffix, so a failed email
        // check gives Message = icon + "<br>" + "Email address is invalid." + " （ Catch 001 ） ".
        obj.Message = obj.Message + "<br>" + message + " （ Catch 001 ） ";
        // Object carries an optional follow-up value to the client, such as the redirect page
        // after a successful "input" submission, or an empty string.
        obj.Object = returnObject; return obj;
    }
    private ReParas _GetReParas(bool result, string returnObject, string message)
    {
        // Every call in this page uses this overload, so Result here is only ever "1" or "-1".
        return this._GetReParas(result, returnObject, message, false);
    }
    #region Page_Load （执行委托conDoEventHandler conDo()）
    /// <summary>
    /// 处理机制
    /// </summary>
    public void Page_Load(object sender, EventArgs e)
    {
        // All request handling happens in conDo; nothing is rendered besides the JSON it writes to
        // the response.
        this.conDo();
    }
    /// <summary> 
    /// 模块sender
    /// </summary>
    private void conDo()
    {
        // Posted values are looked up by field name in this table; later code calls ToString on
        // them directly, so each field a branch reads must be present in the post.
        System.Collections.Hashtable postParas = base._GetAllParas();
        ReParas reParas = null;
        var company = InitCompany.Company;
        InitEncrypt encrypt = new InitEncrypt();
        // When the client sends no return-parameter type, it defaults to
        // InitTitle.Type_HttpClient, and every branch below then picks the Chinese message; any
        // other value gives the English one.
        string reParamType = postParas[InitTitle.ReParamType] == null ? InitTitle.Type_HttpClient : postParas[InitTitle.ReParamType].ToString();

        string cookieID = base._GetCookieID();
        // The visitor is identified by domain plus cookie ID; an empty Passport on the fetched
        // record is treated as "no user yet".
        UserStruct uobj = base._User._GetUser(base._Init.SysDomain,base._GetCookieID());

        if (base._Init._IsEmpty(uobj.Passport))
        {
            // A guest record is created with the cookie ID as both CookieID and Passport, team
            // "Guest", and IsOnlineFeedback false with an empty OnlineFeedbackDefine, so neither
            // feedback guard blocks a first submission.
            uobj = new UserStruct();
            uobj.Domain = base._Init.SysDomain;
            uobj.CookieID = cookieID;
            uobj.Passport = cookieID;
            // The display name is "用户" followed by the first eight characters of the cookie ID, so
            // the ID must be at least eight characters long here.
            uobj.Name = "用户" + cookieID.Substring(0,8);
            uobj.Team = "Guest";
            uobj.Role = string.Empty;
            uobj.Face = string.Empty;
            uobj.Email = string.Empty;
            uobj.Sex = string.Empty;
            uobj.City = string.Empty;
            uobj.LastLoginTime = DateTime.Now;
            uobj.CreateTime = DateTime.Now;
            uobj.IsPass = false;
            uobj.IsExpertEdit = true;
            uobj.OS = string.Empty;
            uobj.Browse = string.Empty;
            uobj.LastIp = string.Empty;
            uobj.ActionTime = DateTime.Now;
            uobj.OnlineFeedbackDefine = string.Empty;
            uobj.IsOnlineFeedback = false;
            // The cookie is written before the record is added, tying the browser to the passport
            // that the stored user carries.
            base._SetTempCookie(cookieID,uobj.Passport);
            base._User._AddUser(base._Init.SysDomain, cookieID, uobj);
        }
        // The user is read again after the possible guest creation; both action branches check
        // this copy, not uobj.
        UserStruct user= base._User._GetUser(base._Init.SysDomain, base._GetCookieID());

        // Only "input" and "feedback" (compared case-insensitively) are handled; any other action
        // leaves reParas null, and the final write sends the JSON literal null.
        if (postParas["action"].ToString().ToLower() == "input")
        {
            // Checks run in order (email, then company length, then whether the user already
            // submitted), and the first one that fails decides the message, so nothing is
            // inserted.
            if (!base._Init._IsEmail(postParas["email"].ToString()))
            {
                if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                {
                    reParas = this._GetReParas(false, string.Empty, "邮件地址不合法！");
                }
                else
                {
                    reParas = this._GetReParas(false, string.Empty, "Email address is invalid.");
                }
            }
            else if (postParas["company"].ToString().Trim().Length > 300)
            {
                if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                {
                    reParas = this._GetReParas(false, string.Empty, "发送的内容过长！");
                }
                else
                {
                    reParas = this._GetReParas(false, string.Empty, "Send the content is too long.");
                }
            }
            else if (user.IsOnlineFeedback)
            {
                if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                {
                    reParas = this._GetReParas(false, string.Empty, "在线问答已被许可！");
                }
                else
                {
                    reParas = this._GetReParas(false, string.Empty, "Online FAQs have been allowed.");
                }
            }
            else
            {
                // Title, content, email, mobile, company and author are taken from the post
                // unchanged and passed to _InsertOneFeedBack, whose boolean decides the reply.
                bool result = this._InsertOneFeedBack(postParas["title"].ToString(), 
                                                    postParas["content"].ToString(), 
                                                    postParas["email"].ToString(), 
                                                    postParas["mobile"].ToString(),
                                                    postParas["company"].ToString(), 
                                                    postParas["author"].ToString());
                if (!result)
                {
                    if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                    {
                        reParas = this._GetReParas(false, string.Empty, InitLanguage._GetLan("mUser002"));
                    }
                    else
                    {
                        reParas = this._GetReParas(false, string.Empty, "The user fails to submit online FAQs！");
                    }
                }
                else
                {
                    // The user's IsOnlineFeedback is set to "yes" only after a successful insert;
                    // this is the field checked in the branch above.
                    base._User._UpdateUser(base._Init.SysDomain,base._GetCookieID(), "IsOnlineFeedback", "yes");
                    if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                    {
                        // The success reply puts the page user.aspx?action=inputdone in Object for
                        // the client to use after submitting.
                        reParas = this._GetReParas(true, "user.aspx?action=inputdone",
                            "您已经成功的提交在线问答单！");
                    }
                    else
                    {
                        reParas = this._GetReParas(true, "user.aspx?action=inputdone",
                            "You have successfully submitted online FAQs form.");
                    }
                }
            }
        }
        else if (postParas["action"].ToString().ToLower() == "feedback")
        {
            // OnlineFeedbackDefine holds verification codes already used by this user, lowercased
            // and each followed by "|", for example "a1b2c3|d4e5f6|"; a null value is treated as
            // empty.
            string IsOnlineFeednackDefine = user.OnlineFeedbackDefine == null ? string.Empty : user.OnlineFeedbackDefine.ToLower();

            // The verification code must be non-empty and exactly six characters long; "abc12" or
            // "abc1234" is rejected here before any field is read.
            if (base._Init._IsEmpty(postParas["dynamicid"].ToString()) || postParas["dynamicid"].ToString().Length != 6)
            {
                if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                {
                    reParas = this._GetReParas(false, string.Empty, "请输入正确的验证码！");
                }
                else
                {
                    reParas = this._GetReParas(false, string.Empty, "Please enter the correct verification code.");
                }
            }
            else if (IsOnlineFeednackDefine.IndexOf(postParas["dynamicid"].ToString().ToLower() + "|") != -1)
            {
                if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                {
                    reParas = this._GetReParas(false, string.Empty, "您已效验了该问答，请刷新后重新问答！");
                }
                else
                {
                    reParas = this._GetReParas(false, string.Empty, "You have verified the online FAQs. Please refresh the Captcha code to try again.");
                }
            }
            else
            {
                // infCtl lists the posted field names to read, and infTyp and infIte are parallel
                // comma lists read by the same index: the infTyp entry "1" marks a field as
                // required, and the infIte entry chooses its check (str, per, txt, chr, tel, url,
                // mob, eml).
                string[] getFeedBackCtrl = postParas["infCtl"].ToString().Split(','); ;
                string[] getFeedBackItem = postParas["infTyp"].ToString().Split(',');
                string[] getFeedBackType = postParas["infIte"].ToString().Split(',');
                string input_Str = string.Empty;
                string input_Int = string.Empty;
                string input_NC = string.Empty;
                int int_Inf = 0;
                // Names of three characters or fewer, including the empty entry produced by a
                // trailing comma, are skipped and do not advance int_Inf, so the type lists line
                // up only with the longer names.
                foreach (string input in getFeedBackCtrl)
                {
                    if (input.Length > 3)
                    {
                        // An empty value whose required flag is "1" ends the request at once with
                        // the required-field message.
                        if (this._Init._IsEmpty(postParas[input].ToString()) && getFeedBackItem[int_Inf].ToString() == "1")
                        {
                            if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                            {
                                reParas = this._GetReParas(false, string.Empty, "此项为必填项！");
                            }
                            else
                            {
                                reParas = this._GetReParas(false, string.Empty, "This item is required.");
                            }
                            
                            // Early exits write their JSON and return here, so the final write at
                            // the end of conDo is not reached.
                            string result = JsonConvert.SerializeObject(reParas);
                            Response.Write(result);
                            return;
                        }
                        else
                        {
                            // Each type check rejects only a non-empty value that fails it; empty
                            // optional values pass and are still appended as empty entries.
                            bool isSend = true;
                            if (getFeedBackType[int_Inf].ToString() == "str")
                            {
                                if (!this._Init._IsDigit(postParas[input].ToString()) && !this._Init._IsEmpty(postParas[input].ToString()))
                                {
                                    if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "请输入整数！");
                                    }
                                    else { reParas = this._GetReParas(false, string.Empty, "Please enter an integer."); }
                                    isSend = false;
                                }
                                // "str" values must be digits and are stored as raw text in
                                // input_Str, not Base64-encoded.
                                input_Str = input_Str + "|" + postParas[input].ToString();
                            }
                            else if (getFeedBackType[int_Inf].ToString() == "per")
                            {
                                // "per" values are checked with any "%" removed, so "45%" passes,
                                // but the stored text in input_Int keeps the "%".
                                if (!this._Init._IsDigit(postParas[input].ToString().Replace("%", string.Empty)) && !this._Init._IsEmpty(postParas[input].ToString()))
                                {
                                    if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "请输入整数！");
                                    }
                                    else
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "Please enter an integer.");
                                    }
                                    isSend = false;
                                }
                                input_Int = input_Int + "|" + postParas[input].ToString();
                            }
                            else if (getFeedBackType[int_Inf].ToString() == "txt")
                            {
                                if (!this._Init._IsCNChar(postParas[input].ToString()) && !this._Init._IsEmpty(postParas[input].ToString()))
                                {
                                    if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "请输入中文！");
                                    }
                                    else
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "Please enter the Chinese characters.");
                                    }
                                    isSend = false;
                                }
                                // Values of every type except "str" and "per", including
                                // unrecognised types, are Base64-encoded with _GetBase64 before
                                // being added to input_NC, so a "|" in the user's text cannot
                                // break the separators.
                                input_NC = input_NC + "|" + this._GetBase64(postParas[input].ToString());
                            }
                            else if (getFeedBackType[int_Inf].ToString() == "chr")
                            {
                                if (!this._Init._IsNumChar(postParas[input].ToString()) && !this._Init._IsEmpty(postParas[input].ToString()))
                                {
                                    if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "请输入字母或数字！");
                                    }
                                    else
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "Please input letters or numbers.");
                                    }
                                    isSend = false;
                                }
                                input_NC = input_NC + "|" + this._GetBase64(postParas[input].ToString());
                            }
                            else if (getFeedBackType[int_Inf].ToString() == "tel")
                            {
                                if (!this._Init._IsTel(postParas[input].ToString()) && !this._Init._IsEmpty(postParas[input].ToString()))
                                {
                                    if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "请输入电话！");
                                    }
                                    else
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "Please enter the phone number.");
                                    }
                                    isSend = false;
                                }
                                input_NC = input_NC + "|" + this._GetBase64(postParas[input].ToString());
                            }
                            else if (getFeedBackType[int_Inf].ToString() == "url")
                            {
                                if (!this._Init._IsHttp(postParas[input].ToString()) && !this._Init._IsEmpty(postParas[input].ToString()))
                                {
                                    if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "请输入网址！");
                                    }
                                    else
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "Please enter the web site address.");
                                    }
                                    isSend = false;
                                }
                                input_NC = input_NC + "|" + this._GetBase64(postParas[input].ToString());
                            }
                            else if (getFeedBackType[int_Inf].ToString() == "mob")
                            {
                                if (!this._Init._IsMob(postParas[input].ToString()) && !this._Init._IsEmpty(postParas[input].ToString()))
                                {
                                    if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "请输入手机号！");
                                    }
                                    else
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "Please enter the mobile number.");
                                    }
                                    isSend = false;
                                }
                                input_NC = input_NC + "|" + this._GetBase64(postParas[input].ToString());
                            }
                            else if (getFeedBackType[int_Inf].ToString() == "eml")
                            {
                                if (!this._Init._IsEmail(postParas[input].ToString()) && !this._Init._IsEmpty(postParas[input].ToString()))
                                {
                                    if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "请输入邮箱！");
                                    }
                                    else
                                    {
                                        reParas = this._GetReParas(false, string.Empty, "Please enter the e-mail.");
                                    }
                                    isSend = false;
                                }
                                input_NC = input_NC + "|" + this._GetBase64(postParas[input].ToString());
                            }
                            else
                            {
                                // A type that is not in the list is accepted without any check.
                                input_NC = input_NC + "|" + this._GetBase64(postParas[input].ToString());
                            }
                            // The first field that fails its type check ends the request with that
                            // field's message; fields after it are not checked.
                            if (!isSend)
                            {
                                string result = JsonConvert.SerializeObject(reParas);
                                Response.Write(result);
                                return;
                            }
                            // The index advances only after a field passes, keeping it aligned
                            // with the next long field name.
                            int_Inf++;
                        }
                    }
                }
                // Each string is built as "|"+value per field, so the leading pipe is dropped
                // here: str values "12" and "7" give "|12|7", which becomes "12|7".
                input_Str = this._Init._IsEmpty(input_Str) ? string.Empty : input_Str.Substring(1);
                input_Int = this._Init._IsEmpty(input_Int) ? string.Empty : input_Int.Substring(1);
                input_NC = this._Init._IsEmpty(input_NC) ? string.Empty : input_NC.Substring(1);

                // The verification code and the three packed strings are stored together; the
                // boolean result decides whether the code is recorded as used.
                bool result2 = this._InsertOneFeedBack2(postParas["dynamicid"].ToString(),
                                                        input_Str,
                                                        input_Int,
                                                        input_NC);
                if (result2)
                {
                    // The used-code list is extended only on success, for example "" becomes
                    // "a1b2c3|", so a failed insert leaves the same code free to retry.
                    IsOnlineFeednackDefine = IsOnlineFeednackDefine + postParas["dynamicid"].ToString().ToLower() + "|";
                    base._User._UpdateUser(base._Init.SysDomain, base._GetCookieID(), "OnlineFeedbackDefine", IsOnlineFeednackDefine);
                    if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                    {
                        reParas = this._GetReParas(true, string.Empty, "您已经成功的自定义在线问答单！");
                    }
                    else
                    {
                        reParas = this._GetReParas(true, string.Empty, "You have successfully customed online FAQs form!");
                    }
                }
                else
                {
                    if (reParamType.ToLower() == InitTitle.Type_HttpClient)
                    {
                        reParas = this._GetReParas(false, string.Empty, "自定义在线问答单提交失败！");
                    }
                    else
                    {
                        reParas = this._GetReParas(false, string.Empty, "Error");
                    }
                }
            }
        }
        // Every path that does not return early writes its reply here, so each request gets
        // exactly one JSON object (or null) in the response.
        string jsonStr = JsonConvert.SerializeObject(reParas);
        Response.Write(jsonStr);
    }
    #endregion
    #endregion
}
