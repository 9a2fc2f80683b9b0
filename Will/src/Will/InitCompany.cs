namespace Will
{
    /// <summary>
    /// The site's company settings: the Company row that the start reads, kept for the whole
    /// application. Company gives a copy; SetCompany replaces it.
    /// </summary>
    public class InitCompany
    {
        private static CompanyStruct company;

        public struct CompanyStruct
        {
            public string WebID;
            public string Name;
            public string EName;
            public string Domain;
            public string Language;
            public string LanOrder;
            public string AdminUser;
            public string Step;
            public string Step2;
            public string PageTitle;
            public string PageDescription;
            public string PageKeywords;
            public string EPageTitle;
            public string EPageDescription;
            public string EPageKeywords;
            public string PageWidth;
            public string PageBackground;
            public string DivBackground;
            public string SkinPath;
            public string FootInformation;
            public string JsVersion;
            public string IsMustUpdate;
            public string RegisterCode;
            public string MasterEmail;
            public string MasterBelong;
            public string MasterName;
            public string MasterTel;
            public string RanNum;
            public string SoftNum;
            public string SoftVer;
            public string VerNum;
            public string BeginTime;
            public string RegTime;
            public string City1;
            public string City2;
            public string ArticleMain;
            public string ProductMain;
            public string WebIP;
            public string FeedbackEmail;
            public string SevNum;
            public string RegTxt;
            public string AlertTxt;
            public string OrderTxt;
            public string PassTxt;
            public string Logo;
            public string R301;
            public string DefaultPage;
            public string WaterMack;
            public int CookieTimeOut;
            public int ImageCutSize;
            public int ImageCutWidth;
            public int ImageQuality;
            public int TotalSpaceSize;
            public bool NeedUpdateTest;
            public bool ReWriteOn;
            public bool Outlink;
        }

        public static CompanyStruct Company
        {
            get { return company; }
        }

        public static void SetCompany(CompanyStruct Company)
        {
            company = Company;
        }
    }
}
