using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class DiskTests
{
    private readonly SiteFixture site;

    public DiskTests(SiteFixture site)
    {
        this.site = site;
    }

    /// <summary>Posts one file through the upload page's form into the folder of the site's disk.</summary>
    private string Upload(HttpClient client, string folder, string name, string text)
    {
        return Upload(client, folder, name, Encoding.UTF8.GetBytes(text), false);
    }

    /// <summary>A picture of the given width, as PNG bytes.</summary>
    private static byte[] Png(int Width)
    {
        using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(Width, 10))
        using (MemoryStream png = new MemoryStream())
        {
            picture.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            return png.ToArray();
        }
    }

    private string Upload(HttpClient client, string folder, string name, byte[] content, bool shrink)
    {
        string page = client.GetStringAsync("Admin/Disk/Upload.aspx").Result;
        MultipartFormDataContent form = new MultipartFormDataContent();
        foreach (Match field in Regex.Matches(page, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]+\" value=\"([^\"]*)\""))
            form.Add(new StringContent(WebUtility.HtmlDecode(field.Groups[2].Value)), field.Groups[1].Value);
        form.Add(new StringContent(folder), "UploadHidden");
        form.Add(new StringContent("118123"), "Button1");
        if (shrink) form.Add(new StringContent("on"), "__ImageAuto");
        form.Add(new ByteArrayContent(content), "FileUpload1", name);
        return client.PostAsync("Admin/Disk/Upload.aspx", form).Result.Content.ReadAsStringAsync().Result;
    }

    [Fact]
    public void Upload_PutsFilesIntoTheMembersOwnFolderAndRefusesOthers()
    {
        string share = Path.Combine(site.Root, "Will", "Disk");
        try
        {
            // The members' folders of the disk exist before they upload.
            foreach (string passport in new[] { "ann", "bob", "cid" })
                Directory.CreateDirectory(Path.Combine(share, "share", "passport", passport));
            using (HttpClient member = site.Visitor())
            {
                Assert.Contains("SignedIn=ann\n", member.GetStringAsync("SignInProbe.aspx?passport=ann&disk=1").Result);
                Upload(member, "Disk/share/passport/ann", "first.txt", "one");
                Upload(member, "Disk/share/passport/ann", "second.txt", "two");
                string folder = Path.Combine(share, "share", "passport", "ann");
                List<string> names = new List<string>();
                foreach (string file in Directory.GetFiles(folder)) names.Add(Path.GetFileName(file));
                names.Sort();
                Assert.Equal(new[] { "first.txt", "second.txt" }, names);
                Assert.Equal("two", File.ReadAllText(Path.Combine(folder, "second.txt")));

                Assert.Contains("SysImportFiles", Upload(member, "Disk/share/passport/ann", "tool.exe", "x"));
                Assert.Contains("已有文件的与之重名", Upload(member, "Disk/share/passport/ann", "first.txt", "again"));
                Assert.Contains("没有权限进行之上操作", Upload(member, "Disk/share/passport/bob", "other.txt", "x"));
                Assert.Equal("one", File.ReadAllText(Path.Combine(folder, "first.txt")));

                // A picture wider than the company's ImageCutWidth (600) is shrunk to that width.
                Upload(member, "Disk/share/passport/ann", "wide.png", Png(800), true);
                using (System.Drawing.Image wide = System.Drawing.Image.FromFile(Path.Combine(folder, "wide.png")))
                    Assert.Equal(600, wide.Width);
                // The name loses its brackets, and the picture saved under it is the one shrunk.
                Upload(member, "Disk/share/passport/ann", "wide (2).png", Png(800), true);
                using (System.Drawing.Image wide = System.Drawing.Image.FromFile(Path.Combine(folder, "wide 2.png")))
                    Assert.Equal(600, wide.Width);

                // The quota (1 MB) counts what the member's own folder already holds, once.
                File.WriteAllBytes(Path.Combine(folder, "big.bin"), new byte[700 * 1024]);
                Assert.DoesNotContain("您的磁盘空间已满", Upload(member, "Disk/share/passport/ann", "half.txt", new string('x', 200 * 1024)));
                Assert.Contains("您的磁盘空间已满", Upload(member, "Disk/share/passport/ann", "more.txt", new string('x', 200 * 1024)));
            }
            using (HttpClient full = site.Visitor())
            {
                full.GetStringAsync("SignInProbe.aspx?passport=cid&disk=0").Wait();
                Assert.Contains("您的磁盘空间已满", Upload(full, "Disk/share/passport/cid", "a.txt", "x"));
            }
        }
        finally
        {
            if (Directory.Exists(share)) Directory.Delete(share, true);
        }
    }

    [Fact]
    public void Observe_ShowsAFileOfTheDiskAndAPreviewOfAPicture()
    {
        string folder = Path.Combine(site.Root, "Will", "Disk", "view");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "note.txt"), "hello");
        File.WriteAllBytes(Path.Combine(folder, "Photo.png"), Png(900));
        try
        {
            string page = site.Get("Admin/Disk/Observe.aspx?_DiskParent=Disk/view&_DiskName=note.txt");
            Assert.Contains("note.txt", page);
            page = site.Get("Admin/Disk/Observe.aspx?_DiskParent=Disk/view&_DiskName=Photo.png");
            string preview = WebUtility.HtmlDecode(Regex.Match(page, "id='_ObserveImage' src='([^']+)'").Groups[1].Value);
            Assert.EndsWith("/Upload/Admin/Photo.png", preview);
            Assert.Equal(HttpStatusCode.OK, site.Client.GetAsync(preview).Result.StatusCode);
        }
        finally
        {
            Directory.Delete(Path.Combine(site.Root, "Will", "Disk"), true);
            if (Directory.Exists(Path.Combine(site.Root, "Will", "Upload"))) Directory.Delete(Path.Combine(site.Root, "Will", "Upload"), true);
        }
    }

    [Fact]
    public void CenterAndShare_AnswerWithTheirSignInChecks()
    {
        using (HttpClient admin = site.Visitor())
        {
            site.SignIn(admin, "admin", "admin123");
            foreach (HttpClient client in new[] { admin, site.Visitor() })
            {
                Assert.EndsWith("/Default.aspx", client.GetAsync("Admin/Disk/Center.aspx").Result.Headers.Location.OriginalString);
                Assert.EndsWith("/Default.aspx", client.GetAsync("Admin/Disk/Share.aspx").Result.Headers.Location.OriginalString);
            }
            // The chooser calls back only a script name, and carries its kind into its script.
            Assert.Contains("var Callback = parent.Pick;", admin.GetStringAsync("Admin/Disk/Choose.aspx?_Callback=parent.Pick&_Type=it%27s").Result);
            Assert.Contains("Disk_OnChoose('it\\u0027s', '', '')", admin.GetStringAsync("Admin/Disk/Choose.aspx?_Type=it%27s").Result);
            Assert.Contains("var Callback = null;", admin.GetStringAsync("Admin/Disk/Choose.aspx?_Callback=alert(1)").Result);
        }
    }
}
