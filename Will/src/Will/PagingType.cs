namespace Will
{
    /// <summary>
    /// Long is zero, so an unset PagingType defaults to it.
    /// </summary>
    public enum PagingType
    {
        Long,
        Short,
        // The numbered paging that List draws: the same kind as Long.
        Number = Long,
        Normal = Long
    }
}
