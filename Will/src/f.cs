/// <summary>
/// Hidden-string accessor of the update-service client: each call gives its own key as text
/// (the number in decimal) and decodes nothing.
/// </summary>
internal static class f
{
    internal static string au(int key)
    {
        return key.ToString();
    }
}
