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
        HttpResponseMessage response = site.Visitor().PostAsync("Admin/Action/" + handler + ".aspx", new FormUrlEncodedContent(form)).Result;
        return JObject.Parse(response.Content.ReadAsStringAsync().Result);
    }

    private JObject Feedback(string email, string company, string title)
    {
        return Post("UserAjaxDo", new Dictionary<string, string> {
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

            JObject good = Feedback("ann@mail.com", "ACME", "Ann");
            Assert.Equal("1", (string)good["Result"]);
            Assert.Equal("user.aspx?action=inputdone", (string)good["Object"]);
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
    public void AjaxGet_AnswersEveryControllerWithAnEmptyResult()
    {
        // Its controllers' names are hidden strings with capitals, while it lowercases the posted
        // one, so no controller is ever chosen.
        foreach (string controller in new[] { "WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_7", "anything" })
        {
            JObject answer = Post("AjaxGet", new Dictionary<string, string> { { "WebSite1_EvteTia_Admin_Action_AjaxGet_aspx_cs_6", controller } });
            Assert.Equal(JTokenType.Null, answer["Result"].Type);
        }
        Assert.Equal("", site.Visitor().PostAsync("Admin/Action/UserCometDo.aspx", new StringContent("")).Result.Content.ReadAsStringAsync().Result);
    }
}
