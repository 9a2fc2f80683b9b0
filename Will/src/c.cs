/// <summary>
/// Hidden-string accessor of the site's pages and parts: each call gives its own key as text (the
/// number in decimal) and decodes nothing.
/// </summary>
internal static class c
{
    internal static string av(int key)
    {
        return key.ToString();
    }
}
