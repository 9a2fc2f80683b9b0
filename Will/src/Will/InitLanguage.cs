/*
 * Builds one static Hashtable of two-text entries the first time InitLanguage is used, then
 * answers lookups by key against it using the company's language setting. The static constructor
 * fills SoftLan with one Add per row, and each key and text comes from a c.av call. _GetLan reads
 * InitCompany.Company on every call, fetches the array for the given key and lowercases the
 * configured language. It then returns index 0, index 0 passed through TW.ToTW, or index 1. Keys
 * not in the table come back unchanged, and SoftLan is the only state that the constructor and
 * _GetLan share.
 */
using System;
using System.Collections;

namespace Will
{
    /// <summary>
    /// Holds the fixed table of interface texts. Each key maps to a two-element string array: index
    /// 0 is the first-language text and index 1 is the second-language text. _GetLan reads index 0
    /// for two of its language settings and for any setting it does not recognise, and reads index
    /// 1 for one setting. Every array added here must therefore have at least two elements, or the
    /// index-1 read throws IndexOutOfRangeException.
    /// </summary>
    public partial class InitLanguage
    {
        /// <summary>
        /// The field is public, static and mutable, so any caller can add, remove or replace
        /// entries, or change the arrays it holds, for the whole application domain. The field
        /// initializer runs before the static constructor body, so the table already exists, empty,
        /// when filling starts. Hashtable allows many concurrent readers with one writer, but
        /// callers that change it at run time need their own locking.
        /// </summary>
        public static Hashtable SoftLan = new Hashtable();

