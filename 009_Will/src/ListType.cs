namespace Will
{
    /// <summary>
    /// Common is zero, so an unset ListType field defaults to it.
    /// </summary>
    public enum ListType
    {
        Common,
        Image,
        Lay,
        List
    }
}
