using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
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
            File.Copy(probe, Path.Combine(Root, "015_Will", Path.GetFileName(probe)), true);
        Will.Con con = new Will.Con { UserDB = DB, UserDBType = "mysql", SysDB = DB, SysDBType = "mysql" };
    }

    public string Get(string path)
    {
        return Client.GetStringAsync(path).Result;
    }

    /// <summary>A new visitor: a client with a cookie jar of its own.</summary>
    public HttpClient Visitor()
    {
        return new HttpClient { BaseAddress = new Uri(Url) };
    }

    public void Dispose()
    {
        foreach (string probe in probes)
            File.Delete(Path.Combine(Root, "015_Will", Path.GetFileName(probe)));
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<SiteFixture>
{
}
