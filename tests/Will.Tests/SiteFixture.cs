using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Starts the site with the README's ./start (MariaDB, fastcgi-mono-server4, nginx on 127.0.0.1)
/// and puts the test pages of tests/Will.Tests/Site into the site root while the tests run.
/// </summary>
public class SiteFixture : IDisposable
{
    public const string Url = "http://127.0.0.1:8080/";
    public const string DB = "Server=127.0.0.1;Port=3307;Database=will;User ID=will;Password=will;SslMode=None;CharacterSet=utf8mb4";

    public readonly string Root;
    public readonly HttpClient Client = new HttpClient { BaseAddress = new Uri(Url) };
    private readonly string[] probes;

    public SiteFixture()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "start"))) dir = Path.GetDirectoryName(dir);
        Root = dir;
        Process start = Process.Start(new ProcessStartInfo("bash", "start") { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true });
        string output = start.StandardOutput.ReadToEnd();
        start.WaitForExit();
        Assert.True(start.ExitCode == 0, "./start failed: " + output);
        probes = Directory.GetFiles(Path.Combine(Root, "tests", "Will.Tests", "Site"));
        foreach (string probe in probes)
            File.Copy(probe, Path.Combine(Root, "Will", Path.GetFileName(probe)), true);
        Will.Con con = new Will.Con { UserDB = DB, UserDBType = "mysql", SysDB = DB, SysDBType = "mysql" };
    }

    /// <summary>Where a redirect sends the visitor (decoded).</summary>
    public static string Location(HttpResponseMessage Response)
    {
        Assert.Equal(HttpStatusCode.Redirect, Response.StatusCode);
        return WebUtility.UrlDecode(Response.Headers.Location.OriginalString);
    }

    public string Get(string path)
    {
        return Client.GetStringAsync(path).Result;
    }

    /// <summary>A new visitor: a client with a cookie jar of its own, that follows no redirect.</summary>
    public HttpClient Visitor()
    {
        return new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri(Url) };
    }

    /// <summary>
    /// Signs the visitor in through the site's sign-in page (Admin/index.aspx), as a person
    /// would: the page's form with its hidden fields, the passport and the password.
    /// </summary>
    public HttpResponseMessage SignIn(HttpClient Visitor, string Passport, string Password)
    {
        string page = Visitor.GetStringAsync("Admin/index.aspx").Result;
        Dictionary<string, string> form = new Dictionary<string, string>();
        foreach (Match field in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\""))
            form[field.Groups[1].Value] = WebUtility.HtmlDecode(field.Groups[2].Value);
        form["passport"] = Passport;
        form["pwd"] = Password;
        form["login"] = WebUtility.HtmlDecode(Regex.Match(page, "name=\"login\" value=\"([^\"]*)\"").Groups[1].Value);
        return Visitor.PostAsync("Admin/index.aspx", new FormUrlEncodedContent(form)).Result;
    }

    public void Dispose()
    {
        foreach (string probe in probes)
            File.Delete(Path.Combine(Root, "Will", Path.GetFileName(probe)));
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<SiteFixture>
{
}
