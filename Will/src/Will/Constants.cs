namespace Will
{
    /// <summary>The DB types that the data methods compare Con's types with.</summary>
    public static class DBType
    {
        public const string Access = "access";
        public const string MySql = "mysql";
        public const string Sql = "mssql";
        public const string SqlCe = "sqlce";
    }

    /// <summary>The kinds of DB type that the data methods name.</summary>
    public enum EnumDBType
    {
        Access,
        MsSql,
        OleDb,
        OleorAcces
    }

    /// <summary>The SQL types of the columns that a product parameter adds.</summary>
    public static class ColType
    {
        public const string Text = "TEXT";
        public const string DateTime = "DATETIME";
        public const string Digit = "INT";
    }

    /// <summary>The columns of the site's content tables that the data methods read.</summary>
    public static class ContentDB
    {
        public const string FilePath = "FilePath";
        public const string Detail = "Detail";
        public const string Detail2 = "Detail2";
        public const string ArtCount = "ArtCount";
        public const string ProCount = "ProCount";
        public const string NoShow = "NoShow";
        public const string WebDirRID = "WebDirRID";
        public const string WebDirName = "WebDirName";
        public const string WebDirENName = "WebDirENName";
        public const string WebDirDescription = "WebDirDescription";
        public const string WebDirImage = "WebDirImage";
        public const string WebDirImageEn = "WebDirImageEn";
        public const string WebDirImageOff = "WebDirImageOff";
        public const string WebDirImageOffEn = "WebDirImageOffEn";
    }

    /// <summary>The DB source of the application's own tables.</summary>
    public static class DBCon
    {
        public const DBSource WillApp = DBSource.Main;
    }

    /// <summary>The states of the set-up guide's second step.</summary>
    public enum Type_Step
    {
        NotStart,
        Agreemented,
        Choosed,
        Contituted,
        NotInstalling,
        Installing,
        Installed,
        Initial,
        Intialing,
        InUse,
        Completed
    }

    /// <summary>The languages that the company's language order names.</summary>
    public static class Language
    {
        public const string En = "en";
        public const string Blank = "";
    }

    /// <summary>The page that a visitor without the right is sent to.</summary>
    public static class NoAuthority
    {
        public const string NoFile = "Info/NoRigths.aspx";
    }

    /// <summary>The columns of the product parameters' table (tblProductCol).</summary>
    public static class _CHa_ProductPara
    {
        public const string FieldRowID = "ID";
        public const string FieldKey = "Name";
    }

    /// <summary>Numbered texts of the language table.</summary>
    public static class InitCommon
    {
        public const int LanguageNo_756 = 756;
    }

    /// <summary>The member columns that the disk pages name folders by.</summary>
    public static class DataBaseTable
    {
        public const string Passport = "passport";
    }

    /// <summary>The columns of the feedback forms' field definitions (tblFeedbackDefine).</summary>
    public static class _CHa_FeedBackDefine
    {
        public const string FieldKey = "ID";
        public const string FieldTitle = "Title";
        public const string FieldName = "Name";
    }

    /// <summary>The post field that names how the Ajax handlers answer, and its default kind.</summary>
    public static class InitTitle
    {
        public const string ReParamType = "reparamtype";
        public const string Type_HttpClient = "httpclient";
    }

    /// <summary>Settings of the set-up guide.</summary>
    public static class BaseConfig
    {
        /// <summary>The company's step before the guide has run.</summary>
        public const string InstallStepBase = "0";
    }
}
