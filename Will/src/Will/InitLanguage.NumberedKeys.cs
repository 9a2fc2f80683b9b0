namespace Will
{
    /// <summary>The members of InitLanguage that its callers use and that it does not hold.</summary>
    public partial class InitLanguage
    {
        /// <summary>The text for a numbered key: the same as _GetLan of the number's text.</summary>
        public static string _GetLan(int ID)
        {
            return _GetLan(ID.ToString());
        }
    }
}
