namespace Comm
{
    /// <summary>
    /// Hidden-string accessors of the upgrade statements: each gives its own name as text and
    /// decodes nothing.
    /// </summary>
    internal static class _Comm
    {
        internal static string as___() { return "as___"; }

        internal static string _as___() { return "_as___"; }

        internal static string dip____() { return "dip____"; }

        internal static string yyid() { return "yyid"; }

        internal static string Tim___() { return "Tim___"; }

        internal static string BLOcb() { return "BLOcb"; }
    }
}
