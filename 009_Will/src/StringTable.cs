/// <summary>
/// Hidden-string accessor of the list and editor markup: each call gives its own key as text
/// (the number in decimal) and decodes nothing.
/// </summary>
internal static class StringTable
{
    internal static string j(int key)
    {
        return key.ToString();
    }
}
