namespace Will
{
    /// <summary>
    /// Common is zero, so an unset ListType field defaults to it.
    /// </summary>
    public enum ListType
    {
        Common,
        Image,
        // The kinds that the Ajax handler names: its laid-out icons are pictures, its list rows
        // common rows.
        Lay = Image,
        List = Common
    }
}
