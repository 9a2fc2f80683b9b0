namespace Will
{
    /// <summary>
    /// Long is zero, so an unset PagingType defaults to it.
    /// </summary>
    public enum PagingType
    {
        Long,
        Short
    }
}
