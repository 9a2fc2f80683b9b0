/*
 * Keeps one process-wide set of product details in a static struct. The constructor fills it with
 * defaults when the English full name is null or empty, and SetVer, SetServer and SetInfo
 * overwrite it later. Text values come from StringCache.j, which returns its integer key written
 * out in decimal. Because InfoStruct is a value type, SysInfo hands out a copy, so each setter
 * edits a local copy and stores it back. If SetVer runs before any Info is constructed, FullEnName
 * is already non-empty, and the defaults are then never applied.
 */
using System;
using System.IO;
using System.Collections.Generic;
internal static class StringCache
{
    private static readonly Dictionary<int, string> Cache = new Dictionary<int, string>(16);
    private static BinaryReader Reader;
    private static byte[] Data;
    private static Int16 Key;
    private static bool Initialized = false;
    private static byte[] Buffer;
    private static bool Loaded;

    /// <summary>Hidden-string accessor: gives its own key as text, decoding nothing.</summary>
    internal static string j(int key)
    {
        // The result is the key's decimal digits; every key passed in this file is positive, so no
        // sign appears.
        return key.ToString();
    }

}
namespace Will
{
    public class Info
    {
        /// <summary>
        /// Shared by all instances and by the static members. It starts as default(InfoStruct),
        /// with all strings null and all numbers zero, which is the state the constructor's check
        /// detects.
        /// </summary>
        private static Info.InfoStruct sysInfo;
        public Info()
        {
            #region 设定初步参数
            // Only a construction that finds FullEnName null or empty applies defaults, for
            // example the first one, or one after SetInfo cleared that field. Later constructions
            // leave existing values untouched. Fields not assigned below, such as RegSerSysInfo,
            // stay null.
            if (Info.SysInfo.FullEnName == null || Info.SysInfo.FullEnName == string.Empty)
            {
                Info.InfoStruct tgtSysInfo = new Info.InfoStruct();
                tgtSysInfo.CnName = StringCache.j(0x5B1A4E41);
                tgtSysInfo.EnName = StringCache.j(0x5B1A4E50);
                tgtSysInfo.LastCnName = StringCache.j(0x5B1A4E64);
                tgtSysInfo.LastEnName = StringCache.j(0x5B1A4E6B);
                tgtSysInfo.Generator = StringCache.j(0x5B1A4E7D);
                tgtSysInfo.Author = StringCache.j(0x5B1A4E0D);
                tgtSysInfo.Copyright = StringCache.j(0x5B1A4E16);
                tgtSysInfo.HeadCopyRight = StringCache.j(0x5B1A4E28);
                tgtSysInfo.FootCopyRight = StringCache.j(0x5B1A4ECF);
                tgtSysInfo.CacheLength = 20480;
                tgtSysInfo.CacheFrequencyLength = 10;
                tgtSysInfo.TimeSpan = 1800;
                tgtSysInfo.Link = StringCache.j(0x5B1A4EE8);
                tgtSysInfo.LinkCustom = StringCache.j(0x5B1A4E86);
                tgtSysInfo.LinkHelp = StringCache.j(0x5B1A4EA8);
                tgtSysInfo.LogoImg = StringCache.j(0x5B1A4F41);
                tgtSysInfo.MainVer = 3;
                tgtSysInfo.SeVer = 0;
                tgtSysInfo.AddVer = 1;
                tgtSysInfo.DateVer = 1501;
                tgtSysInfo.TestVer = StringCache.j(0x5B1A4F5C);
                // Joins the name, the four version numbers and TestVer. The key-0x5B1A4F60 text
                // goes around the number group and the key-0x5B1A4F68 text goes between numbers.
                // With the defaults above, the numbers appear as 3, 0, 1 and 1501 in that order.
                tgtSysInfo.FullCnName = tgtSysInfo.CnName + StringCache.j(0x5B1A4F60) + tgtSysInfo.MainVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.SeVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.AddVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.DateVer + StringCache.j(0x5B1A4F60) + tgtSysInfo.TestVer;
                tgtSysInfo.FullEnName = tgtSysInfo.EnName + StringCache.j(0x5B1A4F60) + tgtSysInfo.MainVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.SeVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.AddVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.DateVer + StringCache.j(0x5B1A4F60) + tgtSysInfo.TestVer;
                // Short names keep only MainVer and SeVer: the name, the 0x5B1A4F60 text, 3, the
                // 0x5B1A4F68 text, then 0.
                tgtSysInfo.ShortCnName = tgtSysInfo.CnName + StringCache.j(0x5B1A4F60) + tgtSysInfo.MainVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.SeVer;
                tgtSysInfo.ShortEnName = tgtSysInfo.EnName + StringCache.j(0x5B1A4F60) + tgtSysInfo.MainVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.SeVer;
                // The expression starts with a double, but adding the string turns the whole
                // expression into string concatenation.
                tgtSysInfo.FullVer = tgtSysInfo.MainVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.SeVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.AddVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.DateVer + StringCache.j(0x5B1A4F60) + tgtSysInfo.TestVer;
                // The struct is built locally and published in one assignment at the end.
                Info.sysInfo = tgtSysInfo;
            }
            #endregion
        }
        /// <summary>
        /// Copies returned by SysInfo are independent, so changing a field on a copy has no effect
        /// on the shared state until the copy is passed back through SetInfo.
        /// </summary>
        public struct InfoStruct
        {
            public string FullCnName;
            public string FullEnName;
            public string ShortCnName;
            public string ShortEnName;
            public string CnName;
            public string EnName;
            public string LastCnName;
            public string LastEnName;
            public string FullVer;
            public double MainVer;
            public double SeVer;
            public double AddVer;
            public double DateVer;
            public string TestVer;
            public double CacheLength;
            public int CacheFrequencyLength;
            public long TimeSpan;
            public string HeadCopyRight;
            public string FootCopyRight;
            public string Generator;
            public string Author;
            public string Copyright;
            public string Link;
            public string LinkCustom;
            public string LinkHelp;
            public string RegSerSysInfo;
            public string UpdateSerSysInfo;
            public string ShareSerSysInfo;
            public string LogoImg;
            public string FullName;
            public string BaseVer;
            public string VersionFalse;
            public string UpdatePay;
            public string HTMLFileFullPath;
            public string En_VerificationMethods;
        }
        public static Info.InfoStruct SysInfo
        {
            get { return Info.sysInfo; }
        }
        /// <summary>
        /// Replaces every shared field with the given struct. Derived names such as FullEnName are
        /// not recomputed, so they stay exactly as supplied.
        /// </summary>
        public void SetInfo(Info.InfoStruct nSysInfo)
        {
            Info.sysInfo = nSysInfo;
        }
        public static void SetVer(int MainVer, int SeVer, int AddVer, int DateVer, string TestVer)
        {
            InfoStruct tgtSysInfo = Info.SysInfo;
            // The int arguments widen to double, and an integral double formats without a decimal
            // point, so 3 still prints as 3.
            tgtSysInfo.MainVer = MainVer;
            tgtSysInfo.SeVer = SeVer;
            tgtSysInfo.AddVer = AddVer;
            tgtSysInfo.DateVer = DateVer;
            tgtSysInfo.TestVer = TestVer;
            // Rebuilt from the current CnName and EnName. If no constructor has run, those names
            // are null and add nothing, so the results begin with the separator text.
            tgtSysInfo.FullCnName = tgtSysInfo.CnName + StringCache.j(0x5B1A4F60) + tgtSysInfo.MainVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.SeVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.AddVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.DateVer + StringCache.j(0x5B1A4F60) + tgtSysInfo.TestVer;
            tgtSysInfo.FullEnName = tgtSysInfo.EnName + StringCache.j(0x5B1A4F60) + tgtSysInfo.MainVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.SeVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.AddVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.DateVer + StringCache.j(0x5B1A4F60) + tgtSysInfo.TestVer;
            tgtSysInfo.ShortCnName = tgtSysInfo.CnName + StringCache.j(0x5B1A4F60) + tgtSysInfo.MainVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.SeVer;
            tgtSysInfo.ShortEnName = tgtSysInfo.EnName + StringCache.j(0x5B1A4F60) + tgtSysInfo.MainVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.SeVer;
            tgtSysInfo.FullVer = tgtSysInfo.MainVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.SeVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.AddVer + StringCache.j(0x5B1A4F68) + tgtSysInfo.DateVer + StringCache.j(0x5B1A4F60) + tgtSysInfo.TestVer;
            // Writing the copy back is required; without this line the edits above would be lost.
            Info.sysInfo = tgtSysInfo;
        }
        public static void SetServer(string RegSerSysInfo, string UpdateSerSysInfo, string ShareSerSysInfo)
        {
            // Only the three server fields change; all other fields carry over from the copy.
            InfoStruct tgtSysInfo = Info.SysInfo;
            tgtSysInfo.RegSerSysInfo = RegSerSysInfo;
            tgtSysInfo.UpdateSerSysInfo = UpdateSerSysInfo;
            tgtSysInfo.ShareSerSysInfo = ShareSerSysInfo;
            Info.sysInfo = tgtSysInfo;
        }
    }
}
