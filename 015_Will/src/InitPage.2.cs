using System;
using System.Text;
using Will;

/// <summary>
/// The members of InitPage that the pages call and that it does not hold: the pieces of a page's
/// frame (each opening piece opens one div that _GetPageDivBodyEnd closes), style sheets and the
/// upload type check.
/// </summary>
public partial class InitPage
{
    /// <summary>The frame of a page with a numbered title: the same as of the number's text.</summary>
    public string _GetPageInit(int Title)
    {
        return _GetPageInit(Title.ToString());
    }

    /// <summary>A style sheet of the site by its path.</summary>
    public string _GetCssLink(string Path)
    {
        return "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + _Init.SysRelativePath + Path + "\" />";
    }

    /// <summary>A style sheet of the admin pages by its name: Admin/Css/{name}.css.</summary>
    public string _GetCssStyleCall(string Name)
    {
        return _GetCssLink("Admin/Css/" + Name + ".css");
    }

    /// <summary>Whether the file's extension is one of Types ("jpg|gif|png", case ignored).</summary>
    public bool _IsTheType(string FileName, string Types)
    {
        string extension = _Init._GetFileLastName(FileName);
        if (_Init._IsEmpty(extension) || Types == null)
        {
            return false;
        }
        foreach (string type in Types.Split('|', ','))
        {
            if (type.Trim().TrimStart('.').ToLower() == extension.ToLower())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Text as base 64, the same as the application's _GetBase64.</summary>
    public string _GetBase64(string Text)
    {
        return ((global_asax)Context.ApplicationInstance)._GetBase64(Text);
    }

    /// <summary>Base-64 text decoded, the same as the application's _GetFromBase64.</summary>
    public string _GetFromBase64(string Text)
    {
        return ((global_asax)Context.ApplicationInstance)._GetFromBase64(Text);
    }

    /// <summary>Deletes a file of a folder of the site; false when it is not there.</summary>
    public bool _FileDelete(string Folder, string FileName)
    {
        string path = _Init._GetFileLocalPath(Folder + "/" + FileName);
        if (!System.IO.File.Exists(path))
        {
            return false;
        }
        System.IO.File.Delete(path);
        return true;
    }

    public string _GetPageHtmlHeadStart()
    {
        return "<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\r\n";
    }

    /// <summary>The head's title and scripts of the site's master page.</summary>
    public string _GetPageMaster()
    {
        return "<title>" + InitCompany.Company.PageTitle + "</title>\r\n" + _GetJsScriptCall("Js/Jquery/jquery-1.10.2.min");
    }

    public string _GetPageBodyStart()
    {
        return "</head>\r\n<body>\r\n";
    }

    public string _GetPageHtmlHeadEnd()
    {
        return "</body>\r\n</html>\r\n";
    }

    public string _GetPageDivBanner()
    {
        return "<div id=\"page-banner\">\r\n";
    }

    public string _GetPageDivRibbon(string Content, bool IsOpen)
    {
        return "<div id=\"page-ribbon\" class=\"" + (IsOpen ? "open" : "closed") + "\">" + Content + "\r\n";
    }

    public string _GetPageDivHead(PageThemeType Theme)
    {
        return "<div id=\"page-head\" class=\"" + Theme.ToString() + "\">\r\n";
    }

    public string _GetPageDivNavigation()
    {
        return "<div id=\"page-navigation\">" + _GetMainMenu(_GetPageRelativePath()) + "\r\n";
    }

    public string _GetPageDivBodyStart(bool IsWide)
    {
        return "<div id=\"page-body\" class=\"" + (IsWide ? "wide" : "narrow") + "\">\r\n";
    }

    public string _GetPageDivFrontMaterial()
    {
        return "<div id=\"page-front-material\">\r\n";
    }

    public string _GetPageDivBodyEnd()
    {
        return "</div>\r\n";
    }

    /// <summary>The chart scripts.</summary>
    public string _GetPageHighCharts()
    {
        return _GetJsScriptCall("HighCharts/highcharts");
    }

    /// <summary>
    /// Makes the element that Element (a script expression) finds an editor whose text the hidden
    /// field HiddenID keeps.
    /// </summary>
    public string _GetTextareaEditing(string Element, string HiddenID, string Width, string Height, bool IsReadOnly)
    {
        return _GetJsScript("TextareaEditing(" + Element + ",'" + HiddenID + "','" + Width + "','" + Height + "'," + (IsReadOnly ? "true" : "false") + ");");
    }
}
