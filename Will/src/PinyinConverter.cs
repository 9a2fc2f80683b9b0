/// <summary>
/// Turns Chinese text into pinyin, either as full syllables or as their first letters. Both public
/// methods encode the input with the GB2312 code page and fold each two-byte character into a
/// negative integer. They pass that integer to conversion, which finds the syllable in a table the
/// static constructor fills once. The table stores only the code at which each syllable's span
/// begins, and conversion steps down from a code to the nearest key at or below it. Single bytes
/// pass through unchanged as characters, while two-byte codes outside the table's span come back
/// empty and drop out of the output.
/// </summary>
public static class PinyinConverter{
    // 汉字拼音的hash表，key为汉字双字节编码换算出的整数（每个拼音区间的起始编码）。
    private static System.Collections.Hashtable _table = new System.Collections.Hashtable();

    /// <summary>
    /// Runs once, before either public method first reads the table, so conversion always sees it
    /// full. Hashtable.Add throws on a repeated key, so each code may appear only once, though two
    /// keys may share a syllable. A key starts a span that runs up to the next larger key minus
    /// one: with -20319 "A" and -20317 "Ai", the codes -20319 and -20318 both read as "A". A new
    /// key splits the span it falls into, and the order of the Add calls doesn't matter.
    /// </summary>
    static PinyinConverter() {
        // This is the smallest key, and conversion's lower bound test uses the same value, so the
        // two must change together.
        _table.Add(-20319, "A");
        _table.Add(-20317, "Ai");
        _table.Add(-20304, "An");
        _table.Add(-20295, "Ang");
        _table.Add(-20292, "Ao");
        _table.Add(-20283, "Ba");
        _table.Add(-20265, "Bai");
        _table.Add(-20257, "Ban");
        _table.Add(-20242, "Bang");
        _table.Add(-20230, "Bao");
        _table.Add(-20051, "Bei");
        _table.Add(-20036, "Ben");
        _table.Add(-20032, "Beng");
        _table.Add(-20026, "Bi");
        _table.Add(-20002, "Bian");
        _table.Add(-19990, "Biao");
        _table.Add(-19986, "Bie");
        _table.Add(-19982, "Bin");
        _table.Add(-19976, "Bing");
        _table.Add(-19805, "Bo");
        _table.Add(-19784, "Bu");
        _table.Add(-19775, "Ca");
        _table.Add(-19774, "Cai");
        _table.Add(-19763, "Can");
        _table.Add(-19756, "Cang");
        _table.Add(-19751, "Cao");
        _table.Add(-19746, "Ce");
        _table.Add(-19741, "Ceng");
        _table.Add(-19739, "Cha");
        _table.Add(-19728, "Chai");
        _table.Add(-19725, "Chan");
        _table.Add(-19715, "Chang");
        _table.Add(-19540, "Chao");
        _table.Add(-19531, "Che");
        _table.Add(-19525, "Chen");
        _table.Add(-19515, "Cheng");
        _table.Add(-19500, "Chi");
        _table.Add(-19484, "Chong");
        _table.Add(-19479, "Chou");
        _table.Add(-19467, "Chu");
        _table.Add(-19289, "Chuai");
        _table.Add(-19288, "Chuan");
        _table.Add(-19281, "Chuang");
        _table.Add(-19275, "Chui");
        _table.Add(-19270, "Chun");
        _table.Add(-19263, "Chuo");
        _table.Add(-19261, "Ci");
        _table.Add(-19249, "Cong");
        _table.Add(-19243, "Cou");
        _table.Add(-19242, "Cu");
        _table.Add(-19238, "Cuan");
        _table.Add(-19235, "Cui");
        _table.Add(-19227, "Cun");
        _table.Add(-19224, "Cuo");
        _table.Add(-19218, "Da");
        _table.Add(-19212, "Dai");
        _table.Add(-19038, "Dan");
        _table.Add(-19023, "Dang");
        _table.Add(-19018, "Dao");
        _table.Add(-19006, "De");
        _table.Add(-19003, "Deng");
        _table.Add(-18996, "Di");
        _table.Add(-18977, "Dian");
        _table.Add(-18961, "Diao");
        _table.Add(-18952, "Die");
        _table.Add(-18783, "Ding");
        _table.Add(-18774, "Diu");
        _table.Add(-18773, "Dong");
        _table.Add(-18763, "Dou");
        _table.Add(-18756, "Du");
        _table.Add(-18741, "Duan");
        _table.Add(-18735, "Dui");
        _table.Add(-18731, "Dun");
        _table.Add(-18722, "Duo");
        _table.Add(-18710, "E");
        _table.Add(-18697, "En");
        _table.Add(-18696, "Er");
        _table.Add(-18526, "Fa");
        _table.Add(-18518, "Fan");
        _table.Add(-18501, "Fang");
        _table.Add(-18490, "Fei");
        _table.Add(-18478, "Fen");
        _table.Add(-18463, "Feng");
        _table.Add(-18448, "Fo");
        _table.Add(-18447, "Fou");
        _table.Add(-18446, "Fu");
        _table.Add(-18239, "Ga");
        _table.Add(-18237, "Gai");
        _table.Add(-18231, "Gan");
        _table.Add(-18220, "Gang");
        _table.Add(-18211, "Gao");
        _table.Add(-18201, "Ge");
        _table.Add(-18184, "Gei");
        _table.Add(-18183, "Gen");
        _table.Add(-18181, "Geng");
        _table.Add(-18012, "Gong");
        _table.Add(-17997, "Gou");
        _table.Add(-17988, "Gu");
        _table.Add(-17970, "Gua");
        _table.Add(-17964, "Guai");
        _table.Add(-17961, "Guan");
        _table.Add(-17950, "Guang");
        _table.Add(-17947, "Gui");
        _table.Add(-17931, "Gun");
        _table.Add(-17928, "Guo");
        _table.Add(-17922, "Ha");
        _table.Add(-17759, "Hai");
        _table.Add(-17752, "Han");
        _table.Add(-17733, "Hang");
        _table.Add(-17730, "Hao");
        _table.Add(-17721, "He");
        _table.Add(-17703, "Hei");
        _table.Add(-17701, "Hen");
        _table.Add(-17697, "Heng");
        _table.Add(-17692, "Hong");
        _table.Add(-17683, "Hou");
        _table.Add(-17676, "Hu");
        _table.Add(-17496, "Hua");
        _table.Add(-17487, "Huai");
        _table.Add(-17482, "Huan");
        _table.Add(-17468, "Huang");
        _table.Add(-17454, "Hui");
        _table.Add(-17433, "Hun");
        _table.Add(-17427, "Huo");
        _table.Add(-17417, "Ji");
        _table.Add(-17202, "Jia");
        _table.Add(-17185, "Jian");
        _table.Add(-16983, "Jiang");
        _table.Add(-16970, "Jiao");
        _table.Add(-16942, "Jie");
        _table.Add(-16915, "Jin");
        _table.Add(-16733, "Jing");
        _table.Add(-16708, "Jiong");
        _table.Add(-16706, "Jiu");
        _table.Add(-16689, "Ju");
        _table.Add(-16664, "Juan");
        _table.Add(-16657, "Jue");
        _table.Add(-16647, "Jun");
        _table.Add(-16474, "Ka");
        _table.Add(-16470, "Kai");
        _table.Add(-16465, "Kan");
        _table.Add(-16459, "Kang");
        _table.Add(-16452, "Kao");
        _table.Add(-16448, "Ke");
        _table.Add(-16433, "Ken");
        _table.Add(-16429, "Keng");
        _table.Add(-16427, "Kong");
        _table.Add(-16423, "Kou");
        _table.Add(-16419, "Ku");
        _table.Add(-16412, "Kua");
        _table.Add(-16407, "Kuai");
        _table.Add(-16403, "Kuan");
        _table.Add(-16401, "Kuang");
        _table.Add(-16393, "Kui");
        _table.Add(-16220, "Kun");
        _table.Add(-16216, "Kuo");
        _table.Add(-16212, "La");
        _table.Add(-16205, "Lai");
        _table.Add(-16202, "Lan");
        _table.Add(-16187, "Lang");
        _table.Add(-16180, "Lao");
        _table.Add(-16171, "Le");
        _table.Add(-16169, "Lei");
        _table.Add(-16158, "Leng");
        _table.Add(-16155, "Li");
        _table.Add(-15959, "Lia");
        _table.Add(-15958, "Lian");
        _table.Add(-15944, "Liang");
        _table.Add(-15933, "Liao");
        _table.Add(-15920, "Lie");
        _table.Add(-15915, "Lin");
        _table.Add(-15903, "Ling");
        _table.Add(-15889, "Liu");
        _table.Add(-15878, "Long");
        _table.Add(-15707, "Lou");
        _table.Add(-15701, "Lu");
        _table.Add(-15681, "Lv");
        _table.Add(-15667, "Luan");
        _table.Add(-15661, "Lue");
        _table.Add(-15659, "Lun");
        _table.Add(-15652, "Luo");
        _table.Add(-15640, "Ma");
        _table.Add(-15631, "Mai");
        _table.Add(-15625, "Man");
        _table.Add(-15454, "Mang");
        _table.Add(-15448, "Mao");
        _table.Add(-15436, "Me");
        _table.Add(-15435, "Mei");
        _table.Add(-15419, "Men");
        _table.Add(-15416, "Meng");
        _table.Add(-15408, "Mi");
        _table.Add(-15394, "Mian");
        _table.Add(-15385, "Miao");
        _table.Add(-15377, "Mie");
        _table.Add(-15375, "Min");
        _table.Add(-15369, "Ming");
        _table.Add(-15363, "Miu");
        _table.Add(-15362, "Mo");
        _table.Add(-15183, "Mou");
        _table.Add(-15180, "Mu");
        _table.Add(-15165, "Na");
        _table.Add(-15158, "Nai");
        _table.Add(-15153, "Nan");
        _table.Add(-15150, "Nang");
        _table.Add(-15149, "Nao");
        _table.Add(-15144, "Ne");
        _table.Add(-15143, "Nei");
        _table.Add(-15141, "Nen");
        _table.Add(-15140, "Neng");
        _table.Add(-15139, "Ni");
        _table.Add(-15128, "Nian");
        _table.Add(-15121, "Niang");
        _table.Add(-15119, "Niao");
        _table.Add(-15117, "Nie");
        _table.Add(-15110, "Nin");
        _table.Add(-15109, "Ning");
        _table.Add(-14941, "Niu");
        _table.Add(-14937, "Nong");
        _table.Add(-14933, "Nu");
        _table.Add(-14930, "Nv");
        _table.Add(-14929, "Nuan");
        _table.Add(-14928, "Nue");
        _table.Add(-14926, "Nuo");
        _table.Add(-14922, "O");
        _table.Add(-14921, "Ou");
        _table.Add(-14914, "Pa");
        _table.Add(-14908, "Pai");
        _table.Add(-14902, "Pan");
        _table.Add(-14894, "Pang");
        _table.Add(-14889, "Pao");
        _table.Add(-14882, "Pei");
        _table.Add(-14873, "Pen");
        _table.Add(-14871, "Peng");
        _table.Add(-14857, "Pi");
        _table.Add(-14678, "Pian");
        _table.Add(-14674, "Piao");
        _table.Add(-14670, "Pie");
        _table.Add(-14668, "Pin");
        _table.Add(-14663, "Ping");
        _table.Add(-14654, "Po");
        _table.Add(-14645, "Pu");
        _table.Add(-14630, "Qi");
        _table.Add(-14594, "Qia");
        _table.Add(-14429, "Qian");
        _table.Add(-14407, "Qiang");
        _table.Add(-14399, "Qiao");
        _table.Add(-14384, "Qie");
        _table.Add(-14379, "Qin");
        _table.Add(-14368, "Qing");
        _table.Add(-14355, "Qiong");
        _table.Add(-14353, "Qiu");
        _table.Add(-14345, "Qu");
        _table.Add(-14170, "Quan");
        _table.Add(-14159, "Que");
        _table.Add(-14151, "Qun");
        _table.Add(-14149, "Ran");
        _table.Add(-14145, "Rang");
        _table.Add(-14140, "Rao");
        _table.Add(-14137, "Re");
        _table.Add(-14135, "Ren");
        _table.Add(-14125, "Reng");
        _table.Add(-14123, "Ri");
        _table.Add(-14122, "Rong");
        _table.Add(-14112, "Rou");
        _table.Add(-14109, "Ru");
        _table.Add(-14099, "Ruan");
        _table.Add(-14097, "Rui");
        _table.Add(-14094, "Run");
        _table.Add(-14092, "Ruo");
        _table.Add(-14090, "Sa");
        _table.Add(-14087, "Sai");
        _table.Add(-14083, "San");
        _table.Add(-13917, "Sang");
        _table.Add(-13914, "Sao");
        _table.Add(-13910, "Se");
        _table.Add(-13907, "Sen");
        _table.Add(-13906, "Seng");
        _table.Add(-13905, "Sha");
        _table.Add(-13896, "Shai");
        _table.Add(-13894, "Shan");
        _table.Add(-13878, "Shang");
        _table.Add(-13870, "Shao");
        _table.Add(-13859, "She");
        _table.Add(-13847, "Shen");
        _table.Add(-13831, "Sheng");
        _table.Add(-13658, "Shi");
        _table.Add(-13611, "Shou");
        _table.Add(-13601, "Shu");
        _table.Add(-13406, "Shua");
        _table.Add(-13404, "Shuai");
        _table.Add(-13400, "Shuan");
        _table.Add(-13398, "Shuang");
        _table.Add(-13395, "Shui");
        _table.Add(-13391, "Shun");
        _table.Add(-13387, "Shuo");
        _table.Add(-13383, "Si");
        _table.Add(-13367, "Song");
        _table.Add(-13359, "Sou");
        _table.Add(-13356, "Su");
        _table.Add(-13343, "Suan");
        _table.Add(-13340, "Sui");
        _table.Add(-13329, "Sun");
        _table.Add(-13326, "Suo");
        _table.Add(-13318, "Ta");
        _table.Add(-13147, "Tai");
        _table.Add(-13138, "Tan");
        _table.Add(-13120, "Tang");
        _table.Add(-13107, "Tao");
        _table.Add(-13096, "Te");
        _table.Add(-13095, "Teng");
        _table.Add(-13091, "Ti");
        _table.Add(-13076, "Tian");
        _table.Add(-13068, "Tiao");
        _table.Add(-13063, "Tie");
        _table.Add(-13060, "Ting");
        _table.Add(-12888, "Tong");
        _table.Add(-12875, "Tou");
        _table.Add(-12871, "Tu");
        _table.Add(-12860, "Tuan");
        _table.Add(-12858, "Tui");
        _table.Add(-12852, "Tun");
        _table.Add(-12849, "Tuo");
        _table.Add(-12838, "Wa");
        _table.Add(-12831, "Wai");
        _table.Add(-12829, "Wan");
        _table.Add(-12812, "Wang");
        _table.Add(-12802, "Wei");
        _table.Add(-12607, "Wen");
        _table.Add(-12597, "Weng");
        _table.Add(-12594, "Wo");
        _table.Add(-12585, "Wu");
        _table.Add(-12556, "Xi");
        _table.Add(-12359, "Xia");
        _table.Add(-12346, "Xian");
        _table.Add(-12320, "Xiang");
        _table.Add(-12300, "Xiao");
        _table.Add(-12120, "Xie");
        _table.Add(-12099, "Xin");
        _table.Add(-12089, "Xing");
        _table.Add(-12074, "Xiong");
        _table.Add(-12067, "Xiu");
        _table.Add(-12058, "Xu");
        _table.Add(-12039, "Xuan");
        _table.Add(-11867, "Xue");
        _table.Add(-11861, "Xun");
        _table.Add(-11847, "Ya");
        _table.Add(-11831, "Yan");
        _table.Add(-11798, "Yang");
        _table.Add(-11781, "Yao");
        _table.Add(-11604, "Ye");
        _table.Add(-11589, "Yi");
        _table.Add(-11536, "Yin");
        _table.Add(-11358, "Ying");
        _table.Add(-11340, "Yo");
        _table.Add(-11339, "Yong");
        _table.Add(-11324, "You");
        _table.Add(-11303, "Yu");
        _table.Add(-11097, "Yuan");
        _table.Add(-11077, "Yue");
        _table.Add(-11067, "Yun");
        _table.Add(-11055, "Za");
        _table.Add(-11052, "Zai");
        _table.Add(-11045, "Zan");
        _table.Add(-11041, "Zang");
        _table.Add(-11038, "Zao");
        _table.Add(-11024, "Ze");
        _table.Add(-11020, "Zei");
        _table.Add(-11019, "Zen");
        _table.Add(-11018, "Zeng");
        _table.Add(-11014, "Zha");
        _table.Add(-10838, "Zhai");
        _table.Add(-10832, "Zhan");
        _table.Add(-10815, "Zhang");
        _table.Add(-10800, "Zhao");
        _table.Add(-10790, "Zhe");
        _table.Add(-10780, "Zhen");
        _table.Add(-10764, "Zheng");
        _table.Add(-10587, "Zhi");
        _table.Add(-10544, "Zhong");
        _table.Add(-10533, "Zhou");
        _table.Add(-10519, "Zhu");
        _table.Add(-10331, "Zhua");
        _table.Add(-10329, "Zhuai");
        _table.Add(-10328, "Zhuan");
        _table.Add(-10322, "Zhuang");
        _table.Add(-10315, "Zhui");
        _table.Add(-10309, "Zhun");
        _table.Add(-10307, "Zhuo");
        _table.Add(-10296, "Zi");
        _table.Add(-10281, "Zong");
        _table.Add(-10274, "Zou");
        _table.Add(-10270, "Zu");
        _table.Add(-10262, "Zuan");
        _table.Add(-10260, "Zui");
        _table.Add(-10256, "Zun");
        _table.Add(-10254, "Zuo");
        // This key is the upper bound of the span checked in conversion. Its code is the last
        // level-one character, so it maps to "Zuo" like -10254 to -10248.
        _table.Add(-10247, "Zuo");
    }

