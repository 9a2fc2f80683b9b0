/// <summary>The members of InitProperty that the pages name and that it does not hold.</summary>
public partial class InitProperty
{
    /// <summary>The themes of a page's head.</summary>
    public enum PageThemeType
    {
        PageDefault,
        PageMembership
    }
}
