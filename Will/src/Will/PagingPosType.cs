namespace Will
{
    public enum PagingPosType
    {
        Up,
        Down,
        Both,
        /// <summary>
        /// None means no page navigation is shown, neither above nor below.
        /// </summary>
        None,
        // An unset position: the bar above the list.
        Default = Up
    }
}