    /// <summary>
    /// Returns the input with each two-byte character inside the table's span replaced by its
    /// capitalised syllable. Syllables are joined with no separator, and single-byte text stays
    /// where it was between them. A null string throws from GetBytes before any work is done, and
    /// an empty string gives an empty result.
    /// </summary>
    public static string _GetCha(string chineseChars) {
        // The table codes are those of the GB2312 code page (936), whose lead bytes are above
        // 160, so the text is encoded with it whatever the machine's own code page is.
        byte[] ZW = System.Text.Encoding.GetEncoding(936).GetBytes(chineseChars);
        // Holds a single byte first and then, for a pair, the combined signed code passed to
        // conversion.
        int i;
        // This is only a starting capacity, and the builder grows when syllables of up to six
        // letters need more room.
        System.Text.StringBuilder sb = new System.Text.StringBuilder(chineseChars.Length*4);
        // j is also advanced inside the body, by one extra for each pair, so each byte is read
        // once.
        for (int j = 0; j < ZW.Length; j++) {
            // A byte is 0 to 255, so i starts non-negative. A high byte in the last position has
            // no partner, so it takes the else branch and is appended as the char with the same
            // number, as is any byte of 128 or less.
            i = ZW[j];
            // A byte above 128 is taken as the lead byte of a two-byte character, and the byte
            // after it is consumed as its pair.
            if (i > 128 && j + 1 < ZW.Length) {
                //双字节(中文)
                i = i*256 + ((int)ZW[j + 1]) - 65536;
                // The line above computes lead*256 + trail - 65536, which gives the pair's 16-bit
                // value as a negative number. Bytes 176 and 161, for example, give 45056 + 161 -
                // 65536 = -20319, the table's first key. Skipping the trail byte here stops it
                // from being read again as a character of its own.
                j++;
                //根据双字节数字从hash表中，查询拼音
                sb.Append(conversion(i));
            } else {
                //不是双字节之间的汉字
                sb.Append((char)i);
            }
        }
        // A pair whose code lies outside the table's span adds nothing, because conversion returns
        // an empty string, so the result can hold fewer characters than the input.
        return sb.ToString();
    }

