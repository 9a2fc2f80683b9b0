using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Will;
using Xunit;

[Collection("site")]
public class AjaxTests
{
    private readonly SiteFixture site;

    public AjaxTests(SiteFixture site)
    {
        this.site = site;
    }

    private JObject Post(string handler, Dictionary<string, string> form)
    {
        return Post(site.Visitor(), handler, form);
    }

    private static JObject Post(HttpClient visitor, string handler, Dictionary<string, string> form)
    {
        HttpResponseMessage response = visitor.PostAsync("Admin/Action/" + handler + ".aspx", new FormUrlEncodedContent(form)).Result;
        return JObject.Parse(response.Content.ReadAsStringAsync().Result);
    }

    private JObject Feedback(string email, string company, string title)
    {
        return Feedback(site.Visitor(), email, company, title);
    }

    private static JObject Feedback(HttpClient guest, string email, string company, string title)
    {
        return Post(guest, "UserAjaxDo", new Dictionary<string, string> {
            { "_ReWordPage", "feedback" },
            { "_ReWordKeyValue", "action,email,company,title,content,mobile,author" },
            { "action", "input" }, { "email", email }, { "company", company }, { "title", title },
            { "content", "hello" }, { "mobile", "555" }, { "author", "web" } });
    }

    [Fact]
    public void UserAjaxDo_StoresAValidFeedbackAndRefusesAWrongOne()
    {
        Con con = new Con();
        con._ExecuteNonQuery(DBSource.Local, "delete from feedback");
        try
        {
            JObject bad = Feedback("not-an-address", "c", "Ann");
            Assert.Equal("-1", (string)bad["Result"]);
            Assert.Contains("邮件地址不合法", (string)bad["Message"]);
            Assert.Contains("发送的内容过长", (string)Feedback("ann@mail.com", new string('x', 301), "Ann")["Message"]);

            HttpClient guest = site.Visitor();
            JObject good = Feedback(guest, "ann@mail.com", "ACME", "Ann");
            Assert.Equal("1", (string)good["Result"]);
            Assert.Equal("user.aspx?action=inputdone", (string)good["Object"]);
            // The same guest's second post is refused: one feedback a guest.
            Assert.Contains("在线问答已被许可", (string)Feedback(guest, "ann@mail.com", "ACME", "Ann")["Message"]);
            DataTable rows = con._ExecuteDataset(DBSource.Local, "select Man, Email from feedback").Tables[0];
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("Ann", rows.Rows[0]["Man"]);
            Assert.Equal("ann@mail.com", rows.Rows[0]["Email"]);
        }
        finally
        {
            con._ExecuteNonQuery(DBSource.Local, "delete from feedback");
        }
    }

    [Fact]
    public void UserAjaxDo_StoresAnAnswerToAFeedbackFormOnceACode()
    {
        Con con = new Con();
        con._ExecuteNonQuery(DBSource.Local, "delete from feedbackanswer");
        HttpClient guest = site.Visitor();
        Dictionary<string, string> answer = new Dictionary<string, string> {
            { "_ReWordPage", "feedback" }, { "_ReWordKeyValue", "action,dynamicid,infCtl,infTyp,infIte,answer1,answer2" },
            { "action", "feedback" }, { "dynamicid", "abc123" }, { "infCtl", "answer1,answer2" }, { "infTyp", "1,0" },
            { "infIte", "str,eml" }, { "answer1", "42" }, { "answer2", "ann@mail.com" } };
        try
        {
            Assert.Equal("1", (string)Post(guest, "UserAjaxDo", answer)["Result"]);
            Assert.Contains("您已效验了该问答", (string)Post(guest, "UserAjaxDo", answer)["Message"]);
            DataTable rows = con._ExecuteDataset(DBSource.Local, "select FID, Name, Body from feedbackanswer").Tables[0];
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("abc123", rows.Rows[0]["FID"]);
            Assert.Equal("42", rows.Rows[0]["Name"]);
            Assert.Equal("ann%40mail.com", System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String((string)rows.Rows[0]["Body"])));
        }
        finally
        {
            con._ExecuteNonQuery(DBSource.Local, "delete from feedbackanswer");
        }
    }

    [Fact]
    public void AjaxPop_BuildsThePopThatIsAskedFor()
    {
        // The pops' IDs are hidden strings: their accessor gives the key.
        JObject path = Post("AjaxPop", new Dictionary<string, string> { { "-781002836", "-780675007" } });
        JObject view = Post("AjaxPop", new Dictionary<string, string> { { "-781002836", "-780674400" } });
        Assert.Contains("<iframe id=\"-780675007\"", (string)path["HTMLCode"]);
        Assert.Contains("<iframe id=\"-780674400\"", (string)view["HTMLCode"]);
        JObject unknown = Post("AjaxPop", new Dictionary<string, string> { { "-781002836", "nothing" } });
        Assert.Equal(JTokenType.Null, unknown["Result"].Type);
        Assert.Equal(JTokenType.Null, unknown["HTMLCode"].Type);
    }

    [Fact]
    public void AjaxPop_ModuleAddPopOffersTheRememberedPassport()
    {
        HttpClient member = site.Visitor();
        member.GetStringAsync("SignInProbe.aspx?passport=ann-pop&disk=0").Wait();
        // The pop's ID is a hidden string: its accessor gives the key.
        Assert.Contains("ann-pop", (string)Post(member, "AjaxPop", new Dictionary<string, string> { { "-781002836", "-780673221" } })["HTMLCode"]);
        Assert.DoesNotContain("ann-pop", (string)Post("AjaxPop", new Dictionary<string, string> { { "-781002836", "-780673221" } })["HTMLCode"]);
    }

    [Fact]
    public void AjaxGet_ChoosesThePostedControllerAndChecksTheMembersFolder()
    {
        // The controllers' names and the request's fields are hidden strings: their accessors
        // give their keys. The disk's controller refuses a folder that is not the member's own.
        HttpClient member = site.Visitor();
        member.GetStringAsync("SignInProbe.aspx?passport=ann&disk=0").Wait();
        JObject refused = Post(member, "AjaxGet", new Dictionary<string, string> {
            { "WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_6", "WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_7" },
            { "WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_10", "Disk/website1_evtetia_admin_action_ajaxget_aspx_cs_8bob" } });
        Assert.Equal("WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_9", (string)refused["Result"]);
        Assert.StartsWith("WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_100<img", (string)refused["Text"]);
        JObject unknown = Post(member, "AjaxGet", new Dictionary<string, string> { { "WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_6", "anything" } });
        Assert.Equal(JTokenType.Null, unknown["Result"].Type);
    }
}
