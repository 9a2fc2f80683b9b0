/// <summary>
/// Hidden-string accessor of the list and editor markup and of the SEO pages: each call gives its own key as text
/// (the number in decimal) and decodes nothing.
/// </summary>
internal static class StringTable
{
    internal static string j(int key)
    {
        return key.ToString();
    }

    internal static string Get(int key)
    {
        return key.ToString();
    }
}
