using System.IO;
using System.Collections.Generic;
/// <summary>
/// Static holder; its fields are shared by every caller in the application domain.
/// </summary>
internal static class ReaderState
{
	private static BinaryReader reader;

	private static byte[] data;

	private static short key;

	private static bool initialized;

	private static byte[] buffer;

	private static bool loaded;

	private static readonly Dictionary<int, string> strings = new Dictionary < int, string > ( 7 ) ;

	/// <summary>Hidden-string accessor: gives its own key as text, decoding nothing.</summary>
	internal static string j(int key)
	{
		return key.ToString();
	}

	
}