        /// <summary>
        /// The runtime runs this static constructor once per application domain, before the first
        /// use of the class. If any Add below throws, the type initializer fails. Every later
        /// access to InitLanguage, including _GetLan, then throws TypeInitializationException for
        /// the life of the domain, so no partly built table is ever visible.
        /// </summary>
        static InitLanguage()
        {
            // Because the field initializer has just created an empty table, this check is always
            // true when the constructor runs. The body is therefore unconditional in practice.
            if (SoftLan.Count == 0)
            {
                // Each Add must use a key not used before. Hashtable.Add throws ArgumentException
                // on a duplicate key, and that exception fails the whole type initializer as
                // described above. A new entry must be checked against every existing key, not
                // just its neighbours. A null key makes Add throw ArgumentNullException, which has
                // the same effect.
                SoftLan.Add(c.av(-781059372), new string[] { c.av(-781059424), c.av(-781059397) });
                // The second-text argument here, -781059087, is passed again as the second text of
                // several later rows, next to -781059397 from the row above. Each row makes its
                // own c.av calls, so editing the literal here changes only this key's
                // second-language output. Rows that are meant to stay in step must each be edited
                // on their own.
                SoftLan.Add(c.av(-781059402), new string[] { c.av(-781059454), c.av(-781059087) });
                // An entry whose second text is string.Empty returns an empty string, not an
                // error, when the second-language setting is active. This is the only setting that
                // reads index 1. Such entries come in a regular pattern in this first block, in
                // every third row.
                SoftLan.Add(c.av(-781059108), new string[] { c.av(-781059160), string.Empty });
                // The first two rows of this triple pass the same second-text argument,
                // -781021039, while their keys and first texts differ. Under the setting that
                // reads index 1, both keys therefore draw on identical c.av(-781021039) calls, and
                // the third row of the triple gives an empty result for that setting.
                SoftLan.Add(c.av(-781089219), new string[] { c.av(-781089271), c.av(-781021039) });
                SoftLan.Add(c.av(-781089276), new string[] { c.av(-781089264), c.av(-781021039) });
                SoftLan.Add(c.av(-781089087), new string[] { c.av(-781089059), string.Empty });
                // The same value can appear as both texts, or be shared across several keys. Each
                // array holds its own references, so changing one entry's array never changes
                // another entry.
                SoftLan.Add(c.av(-781090098), new string[] { c.av(-781090086), c.av(-781090086) });
                // The second text here, -781090086, is the argument the row above uses for both
                // its texts. It is also passed as the second text of three more keys further down,
                // so under the index-1 setting all five keys read a call with that same argument.
                SoftLan.Add(c.av(-781090090), new string[] { c.av(-781090142), c.av(-781090086) });
                SoftLan.Add(c.av(-781090173), new string[] { c.av(-781090145), string.Empty });
                SoftLan.Add(c.av(-781087512), new string[] { c.av(-781087516), c.av(-781087489) });
                SoftLan.Add(c.av(-781087541), new string[] { c.av(-781087545), c.av(-781090086) });
                SoftLan.Add(c.av(-781087580), new string[] { c.av(-781087568), string.Empty });
                // The second-text argument -781088574, shared by this row and the next, is passed
                // once more much later in the table, for a key whose first text is unrelated.
                // Searching for the literal, not for the key, finds every row that is affected
                // when that text is edited.
                SoftLan.Add(c.av(-781088519), new string[] { c.av(-781088523), c.av(-781088574) });
                SoftLan.Add(c.av(-781088547), new string[] { c.av(-781088599), c.av(-781088574) });
                SoftLan.Add(c.av(-781088636), new string[] { c.av(-781088624), string.Empty });
                SoftLan.Add(c.av(-781085417), new string[] { c.av(-781085213), c.av(-781085186) });
                SoftLan.Add(c.av(-781085239), new string[] { c.av(-781085243), c.av(-781085186) });
                SoftLan.Add(c.av(-781085100), new string[] { c.av(-781085152), string.Empty });
                SoftLan.Add(c.av(-781083401), new string[] { c.av(-781083453), c.av(-780986460) });
                SoftLan.Add(c.av(-781083438), new string[] { c.av(-781083474), c.av(-780986460) });
                SoftLan.Add(c.av(-781083333), new string[] { c.av(-781083337), string.Empty });
                SoftLan.Add(c.av(-781083814), new string[] { c.av(-781083818), c.av(-781083867) });
                SoftLan.Add(c.av(-781083850), new string[] { c.av(-781083902), c.av(-781083867) });
                SoftLan.Add(c.av(-781081343), new string[] { c.av(-781081315), string.Empty });
                SoftLan.Add(c.av(-781080362), new string[] { c.av(-781080414), c.av(-781080399) });
                SoftLan.Add(c.av(-781080433), new string[] { c.av(-781080421), c.av(-781080399) });
                SoftLan.Add(c.av(-781079992), new string[] { c.av(-781079996), string.Empty });
                // Unlike most triples in this block, the first two rows here pass different
                // second-text arguments: -781074656 here and -780986460 in the next row. The
                // triple just above already used -780986460, so the next row's index-1 output is
                // built like that triple's and not like this row's.
                SoftLan.Add(c.av(-781074619), new string[] { c.av(-781074607), c.av(-781074656) });
                SoftLan.Add(c.av(-781074626), new string[] { c.av(-781074678), c.av(-780986460) });
                SoftLan.Add(c.av(-781074499), new string[] { c.av(-781074551), string.Empty });
                SoftLan.Add(c.av(-781105714), new string[] { c.av(-781105702), c.av(-781105751) });
                SoftLan.Add(c.av(-781105755), new string[] { c.av(-781105743), c.av(-781105751) });
                SoftLan.Add(c.av(-781105546), new string[] { c.av(-781105598), string.Empty });
                SoftLan.Add(c.av(-781106309), new string[] { c.av(-781106313), c.av(-781106362) });
                SoftLan.Add(c.av(-781106346), new string[] { c.av(-781106398), c.av(-781090086) });
                SoftLan.Add(c.av(-781106303), new string[] { c.av(-781106275), string.Empty });
                SoftLan.Add(c.av(-781105102), new string[] { c.av(-781105138), c.av(-781105125) });
                SoftLan.Add(c.av(-781104918), new string[] { c.av(-781104922), c.av(-781105125) });
                SoftLan.Add(c.av(-781104933), new string[] { c.av(-781104937), string.Empty });
                SoftLan.Add(c.av(-781104250), new string[] { c.av(-781104238), c.av(-781186516) });
                SoftLan.Add(c.av(-781101969), new string[] { c.av(-781101957), c.av(-781186516) });
                SoftLan.Add(c.av(-781102036), new string[] { c.av(-781102024), string.Empty });
                SoftLan.Add(c.av(-781102979), new string[] { c.av(-781103031), c.av(-781103016) });
                SoftLan.Add(c.av(-781103018), new string[] { c.av(-781103070), c.av(-781103016) });
                SoftLan.Add(c.av(-781102859), new string[] { c.av(-781102911), string.Empty });
                SoftLan.Add(c.av(-781100228), new string[] { c.av(-781100280), c.av(-781100281) });
                SoftLan.Add(c.av(-781100056), new string[] { c.av(-781100060), c.av(-781100281) });
                SoftLan.Add(c.av(-781097709), new string[] { c.av(-781097489), string.Empty });
                SoftLan.Add(c.av(-781096436), new string[] { c.av(-781096424), c.av(-781096425) });
                SoftLan.Add(c.av(-781096219), new string[] { c.av(-781096207), c.av(-781096425) });
                SoftLan.Add(c.av(-781095978), new string[] { c.av(-781096030), string.Empty });
                SoftLan.Add(c.av(-781092725), new string[] { c.av(-781092729), c.av(-781092714) });
                SoftLan.Add(c.av(-781092488), new string[] { c.av(-781092492), c.av(-781092714) });
                SoftLan.Add(c.av(-781092525), new string[] { c.av(-781092561), string.Empty });
                // This triple's two second-text arguments, -781059397 and -781059087, repeat those
                // of the first two rows in the table. In the triples that follow, the first two
                // rows mostly share a first-text argument instead, such as -781121695 or
                // -781122721, and one of them takes -781059087 again as its second text.
                SoftLan.Add(c.av(-781122496), new string[] { c.av(-781122468), c.av(-781059397) });
                SoftLan.Add(c.av(-781122517), new string[] { c.av(-781122521), c.av(-781059087) });
                SoftLan.Add(c.av(-781122554), new string[] { c.av(-781122542), string.Empty });
                // This row and the next share the first-text argument -781121695. The first
                // setting, the fallback and the TW.ToTW setting of _GetLan therefore use a call
                // with the same argument for both keys. Only the setting that reads index 1 tells
                // them apart: -781121666 here and -781059087 in the next row.
                SoftLan.Add(c.av(-781121899), new string[] { c.av(-781121695), c.av(-781121666) });
                SoftLan.Add(c.av(-781121718), new string[] { c.av(-781121695), c.av(-781059087) });
                SoftLan.Add(c.av(-781121722), new string[] { c.av(-781121710), string.Empty });
                SoftLan.Add(c.av(-781122749), new string[] { c.av(-781122721), c.av(-781122772) });
                SoftLan.Add(c.av(-781122760), new string[] { c.av(-781122721), c.av(-781059087) });
                SoftLan.Add(c.av(-781122764), new string[] { c.av(-781122816), string.Empty });
                SoftLan.Add(c.av(-781119649), new string[] { c.av(-781119701), c.av(-781119688) });
                SoftLan.Add(c.av(-781119691), new string[] { c.av(-781119701), c.av(-781059087) });
                SoftLan.Add(c.av(-781119743), new string[] { c.av(-781119715), string.Empty });
                // Here the pattern breaks. The first-text arguments of this row and the next
                // differ (-781120720 and -781120536), though the next row still takes -781059087
                // as its second text. Check both indexes before assuming that two keys of one
                // triple behave alike.
                SoftLan.Add(c.av(-781120732), new string[] { c.av(-781120720), c.av(-781120753) });
                SoftLan.Add(c.av(-781120740), new string[] { c.av(-781120536), c.av(-781059087) });
                SoftLan.Add(c.av(-781120571), new string[] { c.av(-781120559), string.Empty });
                // This row and the next pass the same argument pair, -781117906 and -781117893, so
                // both keys are built from identical calls for both indexes. The third row of this
                // triple is the last one in the table with string.Empty as its second text.
                SoftLan.Add(c.av(-781117870), new string[] { c.av(-781117906), c.av(-781117893) });
                SoftLan.Add(c.av(-781117942), new string[] { c.av(-781117906), c.av(-781117893) });
                SoftLan.Add(c.av(-781117946), new string[] { c.av(-781117934), string.Empty });
                // From this row on, every entry passes a c.av result in both positions and no
                // later row uses string.Empty. An empty result under the index-1 setting can
                // therefore come only from the rows above. The fixed three-row rhythm also ends
                // here, and the rows no longer fall into triples.
                SoftLan.Add(c.av(-781118641), new string[] { c.av(-781118629), c.av(-781118678) });
                SoftLan.Add(c.av(-781118664), new string[] { c.av(-781118668), c.av(-781118717) });
                SoftLan.Add(c.av(-780967205), new string[] { c.av(-781118698), c.av(-780988948) });
                SoftLan.Add(c.av(-781118491), new string[] { c.av(-781118479), c.av(-781118528) });
                SoftLan.Add(c.av(-781118499), new string[] { c.av(-781118551), c.av(-781118536) });
                SoftLan.Add(c.av(-781118582), new string[] { c.av(-781118586), c.av(-781118571) });
                // The argument pairs of this row and the next two are repeated in full for three
                // keys much further down. -780988733, this row's second text, later becomes the
                // shared second text of a run of nine keys. Editing one copy of a pair leaves the
                // other copies as they were.
                SoftLan.Add(c.av(-781116317), new string[] { c.av(-781116289), c.av(-780988733) });
                SoftLan.Add(c.av(-781116338), new string[] { c.av(-781116326), c.av(-780988719) });
                SoftLan.Add(c.av(-781116375), new string[] { c.av(-781116379), c.av(-781176823) });
                SoftLan.Add(c.av(-781116364), new string[] { c.av(-781116416), c.av(-781116385) });
                SoftLan.Add(c.av(-781116191), new string[] { c.av(-781116163), c.av(-781116212) });
                SoftLan.Add(c.av(-781116218), new string[] { c.av(-781116206), c.av(-781116255) });
                SoftLan.Add(c.av(-781116225), new string[] { c.av(-781116277), c.av(-781116262) });
                SoftLan.Add(c.av(-781116052), new string[] { c.av(-781116040), c.av(-781116041) });
                SoftLan.Add(c.av(-781116067), new string[] { c.av(-781116119), c.av(-781116104) });
                SoftLan.Add(c.av(-781116105), new string[] { c.av(-781116157), c.av(-781116140) });
                // The pair -781115907 and -781115954 is passed again for a key a few rows down.
                // The next row's first-text argument, -781115946, is reused in later rows with
                // different second texts. A new row need not sit next to related keys, because
                // Hashtable lookups do not depend on insertion order.
                SoftLan.Add(c.av(-781115935), new string[] { c.av(-781115907), c.av(-781115954) });
                SoftLan.Add(c.av(-781115942), new string[] { c.av(-781115946), c.av(-781115995) });
                SoftLan.Add(c.av(-781115983), new string[] { c.av(-781116019), c.av(-781116002) });
                SoftLan.Add(c.av(-781115796), new string[] { c.av(-781115784), c.av(-781090086) });
                SoftLan.Add(c.av(-781115825), new string[] { c.av(-781115813), c.av(-781115860) });
                SoftLan.Add(c.av(-781115848), new string[] { c.av(-781115852), c.av(-781115899) });
                SoftLan.Add(c.av(-781115887), new string[] { c.av(-781115667), c.av(-781115650) });
                SoftLan.Add(c.av(-781115704), new string[] { c.av(-781115907), c.av(-781115954) });
                SoftLan.Add(c.av(-781115708), new string[] { c.av(-781115696), c.av(-781115743) });
                SoftLan.Add(c.av(-781115726), new string[] { c.av(-781115762), c.av(-781116104) });
                // From here on, many keys share one second-language text and differ only in their
                // first text. Changing that shared call changes the second-language output of
                // every such key at once.
                SoftLan.Add(c.av(-780961323), new string[] { c.av(-781115745), c.av(-781116104) });
                // Key matching in this table is exact. A Hashtable made with the default
                // constructor compares string keys with string.Equals, which is ordinal and
                // case-sensitive. A lookup key that differs from a stored key only in letter case
                // or in spaces therefore misses, and _GetLan hands that key back unchanged.
                SoftLan.Add(c.av(-780961349), new string[] { c.av(-781115538), c.av(-781116104) });
                SoftLan.Add(c.av(-781115535), new string[] { c.av(-780972761), c.av(-781116104) });
                SoftLan.Add(c.av(-781115571), new string[] { c.av(-780973320), c.av(-781116104) });
                SoftLan.Add(c.av(-781115559), new string[] { c.av(-780948971), c.av(-781116104) });
                SoftLan.Add(c.av(-781115563), new string[] { c.av(-781115615), c.av(-781116104) });
                SoftLan.Add(c.av(-781115600), new string[] { c.av(-780961646), c.av(-781116104) });
                SoftLan.Add(c.av(-781115636), new string[] { c.av(-781115624), c.av(-781116104) });
                SoftLan.Add(c.av(-781115625), new string[] { c.av(-780996396), c.av(-781116104) });
                SoftLan.Add(c.av(-781115421), new string[] { c.av(-781115393), c.av(-781116104) });
                SoftLan.Add(c.av(-781115442), new string[] { c.av(-781115430), c.av(-781116104) });
                SoftLan.Add(c.av(-781115475), new string[] { c.av(-781115463), c.av(-781116104) });
                SoftLan.Add(c.av(-781115508), new string[] { c.av(-780947138), c.av(-781116104) });
                // The first-text argument here, -781118479, was passed earlier for a key whose
                // second text is -781118528. That earlier key and this one therefore use the same
                // argument under the first setting and the fallback, and differ only under the
                // index-1 setting, where this key uses the run's shared -781116104.
                SoftLan.Add(c.av(-781115496), new string[] { c.av(-781118479), c.av(-781116104) });
                SoftLan.Add(c.av(-781115500), new string[] { c.av(-780990968), c.av(-781116104) });
                SoftLan.Add(c.av(-781117344), new string[] { c.av(-780960569), c.av(-781116104) });
                SoftLan.Add(c.av(-781117316), new string[] { c.av(-781116163), c.av(-781116104) });
                SoftLan.Add(c.av(-781117368), new string[] { c.av(-780928761), c.av(-781116104) });
                SoftLan.Add(c.av(-781117372), new string[] { c.av(-780934097), c.av(-781116104) });
                SoftLan.Add(c.av(-781117360), new string[] { c.av(-780956391), c.av(-781116104) });
                SoftLan.Add(c.av(-781117396), new string[] { c.av(-780933805), c.av(-781116104) });
                SoftLan.Add(c.av(-781117384), new string[] { c.av(-781116277), c.av(-781116104) });
                SoftLan.Add(c.av(-781117388), new string[] { c.av(-780941651), c.av(-781116104) });
                SoftLan.Add(c.av(-781117440), new string[] { c.av(-780932031), c.av(-781116104) });
                SoftLan.Add(c.av(-781117412), new string[] { c.av(-781046459), c.av(-781116104) });
                SoftLan.Add(c.av(-781117208), new string[] { c.av(-781117212), c.av(-781116104) });
                SoftLan.Add(c.av(-781117197), new string[] { c.av(-781116040), c.av(-781116104) });
                SoftLan.Add(c.av(-781117233), new string[] { c.av(-780956160), c.av(-781116104) });
                // The long run sharing -781116104 ends at the row above, and from here each key
                // has a second-text argument of its own again. Some still recur: -781117306 in the
                // next row and -781116978 a few rows below are each passed for exactly one further
                // key later on.
                SoftLan.Add(c.av(-781117221), new string[] { c.av(-781117225), c.av(-781117278) });
                SoftLan.Add(c.av(-781117249), new string[] { c.av(-781117301), c.av(-781117306) });
                SoftLan.Add(c.av(-780964785), new string[] { c.av(-781117295), c.av(-781117064) });
                SoftLan.Add(c.av(-781117096), new string[] { c.av(-781117100), c.av(-781117135) });
                SoftLan.Add(c.av(-781116947), new string[] { c.av(-781116935), c.av(-781116978) });
                SoftLan.Add(c.av(-781116963), new string[] { c.av(-781117015), c.av(-781117020) });
                SoftLan.Add(c.av(-781117007), new string[] { c.av(-781117043), c.av(-781117038) });
                SoftLan.Add(c.av(-781116814), new string[] { c.av(-781116850), c.av(-781116839) });
                SoftLan.Add(c.av(-781116842), new string[] { c.av(-781116894), c.av(-781116877) });
                SoftLan.Add(c.av(-781116902), new string[] { c.av(-781116906), c.av(-781116703) });
                SoftLan.Add(c.av(-781116678), new string[] { c.av(-781116682), c.av(-781116731) });
                SoftLan.Add(c.av(-781116713), new string[] { c.av(-781116765), c.av(-781116594) });
                SoftLan.Add(c.av(-781046247), new string[] { c.av(-781116649), c.av(-781116432) });
                SoftLan.Add(c.av(-781045928), new string[] { c.av(-781116503), c.av(-781116508) });
                SoftLan.Add(c.av(-781045932), new string[] { c.av(-781116495), c.av(-781116544) });
                SoftLan.Add(c.av(-780945791), new string[] { c.av(-781116528), c.av(-781116978) });
                // The second-text argument -781050429 is also passed for two later keys, and the
                // next row's pair, -781003766 and -781114302, is repeated in full much further
                // down. Each row makes three c.av calls, one for the key and one per text, whether
                // or not the argument was used before, so the first use of the class pays for
                // every call in the table.
                SoftLan.Add(c.av(-781114257), new string[] { c.av(-781114245), c.av(-781050429) });
                SoftLan.Add(c.av(-781114250), new string[] { c.av(-781003766), c.av(-781114302) });
                SoftLan.Add(c.av(-781114282), new string[] { c.av(-781114334), c.av(-781114319) });
                SoftLan.Add(c.av(-781114354), new string[] { c.av(-781114342), c.av(-781114143) });
                SoftLan.Add(c.av(-781114123), new string[] { c.av(-781114175), c.av(-781114158) });
                SoftLan.Add(c.av(-781114204), new string[] { c.av(-781114192), c.av(-781114239) });
                // This row and the next four pass the same second-text argument, -781114000, with
                // different keys and first texts. Nothing in this file checks that the rows of a
                // group agree, so a mistyped literal in one row shows only in that key's output
                // under the index-1 setting.
                SoftLan.Add(c.av(-781114221), new string[] { c.av(-781114001), c.av(-781114000) });
                SoftLan.Add(c.av(-781114047), new string[] { c.av(-781114019), c.av(-781114000) });
                SoftLan.Add(c.av(-781114066), new string[] { c.av(-781114054), c.av(-781114000) });
                SoftLan.Add(c.av(-781114101), new string[] { c.av(-781114105), c.av(-781114000) });
                SoftLan.Add(c.av(-781113880), new string[] { c.av(-781113884), c.av(-781114000) });
                SoftLan.Add(c.av(-781113867), new string[] { c.av(-781113919), c.av(-781050429) });
                SoftLan.Add(c.av(-781113892), new string[] { c.av(-781113944), c.av(-781113949) });
                // This is the first of two keys whose arrays pass -781113934 in both positions. If
                // only one position is edited, this key's index-1 output changes apart from its
                // other settings, and the later key with the same pair is left as it was.
                SoftLan.Add(c.av(-781135024), new string[] { c.av(-781113934), c.av(-781113934) });
                SoftLan.Add(c.av(-781135086), new string[] { c.av(-781113972), c.av(-781113781) });
                SoftLan.Add(c.av(-781135536), new string[] { c.av(-781113842), c.av(-781113621) });
                // The pair -781113663 and -781135831 recurs for a later key, and -781135831 alone
                // is the second text of one more key. The first texts of this row and the next
                // three are also passed again, with the common second text -781107819, for four
                // keys that sit together further down.
                SoftLan.Add(c.av(-781135686), new string[] { c.av(-781113663), c.av(-781135831) });
                SoftLan.Add(c.av(-781135820), new string[] { c.av(-781113636), c.av(-781113683) });
                SoftLan.Add(c.av(-781135690), new string[] { c.av(-781113714), c.av(-781113703) });
                SoftLan.Add(c.av(-780970735), new string[] { c.av(-781113496), c.av(-781113479) });
                // The second-text argument -781087489 is shared with one earlier row and one later
                // row, and those two have identical pairs. This key shares only the second text
                // with them, so it matches them under the index-1 setting alone.
                SoftLan.Add(c.av(-781135816), new string[] { c.av(-781113510), c.av(-781087489) });
                SoftLan.Add(c.av(-781113559), new string[] { c.av(-781113563), c.av(-781113546) });
                SoftLan.Add(c.av(-781135714), new string[] { c.av(-781113577), c.av(-781113394) });
                SoftLan.Add(c.av(-781135742), new string[] { c.av(-781113470), c.av(-781113455) });
                SoftLan.Add(c.av(-781135425), new string[] { c.av(-781115289), c.av(-781115334) });
                SoftLan.Add(c.av(-781115196), new string[] { c.av(-781135214), c.av(-781115184) });
                SoftLan.Add(c.av(-781135698), new string[] { c.av(-781115231), c.av(-781115212) });
                SoftLan.Add(c.av(-781115258), new string[] { c.av(-781115246), c.av(-781115035) });
                // This row's pair matches an earlier row exactly. In every row C# first evaluates
                // the key call, then the two text calls from left to right, and only then calls
                // Add. If any of the three calls throws, that row is never added and the type
                // initializer fails as a whole.
                SoftLan.Add(c.av(-781115057), new string[] { c.av(-781087516), c.av(-781087489) });
                SoftLan.Add(c.av(-781115045), new string[] { c.av(-781115049), c.av(-781115076) });
                SoftLan.Add(c.av(-781115129), new string[] { c.av(-781115117), c.av(-781114898) });
                SoftLan.Add(c.av(-781114885), new string[] { c.av(-781114889), c.av(-781114914) });
                SoftLan.Add(c.av(-781114952), new string[] { c.av(-781114956), c.av(-781114981) });
                SoftLan.Add(c.av(-781114768), new string[] { c.av(-781114804), c.av(-781114809) });
                SoftLan.Add(c.av(-781114796), new string[] { c.av(-781114848), c.av(-781114869) });
                SoftLan.Add(c.av(-781114656), new string[] { c.av(-781114628), c.av(-781114633) });
                SoftLan.Add(c.av(-781114684), new string[] { c.av(-781114672), c.av(-781114713) });
                SoftLan.Add(c.av(-781114726), new string[] { c.av(-781114730), c.av(-781117306) });
                SoftLan.Add(c.av(-781114527), new string[] { c.av(-781114499), c.av(-781114560) });
                SoftLan.Add(c.av(-781114582), new string[] { c.av(-781114586), c.av(-781114575) });
                SoftLan.Add(c.av(-781114611), new string[] { c.av(-781155204), c.av(-781114599) });
                SoftLan.Add(c.av(-781114603), new string[] { c.av(-781114399), c.av(-781114384) });
                SoftLan.Add(c.av(-781114422), new string[] { c.av(-781114426), c.av(-781114411) });
                SoftLan.Add(c.av(-781114462), new string[] { c.av(-781114434), c.av(-781114481) });
                SoftLan.Add(c.av(-781114479), new string[] { c.av(-781112211), c.av(-781112252) });
                // This row and the next share the second-text argument -781112318 but pass
                // different first texts, -781112267 and -781112085. The keys therefore differ
                // under the first setting, the fallback and the TW.ToTW setting, and coincide only
                // under the index-1 setting.
                SoftLan.Add(c.av(-781112263), new string[] { c.av(-781112267), c.av(-781112318) });
                SoftLan.Add(c.av(-781112289), new string[] { c.av(-781112085), c.av(-781112318) });
                SoftLan.Add(c.av(-781112076), new string[] { c.av(-781112128), c.av(-781112179) });
                SoftLan.Add(c.av(-781111990), new string[] { c.av(-781111994), c.av(-781135831) });
                SoftLan.Add(c.av(-781111983), new string[] { c.av(-781112019), c.av(-781112008) });
                SoftLan.Add(c.av(-781112012), new string[] { c.av(-781112064), c.av(-781112041) });
                SoftLan.Add(c.av(-781111824), new string[] { c.av(-781111860), c.av(-781111853) });
                SoftLan.Add(c.av(-781111879), new string[] { c.av(-781111883), c.av(-781111932) });
                SoftLan.Add(c.av(-781111914), new string[] { c.av(-781111710), c.av(-781111719) });
                // The pair -781111798 and -781111783 is repeated for two later keys, and
                // -781111798 is also the first text of one more key whose second text is
                // -781107819. The three keys with the full pair use the same arguments under every
                // setting.
                SoftLan.Add(c.av(-781111746), new string[] { c.av(-781111798), c.av(-781111783) });
                SoftLan.Add(c.av(-781111572), new string[] { c.av(-781111560), c.av(-781111853) });
                SoftLan.Add(c.av(-781111561), new string[] { c.av(-781111613), c.av(-781111594) });
                SoftLan.Add(c.av(-781111632), new string[] { c.av(-781111668), c.av(-781111653) });
                SoftLan.Add(c.av(-781111442), new string[] { c.av(-781111798), c.av(-781111783) });
                SoftLan.Add(c.av(-781111430), new string[] { c.av(-781111434), c.av(-781111594) });
                SoftLan.Add(c.av(-781111459), new string[] { c.av(-781111511), c.av(-781111492) });
                SoftLan.Add(c.av(-781111547), new string[] { c.av(-781111535), c.av(-781111328) });
                SoftLan.Add(c.av(-781111310), new string[] { c.av(-781111346), c.av(-781111343) });
                // -781111415, the first text here, is also the first text of two later keys that
                // share another second text, -781113092. Those two later keys match each other in
                // both positions, and they differ from this key only under the index-1 setting.
                SoftLan.Add(c.av(-781111363), new string[] { c.av(-781111415), c.av(-781111400) });
                SoftLan.Add(c.av(-781113236), new string[] { c.av(-781113224), c.av(-781113265) });
                SoftLan.Add(c.av(-781113306), new string[] { c.av(-781113294), c.av(-781113339) });
                SoftLan.Add(c.av(-781113120), new string[] { c.av(-781111415), c.av(-781113092) });
                SoftLan.Add(c.av(-781113151), new string[] { c.av(-781113123), c.av(-781113180) });
                SoftLan.Add(c.av(-781113190), new string[] { c.av(-781113194), c.av(-781112967) });
                SoftLan.Add(c.av(-781113021), new string[] { c.av(-781112993), c.av(-781113042) });
                SoftLan.Add(c.av(-781113027), new string[] { c.av(-781113079), c.av(-781112856) });
                SoftLan.Add(c.av(-781112889), new string[] { c.av(-781111415), c.av(-781113092) });
                SoftLan.Add(c.av(-781112877), new string[] { c.av(-781112913), c.av(-781112906) });
                SoftLan.Add(c.av(-781112725), new string[] { c.av(-781112729), c.av(-781112758) });
                SoftLan.Add(c.av(-781112738), new string[] { c.av(-781112790), c.av(-781112779) });
                SoftLan.Add(c.av(-781112602), new string[] { c.av(-781112590), c.av(-781112639) });
                SoftLan.Add(c.av(-781112623), new string[] { c.av(-781112659), c.av(-781112644) });
                // This row's second text, -781112471, and the next row's full pair recur for two
                // adjacent keys further down. The first text -781112494 of the row after next is
                // also reused much later, paired there with -781107819.
                SoftLan.Add(c.av(-781112690), new string[] { c.av(-781112678), c.av(-781112471) });
                SoftLan.Add(c.av(-781112476), new string[] { c.av(-781112464), c.av(-781112501) });
                SoftLan.Add(c.av(-781112506), new string[] { c.av(-781112494), c.av(-781112008) });
                SoftLan.Add(c.av(-781112543), new string[] { c.av(-781112515), c.av(-781112568) });
                SoftLan.Add(c.av(-781112574), new string[] { c.av(-781112546), c.av(-781112339) });
                SoftLan.Add(c.av(-781112328), new string[] { c.av(-781112332), c.av(-781112377) });
                SoftLan.Add(c.av(-781112363), new string[] { c.av(-781112415), c.av(-781112400) });
                SoftLan.Add(c.av(-781112446), new string[] { c.av(-781112418), c.av(-781110163) });
                SoftLan.Add(c.av(-781110149), new string[] { c.av(-781110153), c.av(-781110232) });
                SoftLan.Add(c.av(-781110267), new string[] { c.av(-781110255), c.av(-781110048) });
                SoftLan.Add(c.av(-781110032), new string[] { c.av(-781110068), c.av(-781110051) });
                SoftLan.Add(c.av(-781110097), new string[] { c.av(-781110085), c.av(-781110134) });
                SoftLan.Add(c.av(-781110118), new string[] { c.av(-781110122), c.av(-781109903) });
                SoftLan.Add(c.av(-781109923), new string[] { c.av(-781109975), c.av(-781109960) });
                SoftLan.Add(c.av(-781110007), new string[] { c.av(-781110011), c.av(-781109792) });
                SoftLan.Add(c.av(-781109809), new string[] { c.av(-781109797), c.av(-781109846) });
                SoftLan.Add(c.av(-781109827), new string[] { c.av(-781109879), c.av(-781109870) });
                SoftLan.Add(c.av(-781109696), new string[] { c.av(-781109668), c.av(-781109287) });
                // -781111191, the first text here, is also the first text of two later keys,
                // paired there with -781107904 and -781107819. Under the first setting all three
                // keys use the same argument, and only the index-1 setting separates them.
                SoftLan.Add(c.av(-781109347), new string[] { c.av(-781111191), c.av(-781111176) });
                SoftLan.Add(c.av(-781111224), new string[] { c.av(-781111228), c.av(-781111043) });
                SoftLan.Add(c.av(-781111122), new string[] { c.av(-781111110), c.av(-781111159) });
                SoftLan.Add(c.av(-781111142), new string[] { c.av(-781111146), c.av(-781110927) });
                SoftLan.Add(c.av(-781110957), new string[] { c.av(-781110993), c.av(-781110992) });
                SoftLan.Add(c.av(-781111036), new string[] { c.av(-781111024), c.av(-781110793) });
                SoftLan.Add(c.av(-781110827), new string[] { c.av(-781110879), c.av(-781110864) });
                SoftLan.Add(c.av(-781110905), new string[] { c.av(-781110893), c.av(-781110660) });
                SoftLan.Add(c.av(-781110700), new string[] { c.av(-781110752), c.av(-781110735) });
                SoftLan.Add(c.av(-781110784), new string[] { c.av(-781110756), c.av(-781110541) });
                SoftLan.Add(c.av(-781110616), new string[] { c.av(-781110620), c.av(-781110603) });
                SoftLan.Add(c.av(-781110629), new string[] { c.av(-781110633), c.av(-781110408) });
                SoftLan.Add(c.av(-781110451), new string[] { c.av(-781110439), c.av(-781110442) });
                SoftLan.Add(c.av(-781110474), new string[] { c.av(-781110526), c.av(-781110507) });
                SoftLan.Add(c.av(-781110278), new string[] { c.av(-781110282), c.av(-781110353) });
                // The pair -781110370 and -781108115 is repeated exactly for a key a few rows
                // below. The Hashtable stores each key as its own entry, so removing or replacing
                // one of them through the public field leaves the other in place.
                SoftLan.Add(c.av(-781110398), new string[] { c.av(-781110370), c.av(-781108115) });
                SoftLan.Add(c.av(-781108112), new string[] { c.av(-781108148), c.av(-781108181) });
                SoftLan.Add(c.av(-781108210), new string[] { c.av(-781108198), c.av(-781107991) });
                // Both positions here pass -781107982, so this key uses one argument for every
                // setting. To give it a separate second-language text, change only the second
                // argument, because _GetLan reads index 1 only for the third setting it tests.
                SoftLan.Add(c.av(-781107994), new string[] { c.av(-781107982), c.av(-781107982) });
                SoftLan.Add(c.av(-781108014), new string[] { c.av(-781108050), c.av(-781108035) });
                SoftLan.Add(c.av(-781108081), new string[] { c.av(-781108069), c.av(-781107858) });
                SoftLan.Add(c.av(-781107852), new string[] { c.av(-781111191), c.av(-781107904) });
                SoftLan.Add(c.av(-781107888), new string[] { c.av(-781110370), c.av(-781108115) });
                SoftLan.Add(c.av(-781107924), new string[] { c.av(-781107912), c.av(-781107961) });
                SoftLan.Add(c.av(-781107718), new string[] { c.av(-781107722), c.av(-781107759) });
                SoftLan.Add(c.av(-781107790), new string[] { c.av(-781107826), c.av(-781107819) });
                // This is the first row whose second text is -781107819. From here to the end of
                // the table it is the most common second-text argument, so it feeds the index-1
                // output of a large share of keys. This row's first text, -781111191, is also the
                // first text of two earlier rows.
                SoftLan.Add(c.av(-781107616), new string[] { c.av(-781111191), c.av(-781107819) });
                SoftLan.Add(c.av(-781107588), new string[] { c.av(-781107640), c.av(-781107819) });
                SoftLan.Add(c.av(-781107671), new string[] { c.av(-781107675), c.av(-781107819) });
                SoftLan.Add(c.av(-781107660), new string[] { c.av(-781107712), c.av(-781107819) });
                SoftLan.Add(c.av(-781107691), new string[] { c.av(-781107487), c.av(-781107819) });
                SoftLan.Add(c.av(-781107512), new string[] { c.av(-781107516), c.av(-781107819) });
                SoftLan.Add(c.av(-781107497), new string[] { c.av(-781107675), c.av(-781107819) });
                SoftLan.Add(c.av(-781107549), new string[] { c.av(-781107521), c.av(-781107819) });
                SoftLan.Add(c.av(-781107582), new string[] { c.av(-781107554), c.av(-781107819) });
                SoftLan.Add(c.av(-781107351), new string[] { c.av(-781107355), c.av(-781107344) });
                SoftLan.Add(c.av(-781107381), new string[] { c.av(-781107385), c.av(-781107374) });
                // -781050429 appears here as a second text for the third time in the table. The
                // next two rows share -781107440 as their second text, and the second of them is
                // repeated pair for pair much later.
                SoftLan.Add(c.av(-781107424), new string[] { c.av(-781107396), c.av(-781050429) });
                SoftLan.Add(c.av(-781107445), new string[] { c.av(-781107449), c.av(-781107440) });
                SoftLan.Add(c.av(-781107223), new string[] { c.av(-781107227), c.av(-781107440) });
                SoftLan.Add(c.av(-781107216), new string[] { c.av(-781111560), c.av(-781107252) });
                SoftLan.Add(c.av(-781107235), new string[] { c.av(-781107287), c.av(-781107274) });
                // The pair -781109146 and -781109135 recurs for two later keys. Nothing ties these
                // keys together at run time, so when this pair's second-language text must change,
                // every key that carries it has to be found by its argument values.
                SoftLan.Add(c.av(-781109142), new string[] { c.av(-781109146), c.av(-781109135) });
                SoftLan.Add(c.av(-781109170), new string[] { c.av(-781111511), c.av(-781109158) });
                // The pair -781109186 and -781109239 is used for this key and for three later
                // ones. -781109186 is also the first text of two more keys that have other second
                // texts, so those keys agree with this one only under the first setting, the
                // fallback and the TW.ToTW setting.
                SoftLan.Add(c.av(-781109214), new string[] { c.av(-781109186), c.av(-781109239) });
                SoftLan.Add(c.av(-781109242), new string[] { c.av(-781109230), c.av(-781109047) });
                SoftLan.Add(c.av(-781109076), new string[] { c.av(-781113663), c.av(-781135831) });
                SoftLan.Add(c.av(-781109064), new string[] { c.av(-781109068), c.av(-781107819) });
                SoftLan.Add(c.av(-781109105), new string[] { c.av(-781109093), c.av(-781112471) });
                SoftLan.Add(c.av(-781109098), new string[] { c.av(-781112464), c.av(-781112501) });
                SoftLan.Add(c.av(-781108894), new string[] { c.av(-781108866), c.av(-781108915) });
                SoftLan.Add(c.av(-781108902), new string[] { c.av(-781108906), c.av(-781108955) });
                SoftLan.Add(c.av(-781108941), new string[] { c.av(-781108977), c.av(-781108970) });
                SoftLan.Add(c.av(-781108738), new string[] { c.av(-781108790), c.av(-781108857) });
                // -781108646, this row's first text, is passed again near the end of the table for
                // a key paired with -781107819. That key therefore differs from this one only
                // under the index-1 setting.
                SoftLan.Add(c.av(-781108658), new string[] { c.av(-781108646), c.av(-781108651) });
                SoftLan.Add(c.av(-781108703), new string[] { c.av(-781108675), c.av(-781108736) });
                SoftLan.Add(c.av(-781108504), new string[] { c.av(-781108508), c.av(-781108481) });
                SoftLan.Add(c.av(-781108534), new string[] { c.av(-781108538), c.av(-781108573) });
                SoftLan.Add(c.av(-781108596), new string[] { c.av(-781108584), c.av(-781108589) });
                SoftLan.Add(c.av(-781108370), new string[] { c.av(-781108358), c.av(-781108405) });
                SoftLan.Add(c.av(-781108385), new string[] { c.av(-781109186), c.av(-781109239) });
                SoftLan.Add(c.av(-781108437), new string[] { c.av(-781108441), c.av(-781108470) });
                SoftLan.Add(c.av(-781132326), new string[] { c.av(-781108461), c.av(-781108274) });
                SoftLan.Add(c.av(-781132330), new string[] { c.av(-781108302), c.av(-781108345) });
                // Different keys may map to identical text pairs, as here and at 321. Lookups stay
                // independent because each key has its own array.
                SoftLan.Add(c.av(-781132353), new string[] { c.av(-780745629), c.av(-780745650) });
                // In this group of three, only this key has a pair of its own, -780745689 and
                // -780745712, and it sits between the two keys that repeat one pair.
                SoftLan.Add(c.av(-781132410), new string[] { c.av(-780745689), c.av(-780745712) });
                SoftLan.Add(c.av(-781132178), new string[] { c.av(-780745629), c.av(-780745650) });
                SoftLan.Add(c.av(-781132166), new string[] { c.av(-780745536), c.av(-780745557) });
                SoftLan.Add(c.av(-780745599), new string[] { c.av(-780745571), c.av(-780745350) });
                // A long run with the second text -781107819 starts here and lasts, with one
                // exception, until the row keyed by c.av(-780962554). Within the run several first
                // texts repeat. For example, -780745146 is used for two keys a few rows apart, so
                // those two keys coincide under every setting.
                SoftLan.Add(c.av(-780745405), new string[] { c.av(-780745377), c.av(-781107819) });
                SoftLan.Add(c.av(-780745420), new string[] { c.av(-780745472), c.av(-781107819) });
                SoftLan.Add(c.av(-780745225), new string[] { c.av(-780745277), c.av(-781107819) });
                SoftLan.Add(c.av(-780745298), new string[] { c.av(-780745286), c.av(-781107819) });
                SoftLan.Add(c.av(-780745313), new string[] { c.av(-780745109), c.av(-781107819) });
                SoftLan.Add(c.av(-780745142), new string[] { c.av(-780745146), c.av(-781107819) });
                SoftLan.Add(c.av(-780745177), new string[] { c.av(-780745165), c.av(-781107819) });
                SoftLan.Add(c.av(-780744968), new string[] { c.av(-780744972), c.av(-781107819) });
                SoftLan.Add(c.av(-780745007), new string[] { c.av(-780745043), c.av(-781107819) });
                SoftLan.Add(c.av(-780745026), new string[] { c.av(-780745078), c.av(-781107819) });
                SoftLan.Add(c.av(-780744849), new string[] { c.av(-780744837), c.av(-781107819) });
                SoftLan.Add(c.av(-780744880), new string[] { c.av(-780744916), c.av(-781107819) });
                SoftLan.Add(c.av(-780744949), new string[] { c.av(-780744953), c.av(-781107819) });
                SoftLan.Add(c.av(-780744736), new string[] { c.av(-780744708), c.av(-781107819) });
                SoftLan.Add(c.av(-780744741), new string[] { c.av(-780744745), c.av(-781107819) });
                SoftLan.Add(c.av(-780744772), new string[] { c.av(-780745146), c.av(-781107819) });
                SoftLan.Add(c.av(-780744824), new string[] { c.av(-780744828), c.av(-781107819) });
                SoftLan.Add(c.av(-780746645), new string[] { c.av(-780746649), c.av(-781107819) });
                // This is the only row in the surrounding run whose second text is not -781107819.
                // Its key has its own index-1 text, -780746393.
                SoftLan.Add(c.av(-780746634), new string[] { c.av(-780746686), c.av(-780746393) });
                SoftLan.Add(c.av(-780746144), new string[] { c.av(-780746116), c.av(-781107819) });
                SoftLan.Add(c.av(-780746207), new string[] { c.av(-780746179), c.av(-781107819) });
                SoftLan.Add(c.av(-780746214), new string[] { c.av(-780744828), c.av(-781107819) });
                SoftLan.Add(c.av(-780746218), new string[] { c.av(-780746014), c.av(-781107819) });
                SoftLan.Add(c.av(-780746041), new string[] { c.av(-780746029), c.av(-781107819) });
                SoftLan.Add(c.av(-780746076), new string[] { c.av(-780746064), c.av(-781107819) });
                SoftLan.Add(c.av(-780746091), new string[] { c.av(-780745887), c.av(-781107819) });
                SoftLan.Add(c.av(-780745916), new string[] { c.av(-780745904), c.av(-781107819) });
                SoftLan.Add(c.av(-780745931), new string[] { c.av(-780745983), c.av(-781107819) });
                SoftLan.Add(c.av(-780745756), new string[] { c.av(-780745744), c.av(-781107819) });
                SoftLan.Add(c.av(-780745763), new string[] { c.av(-780745815), c.av(-781107819) });
                // The first texts here and in the next row, -780746029 and -780745887, repeat
                // those of two rows a little above. All four of these rows have -781107819 as
                // their second text, so each key here has the same pair as an earlier key.
                SoftLan.Add(c.av(-780745804), new string[] { c.av(-780746029), c.av(-781107819) });
                SoftLan.Add(c.av(-780745856), new string[] { c.av(-780745887), c.av(-781107819) });
                SoftLan.Add(c.av(-780745828), new string[] { c.av(-780743576), c.av(-781107819) });
                SoftLan.Add(c.av(-780743605), new string[] { c.av(-780743609), c.av(-781107819) });
                SoftLan.Add(c.av(-780743654), new string[] { c.av(-780743658), c.av(-781107819) });
                SoftLan.Add(c.av(-780743435), new string[] { c.av(-780743487), c.av(-781107819) });
                // This row repeats the pair of the row two above, -780743658 and -781107819. The
                // two keys differ only in their key arguments.
                SoftLan.Add(c.av(-780743468), new string[] { c.av(-780743658), c.av(-781107819) });
                SoftLan.Add(c.av(-780743520), new string[] { c.av(-780743492), c.av(-781107819) });
                SoftLan.Add(c.av(-780743545), new string[] { c.av(-780743533), c.av(-781107819) });
                SoftLan.Add(c.av(-780743310), new string[] { c.av(-780743346), c.av(-781107819) });
                SoftLan.Add(c.av(-780743341), new string[] { c.av(-780743377), c.av(-781107819) });
                SoftLan.Add(c.av(-780743414), new string[] { c.av(-780743418), c.av(-781107819) });
                SoftLan.Add(c.av(-780743171), new string[] { c.av(-780743223), c.av(-781107819) });
                SoftLan.Add(c.av(-780743212), new string[] { c.av(-780743264), c.av(-781107819) });
                SoftLan.Add(c.av(-780743289), new string[] { c.av(-780743277), c.av(-781107819) });
                SoftLan.Add(c.av(-780743042), new string[] { c.av(-780743094), c.av(-781107819) });
                SoftLan.Add(c.av(-780743085), new string[] { c.av(-780743121), c.av(-781107819) });
                SoftLan.Add(c.av(-780743162), new string[] { c.av(-780743150), c.av(-781107819) });
                SoftLan.Add(c.av(-780742915), new string[] { c.av(-780742967), c.av(-781107819) });
                SoftLan.Add(c.av(-780742956), new string[] { c.av(-780743008), c.av(-781107819) });
                SoftLan.Add(c.av(-780743029), new string[] { c.av(-780743033), c.av(-781107819) });
                SoftLan.Add(c.av(-780742804), new string[] { c.av(-780742792), c.av(-781107819) });
                SoftLan.Add(c.av(-780742821), new string[] { c.av(-780742825), c.av(-781107819) });
                SoftLan.Add(c.av(-780742860), new string[] { c.av(-780742912), c.av(-781107819) });
                SoftLan.Add(c.av(-780742891), new string[] { c.av(-780742687), c.av(-781107819) });
                SoftLan.Add(c.av(-780742712), new string[] { c.av(-780742716), c.av(-781107819) });
                SoftLan.Add(c.av(-780742741), new string[] { c.av(-780742745), c.av(-781107819) });
                SoftLan.Add(c.av(-780742782), new string[] { c.av(-780742754), c.av(-781107819) });
                SoftLan.Add(c.av(-780744577), new string[] { c.av(-780744629), c.av(-781107819) });
                // This row and one row further down break the run with the second text -781020974,
                // and one row between them takes -780741525. Every other key around them uses
                // -781107819.
                SoftLan.Add(c.av(-780962554), new string[] { c.av(-780744670), c.av(-781020974) });
                SoftLan.Add(c.av(-780962354), new string[] { c.av(-780744695), c.av(-781107819) });
                SoftLan.Add(c.av(-780744674), new string[] { c.av(-780744470), c.av(-781107819) });
                SoftLan.Add(c.av(-780744499), new string[] { c.av(-780744487), c.av(-781107819) });
                SoftLan.Add(c.av(-780744538), new string[] { c.av(-780744526), c.av(-781107819) });
                SoftLan.Add(c.av(-780744553), new string[] { c.av(-780744349), c.av(-781107819) });
                SoftLan.Add(c.av(-780744376), new string[] { c.av(-780744380), c.av(-781107819) });
                SoftLan.Add(c.av(-780744443), new string[] { c.av(-780744431), c.av(-781107819) });
                SoftLan.Add(c.av(-780744198), new string[] { c.av(-780744202), c.av(-781107819) });
                SoftLan.Add(c.av(-780744239), new string[] { c.av(-780744275), c.av(-781107819) });
                SoftLan.Add(c.av(-780744306), new string[] { c.av(-780744294), c.av(-781107819) });
                SoftLan.Add(c.av(-780744069), new string[] { c.av(-780744073), c.av(-781107819) });
                SoftLan.Add(c.av(-780744150), new string[] { c.av(-780744154), c.av(-781107819) });
                SoftLan.Add(c.av(-780744187), new string[] { c.av(-780744175), c.av(-781107819) });
                SoftLan.Add(c.av(-780743996), new string[] { c.av(-780743984), c.av(-781107819) });
                SoftLan.Add(c.av(-780744055), new string[] { c.av(-780744154), c.av(-781107819) });
                SoftLan.Add(c.av(-780744059), new string[] { c.av(-780744047), c.av(-781107819) });
                SoftLan.Add(c.av(-780743816), new string[] { c.av(-780743820), c.av(-781107819) });
                SoftLan.Add(c.av(-780743851), new string[] { c.av(-780743903), c.av(-781107819) });
                SoftLan.Add(c.av(-780743910), new string[] { c.av(-780743914), c.av(-781107819) });
                SoftLan.Add(c.av(-780743715), new string[] { c.av(-780743767), c.av(-781107819) });
                SoftLan.Add(c.av(-780962334), new string[] { c.av(-780743804), c.av(-780741525) });
                SoftLan.Add(c.av(-780741530), new string[] { c.av(-780741518), c.av(-781107819) });
                SoftLan.Add(c.av(-780741541), new string[] { c.av(-780741545), c.av(-781107819) });
                // This row and the next pass the identical pair -780744526 and -781107819, which
                // also matches the row keyed by c.av(-780744538) earlier in this run. All three
                // keys therefore use the same arguments under every setting.
                SoftLan.Add(c.av(-780741574), new string[] { c.av(-780744526), c.av(-781107819) });
                SoftLan.Add(c.av(-780741578), new string[] { c.av(-780744526), c.av(-781107819) });
                SoftLan.Add(c.av(-780741630), new string[] { c.av(-780741602), c.av(-781020974) });
                SoftLan.Add(c.av(-780741399), new string[] { c.av(-780741403), c.av(-781107819) });
                SoftLan.Add(c.av(-780741436), new string[] { c.av(-780741424), c.av(-781107819) });
                // The two texts here are the same call, so this key gives the same output for
                // every language setting except the one that passes index 0 through TW.ToTW.
                SoftLan.Add(c.av(-780741465), new string[] { c.av(-781113934), c.av(-781113934) });
                // The run with the second text -781107819 continues to the row keyed by
                // c.av(-780742557). Several first texts in this stretch repeat earlier ones:
                // -780741001 appears twice here, and -781113663, -781113636, -781113714 and
                // -781113496 come from earlier keys that have other second texts.
                SoftLan.Add(c.av(-780741453), new string[] { c.av(-780741489), c.av(-781107819) });
                SoftLan.Add(c.av(-780741290), new string[] { c.av(-780741342), c.av(-781107819) });
                SoftLan.Add(c.av(-780741163), new string[] { c.av(-780741215), c.av(-781107819) });
                SoftLan.Add(c.av(-780741248), new string[] { c.av(-780741220), c.av(-781107819) });
                SoftLan.Add(c.av(-780740997), new string[] { c.av(-780741001), c.av(-781107819) });
                SoftLan.Add(c.av(-780741026), new string[] { c.av(-780741078), c.av(-781107819) });
                SoftLan.Add(c.av(-780741115), new string[] { c.av(-780741103), c.av(-781107819) });
                SoftLan.Add(c.av(-780740926), new string[] { c.av(-781113663), c.av(-781107819) });
                SoftLan.Add(c.av(-780740898), new string[] { c.av(-781113636), c.av(-781107819) });
                SoftLan.Add(c.av(-780740950), new string[] { c.av(-781113714), c.av(-781107819) });
                SoftLan.Add(c.av(-780740954), new string[] { c.av(-781113496), c.av(-781107819) });
                SoftLan.Add(c.av(-780740942), new string[] { c.av(-780740978), c.av(-781107819) });
                SoftLan.Add(c.av(-780740985), new string[] { c.av(-780740973), c.av(-781107819) });
                SoftLan.Add(c.av(-780740756), new string[] { c.av(-780740744), c.av(-781107819) });
                SoftLan.Add(c.av(-780740751), new string[] { c.av(-780740787), c.av(-781107819) });
                SoftLan.Add(c.av(-780740772), new string[] { c.av(-780741001), c.av(-781107819) });
                SoftLan.Add(c.av(-780955329), new string[] { c.av(-781112494), c.av(-781107819) });
                SoftLan.Add(c.av(-780955054), new string[] { c.av(-780740824), c.av(-781107819) });
                SoftLan.Add(c.av(-780954983), new string[] { c.av(-780740813), c.av(-781107819) });
                SoftLan.Add(c.av(-780954626), new string[] { c.av(-780740850), c.av(-781107819) });
                SoftLan.Add(c.av(-780740845), new string[] { c.av(-780740625), c.av(-781107819) });
                SoftLan.Add(c.av(-780740612), new string[] { c.av(-780740664), c.av(-781107819) });
                SoftLan.Add(c.av(-780740653), new string[] { c.av(-780740689), c.av(-781107819) });
                SoftLan.Add(c.av(-780740686), new string[] { c.av(-780740722), c.av(-781107819) });
                SoftLan.Add(c.av(-780740713), new string[] { c.av(-781002627), c.av(-781107819) });
                SoftLan.Add(c.av(-780742557), new string[] { c.av(-780742529), c.av(-781107819) });
                SoftLan.Add(c.av(-781133294), new string[] { c.av(-780742590), c.av(-780742619) });
                // -780742656 is the second text of this key and of one more further down. The
                // first text, -781114426, is shared with an earlier key whose second text is
                // -781114411.
                SoftLan.Add(c.av(-781000581), new string[] { c.av(-781114426), c.av(-780742656) });
                SoftLan.Add(c.av(-781133014), new string[] { c.av(-780947138), c.av(-780742636) });
                SoftLan.Add(c.av(-781130371), new string[] { c.av(-780742408), c.av(-780742409) });
                SoftLan.Add(c.av(-781130490), new string[] { c.av(-780742439), c.av(-780742488) });
                SoftLan.Add(c.av(-781130709), new string[] { c.av(-780742471), c.av(-780742474) });
                SoftLan.Add(c.av(-781130701), new string[] { c.av(-780742527), c.av(-780742502) });
                SoftLan.Add(c.av(-781130713), new string[] { c.av(-780742505), c.av(-780742304) });
                SoftLan.Add(c.av(-781130524), new string[] { c.av(-780742277), c.av(-780742328) });
                SoftLan.Add(c.av(-781130269), new string[] { c.av(-780742332), c.av(-780742315) });
                SoftLan.Add(c.av(-781130307), new string[] { c.av(-780742361), c.av(-780742392) });
                SoftLan.Add(c.av(-781130136), new string[] { c.av(-780742393), c.av(-780742174) });
                SoftLan.Add(c.av(-781130185), new string[] { c.av(-780742157), c.av(-780742182) });
                SoftLan.Add(c.av(-781129294), new string[] { c.av(-780742235), c.av(-780742220) });
                SoftLan.Add(c.av(-781128965), new string[] { c.av(-780742257), c.av(-780742246) });
                SoftLan.Add(c.av(-781128899), new string[] { c.av(-780742040), c.av(-780742045) });
                SoftLan.Add(c.av(-781126554), new string[] { c.av(-780742032), c.av(-780742069) });
                // This row's second text, -781114633, is shared with the row five below and with
                // one earlier key. The three keys have different first texts, so they agree only
                // under the index-1 setting.
                SoftLan.Add(c.av(-781126635), new string[] { c.av(-780742074), c.av(-781114633) });
                SoftLan.Add(c.av(-781128115), new string[] { c.av(-780742063), c.av(-780742110) });
                // The first texts of this row, of the row after next and of the row four below
                // (-781115624, -780990968 and -780996396) were used earlier in the run that shares
                // -781116104. Here they are paired with new second texts, so each new key matches
                // its earlier counterpart under the first setting and differs under the index-1
                // setting.
                SoftLan.Add(c.av(-781128103), new string[] { c.av(-781115624), c.av(-780742081) });
                SoftLan.Add(c.av(-781128141), new string[] { c.av(-780742133), c.av(-781185601) });
                SoftLan.Add(c.av(-781127966), new string[] { c.av(-780990968), c.av(-780742118) });
                SoftLan.Add(c.av(-781127971), new string[] { c.av(-780741908), c.av(-781114633) });
                SoftLan.Add(c.av(-781128056), new string[] { c.av(-780996396), c.av(-780741893) });
                SoftLan.Add(c.av(-781128060), new string[] { c.av(-780741943), c.av(-780741926) });
                SoftLan.Add(c.av(-781128048), new string[] { c.av(-780741975), c.av(-781088574) });
                SoftLan.Add(c.av(-780964362), new string[] { c.av(-780741958), c.av(-780742007) });
                SoftLan.Add(c.av(-781127715), new string[] { c.av(-780742011), c.av(-780742000) });
                SoftLan.Add(c.av(-781127778), new string[] { c.av(-780741780), c.av(-780741763) });
                SoftLan.Add(c.av(-781129662), new string[] { c.av(-780741809), c.av(-780741808) });
                SoftLan.Add(c.av(-781131580), new string[] { c.av(-780741850), c.av(-780741833) });
                SoftLan.Add(c.av(-781131395), new string[] { c.av(-780741881), c.av(-780741866) });
                // This row repeats the pair of the key c.av(-781109142), which comes back once
                // more further down. The next five rows alternate between pairs of their own and
                // pairs copied whole from three early keys.
                SoftLan.Add(c.av(-781131499), new string[] { c.av(-781109146), c.av(-781109135) });
                SoftLan.Add(c.av(-781131168), new string[] { c.av(-781116289), c.av(-780988733) });
                SoftLan.Add(c.av(-781131237), new string[] { c.av(-780741663), c.av(-780741636) });
                SoftLan.Add(c.av(-781131097), new string[] { c.av(-781116326), c.av(-780988719) });
                SoftLan.Add(c.av(-781130913), new string[] { c.av(-780741686), c.av(-780741671) });
                SoftLan.Add(c.av(-781130999), new string[] { c.av(-781116379), c.av(-781176823) });
                SoftLan.Add(c.av(-781131003), new string[] { c.av(-780741715), c.av(-780741698) });
                // The first texts of this row and the next three are first texts of earlier keys,
                // now paired with different second texts. Under the first setting, the fallback
                // and the TW.ToTW setting, these keys use the same arguments as those earlier
                // keys.
                SoftLan.Add(c.av(-781130756), new string[] { c.av(-780928761), c.av(-780741750) });
                SoftLan.Add(c.av(-781130808), new string[] { c.av(-780956391), c.av(-780741735) });
                SoftLan.Add(c.av(-781130834), new string[] { c.av(-781116040), c.av(-780741737) });
                SoftLan.Add(c.av(-781130856), new string[] { c.av(-781116206), c.av(-781185601) });
                SoftLan.Add(c.av(-781128592), new string[] { c.av(-780739481), c.av(-780739466) });
                SoftLan.Add(c.av(-781128617), new string[] { c.av(-780739517), c.av(-780739502) });
                SoftLan.Add(c.av(-780739539), new string[] { c.av(-780739527), c.av(-780739576) });
                SoftLan.Add(c.av(-781124245), new string[] { c.av(-780739557), c.av(-780742656) });
                SoftLan.Add(c.av(-781124205), new string[] { c.av(-780739390), c.av(-780739373) });
                SoftLan.Add(c.av(-781123984), new string[] { c.av(-780739419), c.av(-780739426) });
                // This row and the next two share the second text -780739279 and have different
                // first texts. Under the index-1 setting the three keys use one argument, and
                // under the first setting they use three.
                SoftLan.Add(c.av(-781124020), new string[] { c.av(-780739226), c.av(-780739279) });
                SoftLan.Add(c.av(-781124070), new string[] { c.av(-780739110), c.av(-780739279) });
                SoftLan.Add(c.av(-781124074), new string[] { c.av(-780739179), c.av(-780739279) });
                SoftLan.Add(c.av(-781123899), new string[] { c.av(-780739040), c.av(-780739017) });
                SoftLan.Add(c.av(-781123887), new string[] { c.av(-780739046), c.av(-780738847) });
                SoftLan.Add(c.av(-781123962), new string[] { c.av(-780738817), c.av(-780738880) });
                // This row and the eight after it share the second text -780988733, which is also
                // the second text of two earlier keys. The last of the nine takes the first text
                // -780742529, which was used earlier with -781107819.
                SoftLan.Add(c.av(-781123950), new string[] { c.av(-780738861), c.av(-780988733) });
                SoftLan.Add(c.av(-781123730), new string[] { c.av(-780738906), c.av(-780988733) });
                SoftLan.Add(c.av(-781123800), new string[] { c.av(-780738889), c.av(-780988733) });
                SoftLan.Add(c.av(-781123804), new string[] { c.av(-780738938), c.av(-780988733) });
                SoftLan.Add(c.av(-780738923), new string[] { c.av(-780738719), c.av(-780988733) });
                SoftLan.Add(c.av(-780738740), new string[] { c.av(-780738728), c.av(-780988733) });
                SoftLan.Add(c.av(-780738781), new string[] { c.av(-780738753), c.av(-780988733) });
                SoftLan.Add(c.av(-780738788), new string[] { c.av(-780738584), c.av(-780988733) });
                SoftLan.Add(c.av(-780738613), new string[] { c.av(-780742529), c.av(-780988733) });
                // This row repeats the pair -781111798 and -781111783 for the third time. The next
                // two rows share the second text -780738626 and have different first texts.
                SoftLan.Add(c.av(-780738617), new string[] { c.av(-781111798), c.av(-781111783) });
                SoftLan.Add(c.av(-780738605), new string[] { c.av(-780738641), c.av(-780738626) });
                SoftLan.Add(c.av(-780738688), new string[] { c.av(-780738660), c.av(-780738626) });
                // A shorter run with the second text -781107819 starts again here and lasts to the
                // row keyed by c.av(-780740170). Two rows break it: one repeats an earlier pair in
                // full, and one has its own second text, -780740471.
                SoftLan.Add(c.av(-780986611), new string[] { c.av(-780740507), c.av(-781107819) });
                SoftLan.Add(c.av(-780986599), new string[] { c.av(-780740594), c.av(-781107819) });
                SoftLan.Add(c.av(-780740381), new string[] { c.av(-780740353), c.av(-781107819) });
                SoftLan.Add(c.av(-780987634), new string[] { c.av(-781003766), c.av(-781114302) });
                SoftLan.Add(c.av(-780740398), new string[] { c.av(-781111798), c.av(-781107819) });
                SoftLan.Add(c.av(-780740434), new string[] { c.av(-780740422), c.av(-780740471) });
                SoftLan.Add(c.av(-780740477), new string[] { c.av(-780740449), c.av(-781107819) });
                SoftLan.Add(c.av(-780740226), new string[] { c.av(-780740278), c.av(-781107819) });
                SoftLan.Add(c.av(-780740261), new string[] { c.av(-780740265), c.av(-781107819) });
                SoftLan.Add(c.av(-780740300), new string[] { c.av(-780740352), c.av(-781107819) });
                SoftLan.Add(c.av(-780740335), new string[] { c.av(-780740115), c.av(-781107819) });
                SoftLan.Add(c.av(-780740150), new string[] { c.av(-780740154), c.av(-781107819) });
                SoftLan.Add(c.av(-780740139), new string[] { c.av(-780740191), c.av(-781107819) });
                SoftLan.Add(c.av(-780740170), new string[] { c.av(-780740222), c.av(-781107819) });
                // This row and the next three each reuse an earlier first text (-781115946,
                // -781116379, -781116495 and -781109186) with a new second text. Under the first
                // setting these keys match older keys, and under the index-1 setting they do not.
                SoftLan.Add(c.av(-780739989), new string[] { c.av(-781115946), c.av(-780739993) });
                SoftLan.Add(c.av(-780740024), new string[] { c.av(-781116379), c.av(-780740028) });
                SoftLan.Add(c.av(-780990508), new string[] { c.av(-781116495), c.av(-780740056) });
                SoftLan.Add(c.av(-780992070), new string[] { c.av(-781109186), c.av(-780740040) });
                // Four keys in this stretch, this one and the three that start two rows below,
                // share the second text -781112400. That argument is also the second text of two
                // keys early in the table.
                SoftLan.Add(c.av(-780991616), new string[] { c.av(-780740086), c.av(-781112400) });
                SoftLan.Add(c.av(-780989312), new string[] { c.av(-781116379), c.av(-780740071) });
                SoftLan.Add(c.av(-780989284), new string[] { c.av(-780739859), c.av(-781112400) });
                SoftLan.Add(c.av(-780989080), new string[] { c.av(-780739850), c.av(-781112400) });
                SoftLan.Add(c.av(-780989084), new string[] { c.av(-780739877), c.av(-781112400) });
                SoftLan.Add(c.av(-780967111), new string[] { c.av(-780739934), c.av(-780739919) });
                // This row starts a run that shares the second text -780739966 up to the row keyed
                // by c.av(-780736610). Three rows break it with their own second texts:
                // -780737263, -780737050 and -780736768.
                SoftLan.Add(c.av(-780967276), new string[] { c.av(-781108050), c.av(-780739966) });
                SoftLan.Add(c.av(-780964828), new string[] { c.av(-780739938), c.av(-780739966) });
                SoftLan.Add(c.av(-780964473), new string[] { c.av(-780739731), c.av(-780739966) });
                SoftLan.Add(c.av(-780964461), new string[] { c.av(-780739714), c.av(-780739966) });
                SoftLan.Add(c.av(-780964174), new string[] { c.av(-780739769), c.av(-780739966) });
                SoftLan.Add(c.av(-780964198), new string[] { c.av(-780739592), c.av(-780739966) });
                SoftLan.Add(c.av(-780964202), new string[] { c.av(-780739703), c.av(-780739966) });
                SoftLan.Add(c.av(-780963998), new string[] { c.av(-780737512), c.av(-780739966) });
                SoftLan.Add(c.av(-780963970), new string[] { c.av(-780737371), c.av(-780739966) });
                SoftLan.Add(c.av(-780737216), new string[] { c.av(-780737188), c.av(-780739966) });
                SoftLan.Add(c.av(-780737241), new string[] { c.av(-780737229), c.av(-780739966) });
                SoftLan.Add(c.av(-780737268), new string[] { c.av(-780737256), c.av(-780737263) });
                SoftLan.Add(c.av(-780737046), new string[] { c.av(-780740973), c.av(-780737050) });
                SoftLan.Add(c.av(-780737025), new string[] { c.av(-780737077), c.av(-780739966) });
                SoftLan.Add(c.av(-780737082), new string[] { c.av(-780737070), c.av(-780739966) });
                SoftLan.Add(c.av(-780737107), new string[] { c.av(-780737095), c.av(-780739966) });
                SoftLan.Add(c.av(-780737134), new string[] { c.av(-780736914), c.av(-780739966) });
                SoftLan.Add(c.av(-780736899), new string[] { c.av(-780736951), c.av(-780739966) });
                SoftLan.Add(c.av(-780736936), new string[] { c.av(-780736940), c.av(-780739966) });
                SoftLan.Add(c.av(-780736987), new string[] { c.av(-780736975), c.av(-780739966) });
                SoftLan.Add(c.av(-780737020), new string[] { c.av(-780737008), c.av(-780739966) });
                SoftLan.Add(c.av(-780736821), new string[] { c.av(-780736825), c.av(-780739966) });
                SoftLan.Add(c.av(-780736854), new string[] { c.av(-780736858), c.av(-780739966) });
                SoftLan.Add(c.av(-780736873), new string[] { c.av(-780736669), c.av(-780739966) });
                SoftLan.Add(c.av(-780736650), new string[] { c.av(-780736702), c.av(-780739966) });
                SoftLan.Add(c.av(-780736687), new string[] { c.av(-780736723), c.av(-780736768) });
                SoftLan.Add(c.av(-780736748), new string[] { c.av(-780736544), c.av(-780739966) });
                SoftLan.Add(c.av(-780736567), new string[] { c.av(-780736571), c.av(-780739966) });
                // This row and the four after it pass the same pair, -780736723 and -780739966.
                // The row three above also uses -780736723, but with -780736768, so of these six
                // keys it alone differs under the index-1 setting.
                SoftLan.Add(c.av(-780736594), new string[] { c.av(-780736723), c.av(-780739966) });
                SoftLan.Add(c.av(-780736582), new string[] { c.av(-780736723), c.av(-780739966) });
                SoftLan.Add(c.av(-780736586), new string[] { c.av(-780736723), c.av(-780739966) });
                SoftLan.Add(c.av(-780736638), new string[] { c.av(-780736723), c.av(-780739966) });
                SoftLan.Add(c.av(-780736610), new string[] { c.av(-780736723), c.av(-780739966) });
                // This row and the next have pairs of their own. A few rows down, the first texts
                // -780737077 and -780737070 from the run above are reused with new second texts.
                SoftLan.Add(c.av(-780738454), new string[] { c.av(-780738458), c.av(-780738355) });
                SoftLan.Add(c.av(-780738420), new string[] { c.av(-780738408), c.av(-780738221) });
                SoftLan.Add(c.av(-780738065), new string[] { c.av(-780738053), c.av(-781107819) });
                SoftLan.Add(c.av(-780738102), new string[] { c.av(-780737077), c.av(-780738106) });
                SoftLan.Add(c.av(-780738090), new string[] { c.av(-780737070), c.av(-780738142) });
                SoftLan.Add(c.av(-780738126), new string[] { c.av(-781155231), c.av(-780738162) });
                SoftLan.Add(c.av(-780738145), new string[] { c.av(-781109186), c.av(-781109239) });
                SoftLan.Add(c.av(-780737941), new string[] { c.av(-780737945), c.av(-781108915) });
                SoftLan.Add(c.av(-780737934), new string[] { c.av(-780737970), c.av(-780737959) });
                SoftLan.Add(c.av(-780737964), new string[] { c.av(-780738016), c.av(-780737989) });
                SoftLan.Add(c.av(-780963024), new string[] { c.av(-780737994), c.av(-780737819) });
                // This row and the nine after it share the second text -780737883. The last five
                // repeat this row's first text, -780737834 as well, so six keys in this run have
                // the whole pair in common.
                SoftLan.Add(c.av(-780962929), new string[] { c.av(-780737834), c.av(-780737883) });
                SoftLan.Add(c.av(-780963060), new string[] { c.av(-780737867), c.av(-780737883) });
                SoftLan.Add(c.av(-780963048), new string[] { c.av(-780737674), c.av(-780737883) });
                SoftLan.Add(c.av(-780963052), new string[] { c.av(-780737787), c.av(-780737883) });
                SoftLan.Add(c.av(-780962848), new string[] { c.av(-780737584), c.av(-780737883) });
                SoftLan.Add(c.av(-780735389), new string[] { c.av(-780737834), c.av(-780737883) });
                SoftLan.Add(c.av(-780735361), new string[] { c.av(-780737834), c.av(-780737883) });
                SoftLan.Add(c.av(-780735413), new string[] { c.av(-780737834), c.av(-780737883) });
                SoftLan.Add(c.av(-780735417), new string[] { c.av(-780737834), c.av(-780737883) });
                SoftLan.Add(c.av(-780735405), new string[] { c.av(-780737834), c.av(-780737883) });
                // Through the row keyed by c.av(-780735180), each key has a pair of its own,
                // except for one row that copies an early pair in full.
                SoftLan.Add(c.av(-780735441), new string[] { c.av(-780735429), c.av(-780735244) });
                SoftLan.Add(c.av(-780735359), new string[] { c.av(-780735331), c.av(-780735128) });
                SoftLan.Add(c.av(-780735135), new string[] { c.av(-780735107), c.av(-780735160) });
                SoftLan.Add(c.av(-780735167), new string[] { c.av(-781116906), c.av(-781116703) });
                SoftLan.Add(c.av(-780735139), new string[] { c.av(-780735191), c.av(-780735176) });
                SoftLan.Add(c.av(-780735180), new string[] { c.av(-780735232), c.av(-780735201) });
                // This pair, -781107227 and -781107440, and the pair two rows below, -781109186
                // and -781109239, are copies of earlier rows. Between them sits a key with a pair
                // of its own.
                SoftLan.Add(c.av(-780734996), new string[] { c.av(-781107227), c.av(-781107440) });
                SoftLan.Add(c.av(-780734984), new string[] { c.av(-780734988), c.av(-780735025) });
                SoftLan.Add(c.av(-780735014), new string[] { c.av(-781109186), c.av(-781109239) });
                // This row and the thirteen after it share the second text -780735055, and each
                // has a first text of its own. These keys therefore agree only under the index-1
                // setting.
                SoftLan.Add(c.av(-780735018), new string[] { c.av(-780735070), c.av(-780735055) });
                SoftLan.Add(c.av(-780735089), new string[] { c.av(-780735077), c.av(-780735055) });
                SoftLan.Add(c.av(-780735082), new string[] { c.av(-780734878), c.av(-780735055) });
                SoftLan.Add(c.av(-780734881), new string[] { c.av(-780734933), c.av(-780735055) });
                SoftLan.Add(c.av(-780734918), new string[] { c.av(-780734922), c.av(-780735055) });
                SoftLan.Add(c.av(-780734971), new string[] { c.av(-780734959), c.av(-780735055) });
                SoftLan.Add(c.av(-780734738), new string[] { c.av(-780734726), c.av(-780735055) });
                SoftLan.Add(c.av(-780734729), new string[] { c.av(-780734781), c.av(-780735055) });
                SoftLan.Add(c.av(-780734768), new string[] { c.av(-780734804), c.av(-780735055) });
                SoftLan.Add(c.av(-780734795), new string[] { c.av(-780734847), c.av(-780735055) });
                SoftLan.Add(c.av(-780734614), new string[] { c.av(-780734618), c.av(-780735055) });
                SoftLan.Add(c.av(-780734709), new string[] { c.av(-780734713), c.av(-780735055) });
                SoftLan.Add(c.av(-780734470), new string[] { c.av(-780734474), c.av(-780735055) });
                SoftLan.Add(c.av(-780734551), new string[] { c.av(-780734555), c.av(-780735055) });
                // The last run with the second text -781107819 starts here and continues to the
                // final entry. A handful of rows break it, either with second texts of their own
                // or with a pair copied in full from an earlier key.
                SoftLan.Add(c.av(-780734588), new string[] { c.av(-780734576), c.av(-781107819) });
                SoftLan.Add(c.av(-780736409), new string[] { c.av(-780736397), c.av(-781107819) });
                SoftLan.Add(c.av(-780736468), new string[] { c.av(-780736456), c.av(-781107819) });
                SoftLan.Add(c.av(-780736461), new string[] { c.av(-780736497), c.av(-781107819) });
                SoftLan.Add(c.av(-780736482), new string[] { c.av(-780736278), c.av(-781107819) });
                SoftLan.Add(c.av(-780736283), new string[] { c.av(-780736271), c.av(-781107819) });
                SoftLan.Add(c.av(-780736320), new string[] { c.av(-780736292), c.av(-781107819) });
                SoftLan.Add(c.av(-780736341), new string[] { c.av(-780736345), c.av(-781107819) });
                SoftLan.Add(c.av(-780736332), new string[] { c.av(-780736384), c.av(-781107819) });
                SoftLan.Add(c.av(-780736183), new string[] { c.av(-780736187), c.av(-781107819) });
                SoftLan.Add(c.av(-780736206), new string[] { c.av(-780736242), c.av(-781107819) });
                SoftLan.Add(c.av(-780736031), new string[] { c.av(-780736003), c.av(-780736064) });
                SoftLan.Add(c.av(-780736043), new string[] { c.av(-780736095), c.av(-781107819) });
                SoftLan.Add(c.av(-780736112), new string[] { c.av(-780735892), c.av(-780735875) });
                SoftLan.Add(c.av(-780735923), new string[] { c.av(-780735911), c.av(-780735956) });
                SoftLan.Add(c.av(-780735952), new string[] { c.av(-780735988), c.av(-780735761) });
                SoftLan.Add(c.av(-780735757), new string[] { c.av(-780735793), c.av(-781107819) });
                SoftLan.Add(c.av(-780735858), new string[] { c.av(-780735846), c.av(-780735623) });
                // The pair -781109146 and -781109135 appears here for the third time in the table.
                SoftLan.Add(c.av(-780735652), new string[] { c.av(-781109146), c.av(-781109135) });
                SoftLan.Add(c.av(-780735704), new string[] { c.av(-780735708), c.av(-781107819) });
                // The first texts of this row and the next two (-781118586, -781115946 and
                // -781116379) are reused once more, now with -781107819 as the second text. Each
                // of them appeared earlier paired with other second texts.
                SoftLan.Add(c.av(-780735681), new string[] { c.av(-781118586), c.av(-781107819) });
                SoftLan.Add(c.av(-780735733), new string[] { c.av(-781115946), c.av(-781107819) });
                SoftLan.Add(c.av(-780735737), new string[] { c.av(-781116379), c.av(-781107819) });
                SoftLan.Add(c.av(-780735725), new string[] { c.av(-780735505), c.av(-781107819) });
                SoftLan.Add(c.av(-780735490), new string[] { c.av(-780735542), c.av(-781107819) });
                SoftLan.Add(c.av(-780735527), new string[] { c.av(-780735531), c.av(-781107819) });
                SoftLan.Add(c.av(-780735584), new string[] { c.av(-780735556), c.av(-781107819) });
                SoftLan.Add(c.av(-780735561), new string[] { c.av(-781113944), c.av(-781107819) });
                SoftLan.Add(c.av(-780735613), new string[] { c.av(-781109186), c.av(-781107819) });
                SoftLan.Add(c.av(-780735585), new string[] { c.av(-780733333), c.av(-781107819) });
                SoftLan.Add(c.av(-780733338), new string[] { c.av(-780733326), c.av(-781107819) });
                SoftLan.Add(c.av(-780733363), new string[] { c.av(-781108646), c.av(-781107819) });
                // The row below pairs an earlier first text with -781107819, just as this one
                // does. That first text, -781111560, was used twice before with other second
                // texts.
                SoftLan.Add(c.av(-780733351), new string[] { c.av(-780733355), c.av(-781107819) });
                // This is the last entry. New entries go inside the if block, and the rules above
                // on unique keys and two-element arrays still apply.
                SoftLan.Add(c.av(-780733408), new string[] { c.av(-781111560), c.av(-781107819) });
            }
        }

