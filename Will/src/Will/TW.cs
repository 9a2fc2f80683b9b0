using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Will
{
    /// <summary>
    /// Simplified to traditional Chinese (Taiwan standard), handed to the OpenCC library (Debian's
    /// libopencc1.1, its conversion tables in libopencc-data).
    /// </summary>
    public class TW
    {
        private const string Library = "libopencc.so.1.1";

        [DllImport(Library)]
        private static extern IntPtr opencc_open(string configFileName);

        [DllImport(Library)]
        private static extern IntPtr opencc_convert_utf8(IntPtr opencc, byte[] input, UIntPtr length);

        [DllImport(Library)]
        private static extern void opencc_convert_utf8_free(IntPtr converted);

        private static readonly object Lock = new object();
        private static IntPtr converter = IntPtr.Zero;

        public static string ToTW(string Text)
        {
            if (string.IsNullOrEmpty(Text))
            {
                return Text;
            }
            byte[] input = Encoding.UTF8.GetBytes(Text);
            lock (Lock)
            {
                if (converter == IntPtr.Zero)
                {
                    converter = opencc_open("s2tw.json");
                }
                IntPtr converted = opencc_convert_utf8(converter, input, (UIntPtr)input.Length);
                try
                {
                    int length = 0;
                    while (Marshal.ReadByte(converted, length) != 0)
                    {
                        length++;
                    }
                    byte[] output = new byte[length];
                    Marshal.Copy(converted, output, 0, length);
                    return Encoding.UTF8.GetString(output);
                }
                finally
                {
                    opencc_convert_utf8_free(converted);
                }
            }
        }
    }
}
