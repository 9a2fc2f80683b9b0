using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using Will;
using Xunit;

[Collection("site")]
public class TaskRunTests : IDisposable
{
    private readonly SiteFixture site;
    private readonly Process smtp;
    private readonly StringBuilder received = new StringBuilder();
    private readonly Con con = new Con();

    public TaskRunTests(SiteFixture site)
    {
        this.site = site;
        // The SMTP server that web.config names (127.0.0.1:2525): it prints what it receives.
        smtp = Process.Start(new ProcessStartInfo("python3", "-u -m smtpd -n -c DebuggingServer 127.0.0.1:2525")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        });
        smtp.OutputDataReceived += (s, e) => { lock (received) received.AppendLine(e.Data); };
        smtp.BeginOutputReadLine();
        Thread.Sleep(1000);
    }

    public void Dispose()
    {
        smtp.Kill();
        smtp.WaitForExit();
    }

    private string Received()
    {
        lock (received) return received.ToString();
    }

    /// <summary>The base-64 body of the one message that the server printed, decoded.</summary>
    private static string Body(string Mail)
    {
        string afterHeaders = Mail.Substring(Mail.IndexOf("b''") + 3);
        StringBuilder base64 = new StringBuilder();
        foreach (System.Text.RegularExpressions.Match line in System.Text.RegularExpressions.Regex.Matches(afterHeaders, "b'([A-Za-z0-9+/=]+)'"))
            base64.Append(line.Groups[1].Value);
        return Encoding.UTF8.GetString(Convert.FromBase64String(base64.ToString()));
    }

    /// <summary>The subject of the one message that the server printed: its quoted-printable words decoded.</summary>
    private static string Subject(string Mail)
    {
        string word = System.Text.RegularExpressions.Regex.Match(Mail, "Subject: =\\?utf-8\\?Q\\?([^?]*)\\?=", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Groups[1].Value;
        System.Collections.Generic.List<byte> bytes = new System.Collections.Generic.List<byte>();
        for (int i = 0; i < word.Length; i++)
        {
            if (word[i] == '=') { bytes.Add(Convert.ToByte(word.Substring(i + 1, 2), 16)); i += 2; }
            else bytes.Add((byte)(word[i] == '_' ? ' ' : word[i]));
        }
        return Encoding.UTF8.GetString(bytes.ToArray());
    }

    private int NewEntries()
    {
        return Convert.ToInt32(con._ExecuteDataset(DBSource.Local, "select count(*) from CacheID Where Type in('New','Mod')").Tables[0].Rows[0][0]);
    }

    [Fact]
    public void TaskRun_MailsTheNewEntriesInOneNoticeAndClearsThem()
    {
        Assert.True(con._ExecuteNonQuery(DBSource.Local, new[] { "DELETE FROM CacheID", "DELETE FROM [Cache]", "DELETE FROM SendMail" }));
        Assert.True(con._ExecuteNonQuery(DBSource.Local, new[] {
            "INSERT INTO CacheID (Type, CID, Name, Content) VALUES ('New', 'n-1', 'Ann', 'first entry')",
            "INSERT INTO CacheID (Type, CID, Name, Content) VALUES ('Mod', 'm-2', 'Bob', 'second entry')",
            "INSERT INTO [Cache] (Dir, Flag, Type) VALUES ('/contact/', 1, 'Download')",
            // The contact form's definition: one text field whose name is URL-encoded, and a
            // letter whose value of it is base-64 text of the URL-encoded value.
            "INSERT INTO [Cache] (Dir, Flag, Type, PageNow, Collect) VALUES ('/contact/', 0, 'Download', 'Contact', '&ee=||form||{*filedname*}Your%20name&{*filedtype*}text&{*filedselect*}&ss:')",
            "INSERT INTO SendMail (Dir, Collect, Value) VALUES ('/contact/', '" + Convert.ToBase64String(Encoding.UTF8.GetBytes("Ann%20Lee")) + "', 'a letter')" }));
        // The seed's company mails its notices to the seeded administrator.
        Assert.Contains("Ran\n", site.Get("TaskProbe.aspx"));
        Thread.Sleep(500);
        string mail = Received();
        Assert.Equal(1, mail.Split(new[] { "---------- MESSAGE FOLLOWS ----------" }, StringSplitOptions.None).Length - 1);
        Assert.Contains("admin@localhost", mail);
        string body = Body(mail);
        Assert.Contains("n-1", body);
        Assert.Contains("m-2", body);
        Assert.Contains("Your name</strong>：Ann Lee", body);
        Assert.StartsWith("您有 3 封信件 - ", Subject(mail));
        Assert.EndsWith(" 发往『127.0.0.1:8080』", Subject(mail));
        Assert.Equal(0, NewEntries());
        Assert.Equal(0, con._ExecuteDataset(DBSource.Local, "select * from SendMail").Tables[0].Rows.Count);
        Assert.Equal(0, con._ExecuteDataset(DBSource.Local, "select * from [Cache] where Flag=1").Tables[0].Rows.Count);
        con._ExecuteNonQuery(DBSource.Local, "DELETE FROM [Cache]");
    }

    [Fact]
    public void TaskRun_SendsNothingWithoutAFeedbackEmail()
    {
        Assert.True(con._ExecuteNonQuery(DBSource.Local, "INSERT INTO CacheID (Type, CID) VALUES ('New', 'kept')"));
        site.Get("TaskProbe.aspx?mail=");
        Thread.Sleep(500);
        Assert.DoesNotContain("MESSAGE FOLLOWS", Received());
        Assert.Equal(1, NewEntries());
        con._ExecuteNonQuery(DBSource.Local, "DELETE FROM CacheID");
    }
}
