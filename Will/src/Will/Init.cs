namespace Will
{
    /// <summary>
    /// The utility class that every part uses: validators, string, date, file, image and zip
    /// helpers, inherited from InitZip and what it rests on.
    /// </summary>
    public class Init : InitZip
    {
        /// <summary>The query keys and defaults of a paged list's links.</summary>
        public string PageNumKey { get { return "pagenum"; } }

        public int PageNum { get { return 1; } }

        public string PageNumKeyClick { get { return "pagenumclick"; } }

        public string PageNumKeyClickKey { get { return "pagenumclickkey"; } }

        public string PageNumKeyClick_First { get { return "first"; } }

        public string MaxNum { get { return "maxnum"; } }

        public string IsNowPageNum { get { return "isnowpagenum"; } }

        public string AllNum { get { return "allnum"; } }

        public string DownloadType { get { return "downloadtype"; } }

        /// <summary>The company's script version, that the pages put behind their scripts' addresses.</summary>
        public string Version { get { return InitCompany.Company.JsVersion; } }

        public string Web_Version { get { return InitCompany.Company.JsVersion; } }

        /// <summary>The site's virtual path.</summary>
        public string Web_Relative_Path { get { return SysRelativePath; } }

        /// <summary>The name that the disk pages give their elements.</summary>
        public string Page { get { return "Page"; } }

        /// <summary>The system's own folder, that the file triggers are named under.</summary>
        public string SysFolder { get { return "App_Data"; } }

        /// <summary>The query keys of a list's search and of an encoded address.</summary>
        public string[] RequestQuery { get { return new string[] { "searchkey" }; } }

        public string UrlEncode_Key { get { return "urlencode"; } }

        /// <summary>Hidden-string accessor by name: gives its own key back, decoding nothing.</summary>
        public string _Get(string Key)
        {
            return Key;
        }

        /// <summary>Hidden-string accessor: gives its own key as text, decoding nothing.</summary>
        public string _App(int Key)
        {
            return Key.ToString();
        }

        /// <summary>A value as text: empty for null (and DBNull).</summary>
        public string _ObjectToString(object Value)
        {
            return Value == null ? string.Empty : Value.ToString();
        }
    }
}