    /// <summary>
    /// Walks the bytes exactly as _GetCha does, but cuts each found syllable to its first letter. A
    /// pair with code -20300, for example, yields "A" from "An". Codes outside the span still add
    /// nothing, and single bytes still pass through. Any change to how pairs are formed must be
    /// made here and in _GetCha, since the two share no helper for it.
    /// </summary>
    public static string _GetShortCha(string chineseChars) {
        // Uses the same code page as _GetCha, so both methods look up the table with the same
        // codes.
        byte[] ZW = System.Text.Encoding.GetEncoding(936).GetBytes(chineseChars);
        int i;
        System.Text.StringBuilder sb = new System.Text.StringBuilder(chineseChars.Length * 4);
        for (int j = 0; j < ZW.Length; j++) {
            i = ZW[j];
            // This is the same lead-byte test as in _GetCha, including its last-byte case.
            if (i > 128 && j + 1 < ZW.Length) {
                //双字节(中文)
                i = i * 256 + ((int)ZW[j + 1]) - 65536;
                j++;
                //根据双字节数字从hash表中，查询拼音
                string _str = conversion(i);
                //根据双字节的数字拿到拼音之后，只取首字母
                //双字节数据如果没有找到对应的拼音，返回的是空字符串
                if (!string.IsNullOrEmpty(_str)) {
                    // Every table value starts with an upper-case letter, so the initial is upper
                    // case. new string(c, 1) turns that char into a one-character string.
                    _str = new string(_str[0], 1);
                }
                // An empty string appends nothing, so a code with no syllable leaves no mark in
                // the result.
                sb.Append(_str);
            } else {
                //不是双字节之间的汉字
                sb.Append((char)i);
            }
        }
        return sb.ToString();
    }


    /// <summary>
    /// Maps a combined code to the syllable whose span contains it. Within the bounds, the loop
    /// counts down until it meets a key, which is where the span starts. For -20300, none of -20300
    /// to -20301, -20302 or -20303 is a key, so the loop stops at -20304 and returns "An". The loop
    /// always ends, because -20319 is a key and the bound check keeps code from starting below it.
    /// </summary>
    private static string conversion(int code) {
        // The lower bound is the first key, so the downward search can't run past it. The upper
        // bound is the extra -10247 key.
        if (-20319 <= code && code <= -10247) {
            // Each step is one hash lookup on the boxed int, which matches by value. A code at the
            // top of the span that starts at -19715, whose next key is -19540, takes 174 steps.
            while (!_table.ContainsKey(code)) {
                code--;
            }
            // The cast is needed because Hashtable returns object, and every value added is a
            // string.
            return (string)_table[code];
        } else {
            // Every code outside the bounds gets an empty result. With -10246, for instance, the
            // method returns here without searching.
            return string.Empty;
        }
    }
}
