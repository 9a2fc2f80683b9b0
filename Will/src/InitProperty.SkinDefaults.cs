/// <summary>The members of InitProperty that the pages name and that it does not hold.</summary>
public partial class InitProperty
{
    /// <summary>
    /// The skin editor's starting pieces of a new skin: its base, index, list and content markup
    /// and its style sheet, each holding its own place-holder.
    /// </summary>
    public const string DefaultSkinStyle = "<div class=\"skin-base\">{content}</div>";
    public const string DefaultSkinStyleIndex = "<div class=\"skin-index\">{content}</div>";
    public const string DefaultSkinStyleList = "<div class=\"skin-list\">{content}</div>";
    public const string DefaultSkinStyleCon = "<div class=\"skin-con\">{content}</div>";
    public const string DefaultSkinStyleCss = ".skin-base{}";

    /// <summary>The themes of a page's head.</summary>
    public enum PageThemeType
    {
        PageDefault,
        PageMembership
    }
}
