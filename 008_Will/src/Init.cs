namespace Will
{
    /// <summary>
    /// The utility class that every part uses: validators, string, date, file, image and zip
    /// helpers, inherited from InitZip and what it rests on.
    /// </summary>
    public class Init : InitZip
    {
        /// <summary>Hidden-string accessor: gives its own key as text, decoding nothing.</summary>
        public string _App(int Key)
        {
            return Key.ToString();
        }

        /// <summary>A value as text: empty for null (and DBNull).</summary>
        public string _ObjectToString(object Value)
        {
            return Value == null ? string.Empty : Value.ToString();
        }
    }
}
