namespace Will
{
    /// <summary>The query keys that the SQL editor is called with.</summary>
    public static class EnumPassBy
    {
        public const string PostValue = "postvalue";
        public const string PostValue2 = "postvalue2";
        public const string QueryString = "querystring";
        public const string Hidden = "hidden";
        public const string QueryOne = "queryone";
        public const string QueryTwo = "querytwo";
    }

    /// <summary>The kinds of statement that the SQL editor writes.</summary>
    public static class EnumSql
    {
        public const string TypeSelectKey = "selectkey";
        public const string TypeSelect = "select";
        public const string TypeUpdate = "update";
    }

    /// <summary>The operators and the statement end that the SQL editor offers.</summary>
    public static class EnumSqlCode
    {
        public const string KeyEquals = "=";
        public const string KeyMore = ">";
        public const string KeyLess = "<";
        public const string KeyLike = "like";
        public const string KeyEndExpress = ";";
    }

    /// <summary>How many rows the SQL editor's statement takes.</summary>
    public static class EnumColumnDefault
    {
        public const string GetListAll = "all";
        public const string GetListTop = "top";
    }

    /// <summary>The sort orders that the SQL editor offers.</summary>
    public static class SqlOrderColumnType
    {
        public const string Ascending = "asc";
        public const string Descending = "desc";
    }

    /// <summary>The markup pieces that the editors split their files by.</summary>
    public static class EnumHtmlCode
    {
        public const string Rn = "\r\n";
    }

    /// <summary>The prefix of a skin piece that every page kind shares.</summary>
    public static class EnumMoreType
    {
        public const string UniSkin = "uniskin_";
    }

    /// <summary>The titles of the editors' pages.</summary>
    public static class EnumSubMenuPath
    {
        public const string SqlEditorList = "SqlEditorList";
        public const string SysSkinList = "SysSkinList";
    }

    /// <summary>The site's script files by name.</summary>
    public static class EnumJsFile
    {
        public const string PublicCalendar = "Public/Calendar";
    }

    /// <summary>The settings that name the site's folders.</summary>
    public static class EnumWebConfigAppSettingPublicKey
    {
        public const string SystemPath = "SysPath";
    }

    /// <summary>The code of a skin's main default piece.</summary>
    public static class EnumInfoItemCode
    {
        public const string DirCodeSkinMainDefaultValue = "skinmaindefault";
    }

    /// <summary>The language orders of the company.</summary>
    public static class EnumCompanyMultiLanguage
    {
        public const string EN = "en";
    }

    /// <summary>The style editor's files, folders and query keys.</summary>
    public static class KeyGlobal
    {
        public static class Skin
        {
            /// <summary>The setting that names the skins' folder.</summary>
            public const string WebPath = "SkinPath";
        }

        public static class FileName
        {
            public const string Style = "Style.css";
            public const string StyleTemp = "StyleTemp.css";
            public const string StyleBackup = "StyleBackup.css";
            public const string ExitStyle = "ExitStyle.css";
            public const string inc_SoftBox = "inc_SoftBox.css";
        }

        public static class StyleEditor
        {
            /// <summary>The setting that names the style editor's folder.</summary>
            public const string Path = "StyleEditorPath";
            public const string SourceInto_First = "first";
            public const string SourceInto_View = "view";
        }
    }

    /// <summary>The query keys and style names of the style editor.</summary>
    public static class KeyCode
    {
        public static class Q
        {
            public const string StyleName = "stylename";
            public const string StyleSkin = "styleskin";
            public const string SourceFrom = "sourcefrom";
            public const string SourceInto = "sourceinto";
        }

        public static class V
        {
            public const string StyleName = "StyleName";
            public const string StyleFontColor = "StyleFontColor";
        }
    }

    /// <summary>The form fields that the style editor posts.</summary>
    public static class MySoft
    {
        public static class style_key
        {
            public const string style_state = "style_state";
            public const string style_des = "style_des";
            public const string style_skin = "style_skin";
            public const string style_code = "style_code";
            public const string style_code_1 = "style_code_1";
            public const string style_code_2 = "style_code_2";
            public const string style_code_3 = "style_code_3";
        }
    }
}