        /// <summary>
        /// Returns the text for key ID in the language set on InitCompany.Company. A null ID makes
        /// the Hashtable indexer throw ArgumentNullException. An ID that is not in the table is
        /// given back as it is.
        /// </summary>
        public static string _GetLan(string ID)
        {
            // The company settings are read on every call, so a change to the company language
            // affects the next lookup without restarting anything.
            InitCompany.CompanyStruct company = InitCompany.Company;
            // The cast succeeds for every entry added in the static constructor. An entry of
            // another type added later through the public field would throw InvalidCastException
            // here.
            string[] TWs = (string[])SoftLan[ID];
            // Two cases reach this return: a key that was never added, for which the Hashtable
            // indexer gives null, and a key that was added with a null value through the public
            // field, since Hashtable accepts null values. In both cases the ID itself is returned;
            // for example, an unknown key comes back as that same string. This check runs before
            // company.Language is read, so a null Language throws only for keys that are in the
            // table, while InitCompany.Company is still read on every call.
            if (TWs == null)
                return ID;
            // A null Language throws NullReferenceException here. ToLower uses the current thread
            // culture, so the comparisons below can depend on that culture for letters that change
            // case in it.
            string lan = company.Language.ToLower();
            // The three settings are tested in this order, and the first match wins. Any setting
            // not listed falls through to index 0, so an unknown or empty language still yields
            // the first text rather than failing.
            if (lan == c.av(-780987045))
                return TWs[0];
            // Only this setting passes the first text through TW.ToTW. The table holds no separate
            // third text for it, so index 0 is the source for both this setting and the one above.
            if (lan == c.av(-780987063))
                return TW.ToTW(TWs[0]);
            // This is the only branch that reads index 1. For keys whose second text is
            // string.Empty, this returns an empty string.
            if (lan == c.av(-780987070))
                return TWs[1];
            // This is the fallback for any language value not matched above, for example an empty
            // one. It gives the same result as the first branch.
            return TWs[0];
        }


    }

}
