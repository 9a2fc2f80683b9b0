<%@ WebService Language="C#" Class="UWS" %>
// Stand-in for the maker's update service, which can't be had: it answers the calls that the
// site's UWS client makes from its own folder, UWS/ beside this file. UWS/versions.txt lists the
// versions, oldest first, one a line: "version|package,package|notes". UWS/packages holds each
// package (and template) as {name}.zip.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.Services;

[WebService(Namespace = "http://www.updates.example/")]
[WebServiceBinding(Name = "UWSSoap", Namespace = "http://www.updates.example/")]
public class UWS : WebService
{
    private string Folder(string name)
    {
        return Server.MapPath("~/UWS/" + name);
    }

    /// <summary>The versions after SVer, oldest first: each as version, packages and notes.</summary>
    private List<string[]> Newer(string SVer)
    {
        List<string[]> newer = new List<string[]>();
        foreach (string line in File.ReadAllLines(Folder("versions.txt")))
        {
            string[] version = line.Split('|');
            if (version.Length == 3 && new Version(version[0]) > new Version(SVer))
            {
                newer.Add(version);
            }
        }
        return newer;
    }

    /// <summary>
    /// The newest version after SVer and what leads to it: the version, the packages ('|'), the
    /// notes, the same two again, and the version; SVer itself with no package when none is newer.
    /// </summary>
    private string[] FullVersion(string SVer)
    {
        List<string[]> newer = Newer(SVer);
        if (newer.Count == 0)
        {
            return new string[] { SVer, string.Empty, string.Empty, string.Empty, string.Empty, SVer, string.Empty, string.Empty };
        }
        List<string> packages = new List<string>();
        List<string> notes = new List<string>();
        foreach (string[] version in newer)
        {
            packages.AddRange(version[1].Split(','));
            notes.Add(version[0] + ": " + version[2]);
        }
        string newest = newer[newer.Count - 1][0];
        string list = string.Join("|", packages.ToArray());
        string note = string.Join("<br />", notes.ToArray());
        return new string[] { newest, list, note, list, note, newest, string.Empty, string.Empty };
    }

    [WebMethod]
    public string[] GetNewFullVersion3(string SVer, bool NeedUpdateTest)
    {
        return FullVersion(SVer);
    }

    [WebMethod]
    public string[] GetNewFullVersion2(string SVer, bool NeedUpdateTest)
    {
        return FullVersion(SVer);
    }

    /// <summary>The newest version and its notes.</summary>
    [WebMethod]
    public string[] New310GetNewVer(bool NeedUpdateTest)
    {
        string[] lines = File.ReadAllLines(Folder("versions.txt"));
        string[] newest = lines[lines.Length - 1].Split('|');
        return new string[] { newest[0], newest[2] };
    }

    /// <summary>A package as base 64.</summary>
    [WebMethod]
    public string[] UpdateSoft(string SoftID)
    {
        return new string[] { Convert.ToBase64String(File.ReadAllBytes(Folder("packages/" + Path.GetFileName(SoftID) + ".zip"))) };
    }

    /// <summary>A template's package as base 64.</summary>
    [WebMethod]
    public string[] DownOneTemplate(string Name, string SVer, string EVer)
    {
        return UpdateSoft(Name);
    }

    /// <summary>
    /// The templates (the packages), a page of them: the first DataSet holds their count, the
    /// second the page's names.
    /// </summary>
    [WebMethod]
    public DataSet[] GetAllTemplate2(int PageSize, int PageIndex, int DataCount, string PrimaryKey, bool Ascending, string Search1, string Search2, string Search3)
    {
        string[] files = Directory.GetFiles(Folder("packages"), "*.zip");
        Array.Sort(files);
        DataSet count = new DataSet();
        count.Tables.Add("Table").Columns.Add("Count", typeof(int));
        count.Tables[0].Rows.Add(files.Length);
        DataSet page = new DataSet();
        page.Tables.Add("Table").Columns.Add("Name", typeof(string));
        for (int i = Math.Max(0, (PageIndex - 1) * PageSize); i < files.Length && i < PageIndex * PageSize; i++)
        {
            page.Tables[0].Rows.Add(Path.GetFileNameWithoutExtension(files[i]));
        }
        return new DataSet[] { count, page };
    }
}
