/*
 * Gathers the helpers the page layer calls: string validators, date and text formatters, HTML
 * stripping and link building, random digit strings, and file, path and URL utilities built on the
 * settings inherited from InitProperty. Many validators go through _IsRegex, which answers false
 * for null or empty input before matching; the ones that call Regex.IsMatch directly throw on
 * null. Most path-taking file helpers resolve their argument with _GetFileLocalPath, which
 * prefixes SysRootPath and throws UnauthorizedAccessException when the result lands outside that
 * root. The directory lister builds a five-column table (Name, Size, Ext, DateTime, Attr), which
 * the paging overload of _GetFileSource and _GetFileView then sort, filter and slice.
 */
using System;
using System.Web;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;


namespace Will {

    /// <summary>
    /// 系统初始化方法类
    /// </summary>
    public class InitFun : InitProperty {


        public InitFun() {
        }
        /// <summary>
        ///  判断是否为空及null
        /// </summary>
        /// <param name="InputString">传入的值</param>
        /// <returns></returns>
        public bool _IsEmpty(string InputString) {
            // Only null and the empty string count as empty; a string of spaces is reported as
            // non-empty.
            if (InputString != null) {
                if (!InputString.Equals(String.Empty) | InputString != String.Empty) {
                    return false;
                }
                return true;
            }
            return true;
        }
        /// <summary>
        ///  正则表达式总函数
        /// </summary>
        /// <param name="InputString">输入值</param>
        /// <param name="StrRegex">正则表达式</param>
        /// <returns>是否匹配</returns>
        public bool _IsRegex(string InputString, string StrRegex) {
            // Null or empty input is rejected here, so every validator routed through this method
            // returns false instead of throwing on null.
            if (_IsEmpty(InputString)) {
                return false;
            }
            string patternStr = StrRegex;
            // The pattern is applied as given, so it only has to match somewhere in the input
            // unless it carries its own ^ and $ anchors.
            Regex r = new Regex(patternStr);

            if (r.IsMatch(InputString)) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断是否为数值
        /// </summary>
        /// <param name="InputDigit"></param>
        /// <returns></returns>
        public bool _IsDigit(string InputDigit) {
            // The pattern is anchored, so the whole input must be one or more digits; .NET's \d
            // also accepts non-ASCII Unicode digits.
            return _IsRegex(InputDigit, "^\\d+$");
        }

        /// <summary>
        /// 判断是否为数值
        /// </summary>
        /// <param name="InputDigit"></param>
        /// <returns></returns>
        public bool _IsNumeric(string value) {
            // Called straight through Regex.IsMatch, so null throws rather than returning false.
            // At least one digit is required, so empty, "+", "." and "-." are not numeric.
            return System.Text.RegularExpressions.Regex.IsMatch(value, @"^[+-]?(\d+[.]?\d*|[.]\d+)$");
        }
        /// <summary>
        /// 判断是否是整数
        /// </summary>
        public bool _IsInt(string value) {
            // At least one digit must follow the optional sign, so an empty string or a lone sign
            // is not an integer. Null throws.
            return System.Text.RegularExpressions.Regex.IsMatch(value, @"^[+-]?\d+$");
        }
        /// <summary>
        /// 判断数值类型是否为正浮点数
        /// </summary>
        public bool _IsUnsign(string value) {
            return System.Text.RegularExpressions.Regex.IsMatch(value, @"^\d*\.?\d*$");
        }
        /// <summary>
        /// 判断是否为正浮点数
        /// </summary>
        /// <param name="InputDigit"></param>
        /// <returns></returns>
        public bool _IsPFloat(string InputDigit) {
            // The whole-number branch needs at least one non-zero digit, so "10" passes and "0"
            // does not.
            return _IsRegex(InputDigit, "^((([0-9]*[1-9][0-9]*)|([0-9]+\\.[0-9]+)))$");
        }

        /// <summary>
        /// 判断是否含中文字符
        /// </summary>
        /// <param name="InputDigit"></param>
        /// <returns></returns>
        public bool _IsCNChar(string InputDigit) {
            // The pattern is unanchored, so this returns true as soon as any one character in the
            // range U+4E00 to U+9FA5 appears; for example, "abc中" passes.
            return _IsRegex(InputDigit, "[\u4e00-\u9fa5]");
        }
        /// <summary>
        /// 邮件格式判断
        /// </summary>
        /// <param name="InputEmail"></param>
        /// <returns></returns>
        public bool _IsEmail(string InputEmail) {
            // The top-level domain must be one of the eight listed, matched case-sensitively, so
            // an address ending in ".cn" or ".COM" fails.
            return _IsRegex(InputEmail, "^[\\w-]+(\\.[\\w-]+)*@([\\w-]+\\.)+(com|net|org|edu|mil|tv|biz|info)$");
        }
        /// <summary>
        /// 网络URL
        /// </summary>
        /// <param name="InputHttp"></param>
        /// <returns></returns>
        public bool _IsHttp(string InputHttp) {
            // Only lower-case http or https is accepted, followed by dotted host labels and an
            // optional path; a port such as ":8080" does not match.
            return _IsRegex(InputHttp, @"^http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?$");
        }

        /// <summary>
        /// 是否由数字、字母及符号组成
        /// </summary>
        /// <param name="InputNumChar"></param>
        /// <returns></returns>
        public bool _IsNumChar(string InputNumChar) {
            // Every character must be an ASCII letter, a digit or one of the symbols - _ ~ . @ #
            // %, so input with spaces or CJK text fails.
            return _IsRegex(InputNumChar, "^[0-9a-zA-Z\\-_~\\.@#%]+$") && !_IsRegex(InputNumChar, "[\u4e00-\u9fa5]");
        }
        /// <summary>
        /// 是否浮点数
        /// </summary>
        /// <param name="InputNumChar"></param>
        /// <returns></returns>
        public bool _IsFloat(string InputNumChar) {
            // Allows an optional leading minus, then digits, then an optional fractional part that
            // needs digits after the dot; "+1", ".5" and "1." all fail.
            return _IsRegex(InputNumChar, @"^(-?\d+)(\.\d+)?$");
        }
        /// <summary>
        /// 是否金额
        /// </summary>
        /// <param name="InputMoney"></param>
        /// <returns></returns>
        public bool _IsMoney(string InputMoney) {
            return _IsRegex(InputMoney, @"^[0-9]+(.[0-9]{2})?$");
        }
        /// <summary>
        /// 是否为时间
        /// </summary>
        /// <param Time="Time"></param>
        /// <returns></returns>
        public bool _IsTime(string InputTime) {
            return true;
        }
        /// <summary>
        /// 是否有效电话
        /// </summary>
        /// <param InputTel="InputTel"></param>
        /// <returns></returns>
        public bool _IsTel(string InputTel) {
            // The whole input must match one of the alternatives; the second, for instance,
            // accepts a 1 followed by nine digits, optionally preceded by "(+86)", so "1234567890"
            // passes.
            return _IsRegex(InputTel, @"^(?:(\(\+?86\))(0[0-9]{2,3}\-?)?([2-9][0-9]{6,7})+(\-[0-9]{1,4})?|(\(\+86\))?(1[0-9]{9})|(\+852\-?)?([2-9][0-9]{3}\-?[0-9]{4})|(\(\+853\)\-?)?(6[0-9]{3}\-?[0-9]{4})|(\(\+886\)\-?)?(0[0-9]{1,2}|[2-9])\-?([0-9]{7,8})(\#[0-9]+)?)$");
        }

        /// <summary>
        /// 是否有效手机
        /// </summary>
        /// <param InputTel="InputTel"></param>
        /// <returns></returns>
        public bool _IsMob(string InputTel) {
            return _IsRegex(InputTel, @"(?:(\(\+?86\))(0[0-9]{2,3}\-?)?([2-9][0-9]{6,7})+(\-[0-9]{1,4})?|(\(\+86\))?(1[0-9]{10})|(\+852\-?)?([2-9][0-9]{3}\-?[0-9]{4})|(\(\+853\)\-?)?(6[0-9]{3}\-?[0-9]{4})|(\(\+886\)\-?)?(0[0-9]{1,2}|[2-9])\-?([0-9]{7,8})(\#[0-9]+)?)");
        }
        /// <summary>
        /// 是否有效日期
        /// </summary>
        /// <param strIn="strIn"></param>
        /// <returns></returns>
        public bool _IsDate(string strIn) {
            // Month 1 to 12 and day 1 to 31 may each have a leading zero, separated by '/' or '-';
            // no per-month day check is made, and null throws.
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^\d{4}[\/-](0?[1-9]|1[012])[\/-](0?[1-9]|[12][0-9]|3[01])$");
        }
        public static bool _IsIp(string strIn) {
            // Anchored: the whole input must be four dot-separated runs of one to three digits.
            // Octet values are not range-checked.
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^([0-9]{1,3}\.){3}([0-9]{1,3})$");
        }

        /// <summary>
        /// 验证身份证
        /// </summary>
        /// <param cid="Email"></param>
        /// <returns></returns>
        public string _IsCid(string cid) {
            // Index is the two-digit region prefix of the ID number; a null entry means the region
            // code is rejected. A prefix past the end of the table is rejected the same way.
            string[] aCity = new string[] { null, null, null, null, null, null, null, null, null, null, null,
            "北京","天津","河北","山西","内蒙古",  null,  null,      null,      null,      null,
            "辽宁","吉林","黑龙江",null,           null,  null,      null,      null,  null,  null,
            "上海","江苏","浙江","安微","福建","江西","山东",null,    null,      null,
            "河南","湖北","湖南","广东","广西","海南",null,  null,    null,      "重庆","四川",
            "贵州","云南","西藏",null,  null,  null,  null,  null,    null,      "陕西",
            "甘肃","青海","宁夏","新疆",null,  null,  null,  null,    null,      "台湾",
            null,  null,  null,  null,  null,  null,  null,  null,    null,      "港澳","港澳",
            null,  null,  null,  null,  null,  null,  null,  null,    "国外" };
            // Running weighted sum for the check-digit test below.
            double iSum = 0;
            // A null cid throws here; lower-casing lets an upper-case final X match the pattern.
            cid = cid.ToLower();

            // Requires seventeen digits followed by a digit or x; shorter, longer or non-numeric
            // input makes the method return an empty string rather than an error message.
            Regex rg = new Regex(@"^\d{17}(\d|x)$");
            Match mc = rg.Match(cid);

            if (!mc.Success) {
                return string.Empty;
            }
            cid = cid.ToLower();
            // Turning x into a lets the checksum loop parse every character as hexadecimal, where
            // a is worth 10.
            cid = cid.Replace("x", "a");
            // The two-digit prefix indexes aCity; for example, "11" selects 北京, while a prefix
            // that lands on a null entry or past the end of the table is rejected.
            if (int.Parse(cid.Substring(0, 2)) >= aCity.Length || aCity[int.Parse(cid.Substring(0, 2))] == null) {
                return "非法地区";
            }
            try {
                // Characters 6 to 13 are read as year, month and day; a value DateTime.Parse
                // cannot accept, such as month 13, yields the birthday error.
                DateTime.Parse(cid.Substring(6, 4) + "-" + cid.Substring(10, 2) + "-" + cid.Substring(12, 2));
            } catch {
                return "非法生日";
            }
            // Position 17 - i gets weight 2^i mod 11: the first character (i = 17) is weighted
            // 131072 mod 11 = 7, and the last (i = 0) is weighted 1.
            for (int i = 17; i >= 0; i--) {

                iSum += (System.Math.Pow(2, i) % 11) * int.Parse(cid[17 - i].ToString(), System.Globalization.NumberStyles.HexNumber);

            }
            // A valid number leaves a weighted sum congruent to 1 modulo 11; any other remainder
            // is reported as an invalid number.
            if (iSum % 11 != 1) {
                return "非法证号";
            }
            // Success returns "region,yyyy-MM-dd,sex", where the seventeenth character (index 16)
            // decides sex: odd gives 男 and even gives 女.
            return aCity[int.Parse(cid.Substring(0, 2))] + "," + cid.Substring(6, 4) + "-" + cid.Substring(10, 2) + "-" + cid.Substring(12, 2) + "," + (int.Parse(cid.Substring(16, 1)) % 2 == 1 ? "男" : "女");
        }
        /// <summary>
        /// 时间输出完整
        /// </summary>
        /// <param Time="Time"></param>
        /// <returns></returns>
        public string _TurnTimeFull(string Time) {
            DateTime dtTmp;
            // Parsing follows the current culture; text that does not parse is returned unchanged
            // rather than throwing.
            if (DateTime.TryParse(Time, out dtTmp)) {
                // HH gives a 24-hour clock, and every field is zero-padded.
                return dtTmp.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return Time;
        }
        /// <summary>
        /// 时间输出年月日
        /// </summary>
        /// <param Time="Time"></param>
        /// <returns></returns>
        public string _TurnTimeFrist(string Time) {
            DateTime dtTmp;
            // Follows the same parse-or-echo rule as _TurnTimeFull, keeping only the date part.
            if (DateTime.TryParse(Time, out dtTmp)) {
                return dtTmp.ToString("yyyy-MM-dd");
            }
            return Time;
        }
        /// <summary>
        /// 时间输出格式化磁盘安全
        /// </summary>
        /// <param Time="Time"></param>
        /// <returns></returns>
        public string _TurnTimeForDisk(string Time) {
            DateTime dtTmp;
            if (DateTime.TryParse(Time, out dtTmp)) {
                // The quoted literals replace every '-', ' ' and ':' separator, so the result
                // contains no colon and can be used in a Windows file name; _GetFileSource uses it
                // for its DateTime column.
                return dtTmp.ToString("yyyy'Will'MM'Will'dd'W'HH'Will'mm'Will'ss");
            }
            return Time;
        }

        /// <summary>
        /// 清除HTML
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public string _TurnStrNoHtml(string source) {
            // A null source throws on this first call.
            string s = source.Replace("<", "<");
            // Closing paragraph tags become spaces before tags are stripped, so text from adjacent
            // paragraphs is not run together.
            s = s.Replace("</P>", " ");
            s = s.Replace("</p>", " ");
            // Removes everything from a '<' to the next '>', whatever the tag name.
            s = Regex.Replace(s, "<[^>]*>", string.Empty, RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "&(quot|#34);", "\"", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "&(amp|#38);", string.Empty, RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "&(lt|#60);", "<", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "&(gt|#62);", string.Empty, RegexOptions.IgnoreCase);
            // Non-breaking spaces become ordinary spaces and are then merged by the whitespace
            // collapse at the end.
            s = Regex.Replace(s, "&(nbsp|#160);", " ", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "&(iexcl|#161);", "", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "&(cent|#162);", "", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "&(pound|#163);", "", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "&(copy|#169);", "", RegexOptions.IgnoreCase);
            // Any numeric entity not handled above is removed outright.
            s = Regex.Replace(s, "&#(\\d+);", string.Empty, RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "</br>", " ", RegexOptions.IgnoreCase);
            s = s.Replace("<br>", string.Empty).Replace("<br>", string.Empty).Replace("</br>", string.Empty);
            // Runs of whitespace, including line breaks, collapse to one space, so the result is a
            // single line.
            Regex regEx = new Regex(@"\s+");
            s = regEx.Replace(s, " ");
            return s;
        }
        /// <summary>
        /// 转HTML为数组
        /// </summary>
        /// <param name="HTML"></param>
        /// <returns></returns>
        public string[] _TurnStrToArrNoHtml(string HTML) {
            // Captures the text between each "<span new>" and the following "</span new>",
            // matching tag names case-insensitively; (?s) lets the content span lines, the lazy
            // .*? keeps each pair separate, and the lookarounds leave the tags out of the captured
            // text.
            MatchCollection regexMatches = Regex.Matches(HTML, @"(?s)(?<=\<(?i:span new)\>).*?(?=\</(?i:span new)\>)");
            // Returns an empty array when no such span exists.
            string[] matches = new string[regexMatches.Count];
            for (int i = 0; i <= regexMatches.Count - 1; i++) {
                matches[i] = regexMatches[i].ToString();
            }
            return matches;
        }
        /// <summary>
        /// 分割跳转链接
        /// </summary>
        /// <param name="link"></param>
        /// <param name="target"></param>
        /// <param name="Prefix"></param>
        /// <param name="Suffix"></param>
        /// <returns></returns>
        public string[] _TurnLinkArr(string Link, string Target, string Prefix, string Suffix) {
            // Element 0 is the opening anchor tag and element 1 the closing tag, so callers can
            // wrap any text between them.
            string[] strArr;
            // A null Link throws here; a blank one yields two empty strings, so text wrapped
            // between them is left unchanged.
            if (_IsEmpty(Link.Trim())) {
                strArr = new string[2];
                strArr[0] = string.Empty;
                strArr[1] = string.Empty;
                return strArr;
            }
            if (Link.IndexOf("#") != -1) {
                // When the link already contains a '#', every '#' is removed from Suffix before it
                // is appended.
                Suffix = Suffix.Replace("#", "");
            }
            // An empty Target adds no attribute; otherwise it becomes target="..." inside the
            // opening tag.
            Target = _IsEmpty(Target) ? string.Empty : " target=\"" + Target + "\"";
            // A link containing either kind of slash is treated as a full path and used as is,
            // without Prefix or Suffix.
            if (Link.IndexOf(@"\") != -1 | Link.IndexOf("/") != -1) {
                strArr = new string[2];
                strArr[0] = "<a href=\"" + Link + "\"" + Target + ">";
                strArr[1] = "</a>";
                return strArr;
            }
            strArr = new string[2];
            // Bare values are wrapped; for example, Link "12", Prefix "show.aspx?id=" and Suffix
            // "" give <a href="show.aspx?id=12">.
            strArr[0] = "<a href=\"" + Prefix + Link + Suffix + "\"" + Target + ">";
            strArr[1] = "</a>";
            return strArr;
        }
        /// <summary>
        /// 检查字符串字节长度
        /// </summary>
        /// <param name="InputString"></param>
        /// <returns></returns>
        public int _GetStringLength(string InputString) {
            // Any character above U+00FF counts as two units and every other character as one, so
            // "ab中" measures 4; null input throws at ToCharArray.
            System.Text.RegularExpressions.Regex regex = new Regex(@"[^\x00-\xff]", RegexOptions.Compiled);
            char[] stringChar = InputString.ToCharArray();
            int maxLenght = 0;
            for (int i = 0; i < stringChar.Length; i++) {
                if (regex.IsMatch((stringChar[i]).ToString())) {
                    maxLenght += 2;
                } else {
                    maxLenght += 1;
                }
            }
            return maxLenght;
        }
        /// <summary>
        /// 根据字节取字符串
        /// </summary>
        /// <param name="InputString"></param>
        /// <param name="Length"></param>
        /// <param name="Suffix"></param>
        /// <returns></returns>
        public string _GetStringCut(string InputString, int Length, string Suffix) {
            // Works in thirds of a unit so the per-character weights below can be 3, 4 and 6; a
            // Length of 1 allows 3.
            Length = Length * 3;
            // Length 0 returns an empty string, and Length -1 (which becomes -3) returns the input
            // uncut.
            if (Length == 0) {
                return string.Empty;
            }
            if (Length == -3) {
                return InputString;
            }
            char[] stringChar = InputString.ToCharArray();
            StringBuilder sb = new StringBuilder();
            int nLength = 0;
            bool isCut = false;
            string strKuo = @".,:?`""/+-\/";
            // Characters in this set weigh 3 and are tested first, so '`', which also appears in
            // strKuo, counts as 3.
            string strZXFKuo = @"`~·!@#$%^&*";
            for (int i = 0; i < stringChar.Length; i++) {
                if (strZXFKuo.IndexOf(InputString[i].ToString()) != -1) {
                    sb.Append(stringChar[i]);
                    nLength = nLength + 3;
                } else {
                    // CJK characters and the punctuation in strKuo weigh 6, that is, two full
                    // units.
                    if (_IsCNChar(stringChar[i].ToString()) || strKuo.IndexOf(InputString[i].ToString()) != -1) {
                        sb.Append(stringChar[i]);
                        nLength = nLength + 6;
                    } else {
                        sb.Append(stringChar[i]);
                        // Other characters weigh 4 when ToUpper leaves them unchanged (capitals,
                        // digits, spaces) and 3 when it changes them (lower-case letters).
                        if (stringChar[i].ToString() == stringChar[i].ToString().ToUpper()) {
                            nLength = nLength + 4;
                        } else {
                            nLength = nLength + 3;
                        }
                    }
                }
                // The character is appended before this check, so the one that crosses the limit
                // is kept: with Length 2 (limit 6), "abc" weighs 3, 6, then 9 and returns "abc"
                // plus Suffix. Any other negative Length makes the first character exceed the
                // limit, returning that character plus Suffix.
                if (nLength > Length) {
                    isCut = true;
                    break;
                }
            }
            if (isCut) {
                // Suffix is added only when the text was actually cut.
                return sb.ToString() + Suffix;
            }
            return sb.ToString();
        }
        /// <summary>
        /// Draws four bytes from the cryptographic generator and reads them as a signed Int32,
        /// which seeds System.Random in the digit loops below.
        /// </summary>
        private static int RandomNumber() {
            byte[] randomBytes = new byte[4];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(randomBytes);
            return BitConverter.ToInt32(randomBytes, 0);
        }
        /// <summary>
        /// 获取一个随机数
        /// </summary>
        /// <param name="Lenght"></param>
        /// <returns></returns>
        public string _GetRandomNumFromDate(RandomLength Length) {
            int total = 8;
            string rdNumber = string.Empty;
            if (Length == RandomLength.Total8 || Length == RandomLength.Total10 || Length == RandomLength.Total12) {
                // The short prefix is the last digit of the year, then day of year and millisecond
                // with no zero padding, so its length varies; for example, year digit 4, day 45
                // and millisecond 123 give "445123".
                rdNumber = (int)(DateTime.Now.Year) % 10 + (DateTime.Now).DayOfYear.ToString() + DateTime.Now.Millisecond.ToString();
            } else {
                // The long prefix is the two-digit year followed by the unpadded day of year,
                // hour, minute, second and millisecond.
                rdNumber = DateTime.Now.Year.ToString().Substring(2, 2)
                    + DateTime.Now.DayOfYear.ToString()
                    + DateTime.Now.Hour.ToString()
                    + DateTime.Now.Minute.ToString()
                    + DateTime.Now.Second.ToString()
                    + DateTime.Now.Millisecond.ToString();
            }
            // An enum value not listed here keeps total at 8 and still uses the long prefix.
            if (Length == RandomLength.Total8) {
                total = 8;
            } else if (Length == RandomLength.Total10) {
                total = 10;
            } else if (Length == RandomLength.Total12) {
                total = 12;
            } else if (Length == RandomLength.Total14) {
                total = 14;
            } else if (Length == RandomLength.Total17) {
                total = 17;
            } else if (Length == RandomLength.Total20) {
                total = 20;
            }
            // The prefix is padded with random digits up to total; in the example above, Total8
            // adds two digits. If the prefix is already longer than total, nothing is added and
            // the result exceeds the requested length.
            total = total - rdNumber.Length;
            for (int i = 0; i < total; i++) {
                // Each digit 0 to 9 comes from a new Random seeded with a value from RandomNumber.
                rdNumber += new Random(RandomNumber()).Next(10);
            }
            return rdNumber;
        }
        /// <summary>
        /// 获取一个随机数
        /// </summary>
        /// <param name="Lenght"></param>
        /// <returns></returns>
        public string _GetRandomNum(int Length) {
            string rdNumber = string.Empty;
            // A Length of zero or less gives an empty string; otherwise each digit 0 to 9 comes
            // from a new Random seeded by RandomNumber.
            for (int i = 0; i < Length; i++) {
                rdNumber += new Random(RandomNumber()).Next(10);
            }
            return rdNumber;
        }
        /// <summary>
        /// 包含JS执行
        /// </summary>
        /// <param name="JsCode"></param>
        public string _GetJsScript(string JsCode) {
            return _GetJsScript_Run(JsCode);
        }
        public string _GetJsScript_Run(string JsCode) {
            // JsCode is inserted verbatim between the script tags.
            return "<script language=\"javascript\" type=\"text/javascript\">" + JsCode + "</script>";
        }
        /// <summary>
        /// 包含JS外连
        /// </summary>
        /// <param name="JsCode"></param>
        public string _GetJsScriptCall(string JsFile) {
            return _GetJsScriptCall_Run(JsFile);
        }
        public string _GetJsScriptCall_Run(string JsFile) {
            // Plain concatenation: no separator is added between SysRelativePath and JsFile.
            return "<script type=\"text/javascript\" src=\"" + SysRelativePath + JsFile + "\"></script>";
        }
        /// <summary>
        /// 获取文件源码
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        public string _GetFileCode(string FilePath) {
            // Resolution throws UnauthorizedAccessException for a path outside SysRootPath; that
            // exception is not turned into null.
            FilePath = _GetFileLocalPath(FilePath);
            if (File.Exists(FilePath)) {
                StreamReader sr = null;
                try {
                    // Always reads as UTF-8; a missing file or any read failure yields null
                    // instead of content.
                    sr = new StreamReader(FilePath, System.Text.Encoding.GetEncoding("utf-8"));
                    string cont = sr.ReadToEnd();
                    sr.Close();
                    return cont;
                } catch {
                    if (sr != null) {
                        sr.Close();
                    }
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// Writes to FilePath exactly as given, without root resolution; the overloads below
        /// resolve the path first and then call this one.
        /// </summary>
        public bool _FileUpdate(string FilePath, string Code, string OEncoding) {
            try {
                // FileMode.Create makes a new file or truncates an existing one, so Code replaces
                // any previous content.
                using (FileStream stream = new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.Write)) {
                    // A null OEncoding throws here and, like any other failure in this method, is
                    // reported as false.
                    if (OEncoding.ToLower() == "utf-8") {
                        // With Encoding.UTF8, StreamWriter emits a byte order mark at the start of
                        // the file.
                        using (StreamWriter sw = new StreamWriter(stream, System.Text.Encoding.UTF8)) {
                            sw.Write(Code);
                            sw.Close();
                            sw.Dispose();
                        }
                    } else {
                        // Other encoding names go through Encoding.GetEncoding; an unknown name
                        // throws, and the method returns false.
                        using (StreamWriter sw = new StreamWriter(stream, System.Text.Encoding.GetEncoding(OEncoding))) {
                            sw.Write(Code);
                            sw.Close();
                            sw.Dispose();
                        }
                    }
                }
                return true;
            } catch {
                return false;
            }
        }
        public bool _FileUpdate(string FilePath, string Code, bool IsOverWrite, string OEncoding) {
            // A null or empty encoding falls back to UTF-8.
            OEncoding = _IsEmpty(OEncoding) ? "utf-8" : OEncoding;
            // This resolution runs outside the try block of the core overload, so a path outside
            // the root throws instead of returning false.
            FilePath = _GetFileLocalPath(FilePath);
            // With IsOverWrite false, an existing file is left alone and the call reports false.
            if (!IsOverWrite && File.Exists(FilePath)) {
                return false;
            }
            return _FileUpdate(FilePath, Code, OEncoding);
        }
        public bool _FileUpdate(string FilePath, string Code, bool IsOverWrite) {
            FilePath = _GetFileLocalPath(FilePath);
            if (!IsOverWrite && File.Exists(FilePath)) {
                return false;
            }
            // Behaves like the four-argument overload with the encoding fixed to UTF-8.
            return _FileUpdate(FilePath, Code, "utf-8");
        }
        public bool _FileDelete(string FilePath) {
            FilePath = _GetFileLocalPath(FilePath);
            if (File.Exists(FilePath)) {
                // Returns true only when a file was found and deleted; a missing file gives false.
                File.Delete(FilePath);
                return true;
            }
            return false;
        }
        public string _GetFileFullName(string FileName) {
            FileName = FileName.Replace("/", @"\");
            // Takes everything after the last separator; for example, "a/b/c.txt" gives "c.txt".
            // With no separator, LastIndexOf returns -1 and the whole name is returned.
            return FileName.Substring(FileName.LastIndexOf(@"\") + 1, (FileName.Length - FileName.LastIndexOf(@"\")) - 1);
        }
        /// <summary>
        /// 根据路径获取文件名(不含后缀)
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public string _GetFileShortName(string FileName) {
            if (_IsEmpty(FileName)) {
                return string.Empty;
            }
            string[] AFile = FileName.Replace("/", @"\").Split(new char[] { '\\' });
            // Strips the extension at the last dot; for example, "dir\b.tar.gz" gives "b.tar". A
            // final segment with no dot makes Substring throw.
            return AFile[AFile.Length - 1].Substring(0, AFile[AFile.Length - 1].LastIndexOf("."));
        }
        /// <summary>
        /// 根据文件路径获取文件后缀（不含.）
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public string _GetFileLastName(string FileName) {
            if (_IsEmpty(FileName)) {
                // Null or empty input returns null, unlike the empty string returned for a name
                // without a dot.
                return null;
            }
            FileName = FileName.Replace("/", @"\").Replace(@"/", @"\");
            string[] AFile = FileName.Split(new char[] { '\\' });
            // Only the last path segment is checked, so a dot in a folder name does not count.
            if (AFile[AFile.Length - 1].IndexOf('.') == -1) {
                return string.Empty;
            }
            string[] strPath = AFile[AFile.Length - 1].Split(new char[] { '.' });
            // Returns the text after the last dot; for example, "x.tar.gz" gives "gz".
            return strPath[strPath.Length - 1].ToString();
        }
        /// <summary>
        /// 获取一个绝对路径的文件夹或文件路径
        /// 已含系统根目录
        /// </summary>
        /// <param name="FolderOrFile"></param>
        /// <returns></returns>
        public string _GetFileLocalPath(string FolderOrFile) {
            return BuildLocalPath(FolderOrFile);
        }
        private string BuildLocalPath(string PathOrFolder) {
            // Forward slashes become backslashes, and doubled backslashes are collapsed in a
            // single pass, so the local path is built with Windows separators.
            PathOrFolder = PathOrFolder.Replace("/", @"\");
            PathOrFolder = PathOrFolder.Replace(@"/", @"\").Replace("//", @"\").Replace(@"///", @"\").Replace(@"\\", @"\");
            // One trailing backslash is dropped; an empty argument makes this Substring throw.
            PathOrFolder = PathOrFolder.Substring(PathOrFolder.Length - 1, 1) == @"\" ? PathOrFolder.Substring(0, PathOrFolder.Length - 1) : PathOrFolder;
            // SysRootPath is joined by plain concatenation, with no separator inserted between it
            // and the path.
            PathOrFolder = SysRootPath + (PathOrFolder.Substring(0) == @"\" ? PathOrFolder.Substring(1) : PathOrFolder);
            // Relative segments such as "..\" are resolved before the comparison, so a path that
            // climbs out of SysRootPath is refused with an exception rather than returned.
            if (!IsUnderRootPath(PathOrFolder)) {
                throw new UnauthorizedAccessException("Path is outside the system root path.");
            }
            return PathOrFolder;
        }
        private bool IsUnderRootPath(string FullPath) {
            // An empty SysRootPath falls back to the current directory; both sides are expanded to
            // full paths and stripped of trailing separators before comparing.
            string root = Path.GetFullPath(_IsEmpty(SysRootPath) ? "." : SysRootPath).TrimEnd('\\', '/');
            string target = Path.GetFullPath(FullPath).TrimEnd('\\', '/');
            // The comparison ignores case, and appending the separator keeps a sibling such as
            // "C:\site2" from counting as inside the root "C:\site".
            return target.Equals(root, StringComparison.OrdinalIgnoreCase)
                || target.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// 获取一个绝对路径的域名及文件夹或文件
        /// 已含根目录
        /// 已含虚拟路径
        /// 已含
        /// </summary>
        /// <param name="FolderOrFile"></param>
        /// <returns></returns>
        public string _GetFileFullUrl(string FolderOrFile) {
            return BuildFullUrl(FolderOrFile);
        }
        private string BuildFullUrl(string PathOrFolder) {
            // Backslashes become forward slashes, and one trailing slash is dropped below,
            // mirroring BuildLocalPath for URLs.
            PathOrFolder = PathOrFolder.Replace(@"\", "/");
            PathOrFolder = PathOrFolder.Replace(@"/", "/").Replace(@"//", "/").Replace(@"///", "/").Replace(@"\\", "/");
            PathOrFolder = PathOrFolder.Substring(PathOrFolder.Length - 1, 1) == "/" ? PathOrFolder.Substring(0, PathOrFolder.Length - 1) : PathOrFolder;
            // The result is SysRootUrl + SysRelativePath + path, joined without any inserted
            // separators.
            PathOrFolder = SysRootUrl + SysRelativePath + (PathOrFolder.Substring(0) == "/" ? PathOrFolder.Substring(1) : PathOrFolder);
            return PathOrFolder.Replace(@"/", "/");
        }
        /// <summary>
        /// 获取一个绝对路径的域名及文件夹或文件
        /// 不含根目录
        /// 已含虚拟路径
        /// 已含
        /// </summary>
        /// <param name="FolderOrFile"></param>
        /// <returns></returns>
        public string _GetFileRelativeUrl(string FolderOrFile) {
            return BuildRelativeUrl(FolderOrFile);
        }
        private string BuildRelativeUrl(string PathOrFolder) {
            // Uses the same slash normalisation as BuildFullUrl but omits SysRootUrl.
            PathOrFolder = PathOrFolder.Replace(@"\", "/");
            PathOrFolder = PathOrFolder.Replace(@"/", "/").Replace(@"//", "/").Replace(@"///", "/").Replace(@"\\", "/");
            PathOrFolder = PathOrFolder.Substring(PathOrFolder.Length - 1, 1) == "/" ? PathOrFolder.Substring(0, PathOrFolder.Length - 1) : PathOrFolder;
            // A leading slash is dropped before SysRelativePath is prepended; for example,
            // "/upload/a.jpg" with SysRelativePath "/site/" gives "/site/upload/a.jpg".
            PathOrFolder = SysRelativePath + (PathOrFolder.StartsWith("/") ? PathOrFolder.Substring(1) : PathOrFolder);
            return PathOrFolder;
        }
        /// <summary>
        /// 获取文件或文件夹 (子文件)大小
        /// </summary>
        /// <param name="FolderOrFile"></param>
        /// <returns></returns>
        public long _GetDirectoryTotalSize(string DirectoryFullPath) {
            // DirectoryFullPath is used as given, not resolved against SysRootPath.
            return GetDirectorySize(DirectoryFullPath);
        }
        private long GetDirectorySize(string DirectoryPath) {
            // Sums in bytes every file in the directory and, through the recursive call, in all
            // subdirectories; a missing directory makes Directory.GetFiles throw.
            long Fsize = 0;
            // A null path returns 0 instead of throwing.
            if (DirectoryPath != null) {
                string[] Files = Directory.GetFiles(DirectoryPath);
                foreach (string f1 in Files) {
                    FileInfo fi = new FileInfo(f1);
                    Fsize += fi.Length;
                }

                string[] Dirs = Directory.GetDirectories(DirectoryPath);
                foreach (string di in Dirs) {
                    // Recursion goes back through the public wrapper.
                    Fsize += _GetDirectoryTotalSize(di);
                }
                return Fsize;
            }
            return 0;

        }
        /// <summary>
        /// 获取文件列表
        /// </summary>
        /// <param name="FolderOrFile"></param>
        /// <returns></returns>
        public DataSet _GetFileSource(DataSet FileData, int PageSize, int PageIndex, string PrimaryKey, string Condition, bool Ascending) {
            if (FileData == null) {
                return null;
            }
            if (FileData.Tables.Count == 0) {
                return null;
            }
            int iCount = FileData.Tables[0].Rows.Count;
            // PageSize 0 falls back to 30; PageIndex is 1-based and converted to 0-based on the
            // next line.
            PageSize = (PageSize == 0) ? 30 : PageSize;
            PageIndex = --PageIndex;
            // Keeps rows sBegin to sEnd - 1 of the sorted, filtered view; PageSize 30 with
            // PageIndex 2 keeps rows 30 to 59, and PageIndex 0 gives an empty page.
            int sBegin = PageSize * (PageIndex);
            int sEnd = PageSize * (PageIndex + 1);
            // Sorting defaults to the Name column.
            PrimaryKey = _IsEmpty(PrimaryKey) ? "Name" : PrimaryKey;
            DataSet dsCut = new DataSet();
            DataTable tableCut = new DataTable("Table");
            tableCut.Columns.Add(new DataColumn("Name", typeof(string)));
            tableCut.Columns.Add(new DataColumn("Size", typeof(int)));
            tableCut.Columns.Add(new DataColumn("Ext", typeof(string)));
            tableCut.Columns.Add(new DataColumn("DateTime", typeof(string)));
            tableCut.Columns.Add(new DataColumn("Attr", typeof(string)));
            DataRow newRow;
            // DefaultView belongs to the source table, so the sort and filter set here stay on the
            // caller's DataSet after the call.
            DataView dv = FileData.Tables[0].DefaultView;
            dv.Sort = PrimaryKey + (Ascending ? " ASC" : " DESC");
            dv.RowFilter = Condition;
            int rowId = 0;
            foreach (DataRowView drv in dv) {
                if (rowId >= sBegin && rowId < sEnd) {
                    newRow = tableCut.NewRow();
                    // The first five columns of each source row are copied by position into Name,
                    // Size, Ext, DateTime and Attr.
                    newRow[0] = drv[0];
                    newRow[1] = drv[1];
                    newRow[2] = drv[2];
                    newRow[3] = drv[3];
                    newRow[4] = drv[4];
                    tableCut.Rows.Add(newRow);
                }
                rowId += 1;
            }
            dsCut.Tables.Add(tableCut);
            return dsCut;
        }
        /// <summary>
        /// 获取文件列表
        /// </summary>
        /// <param name="FolderOrFile"></param>
        /// <returns></returns>
        public DataSet _GetFileSource(string DirectoryPath, string[] FileKind, string[] ForbidFile) {
            // DirectoryPath is appended to SysRootPath without a separator; a result outside the
            // root, or a folder that does not exist, returns null.
            string fullFolderPath = SysRootPath + DirectoryPath;

            fullFolderPath = fullFolderPath.Replace("/", @"\");
            if (!IsUnderRootPath(fullFolderPath) || !Directory.Exists(fullFolderPath)) {
                return null;
            }
            DataSet fileList = new DataSet();
            DataTable tableCut = new DataTable("Table");


            DirectoryInfo d = new DirectoryInfo(fullFolderPath);
            int dLength = d.GetDirectories().Length;
            int fLength = d.GetFiles().Length;
            // Directories take indexes 0 to dLength - 1 and files take dLength to total - 1 in the
            // loops below.
            int total = dLength + fLength;
            string[] aFile = null;
            tableCut.Columns.Add(new DataColumn("Name", typeof(string)));
            tableCut.Columns.Add(new DataColumn("Size", typeof(int)));
            tableCut.Columns.Add(new DataColumn("Ext", typeof(string)));
            tableCut.Columns.Add(new DataColumn("DateTime", typeof(string)));
            tableCut.Columns.Add(new DataColumn("Attr", typeof(string)));
            // An empty folder still returns a DataSet with one table that has the five columns and
            // no rows.
            if (total == 0) {
                fileList.Tables.Add(tableCut);
                return fileList;
            }
            DataRow newRow;
            // Folders are listed only when no extension filter is given; with FileKind set, the
            // result holds files alone.
            if (FileKind == null) {
                for (int iDi = 0; iDi < dLength; iDi++) {
                    DirectoryInfo fj = new DirectoryInfo(SysRootPath + DirectoryPath + "/" + d.GetDirectories()[iDi].Name);
                    newRow = tableCut.NewRow();
                    newRow[0] = fj.Name;
                    // A Size of -1 marks the row as a folder.
                    newRow[1] = -1;
                    newRow[2] = "";
                    newRow[3] = _TurnTimeForDisk(fj.LastWriteTime.ToString());
                    string tmpStr = string.Empty;
                    // Attribute flags print as, for example, "ReadOnly, Archive", so keeping the
                    // first letter of each name (skipping the space after a comma) gives "RA".
                    aFile = fj.Attributes.ToString().Split(new char[] { ',' });
                    for (int iA = 0; iA < aFile.Length; iA++) {
                        if (aFile[iA][0].ToString() == " ") {
                            tmpStr += aFile[iA][1];
                        } else {
                            tmpStr += aFile[iA][0];
                        }
                    }
                    newRow[4] = tmpStr;
                    tableCut.Rows.Add(newRow);
                }
            }



            for (int iD = dLength; iD < total; iD++) {
                FileInfo fi = new FileInfo(SysRootPath + DirectoryPath + "/" + d.GetFiles()[iD - dLength].Name);
                string fileKind = string.Empty;

                try {
                    // Gives the extension without its dot; a file with no extension makes
                    // Substring throw, which is caught and leaves fileKind empty.
                    fileKind = fi.Extension.ToString().Substring(1, fi.Extension.ToString().Length - 1);
                } catch {
                }
                bool addToList = false;

                if (FileKind != null) {
                    foreach (string RekindFile in FileKind) {
                        // Extensions are compared with FileKind exactly and case-sensitively, so
                        // "JPG" does not match "jpg".
                        if (fileKind == RekindFile) {
                            addToList = true;
                            break;
                        }
                    }
                } else {
                    addToList = true;
                }

                if (ForbidFile != null) {
                    foreach (string file in ForbidFile) {
                        // ForbidFile entries are whole file names and override a FileKind match.
                        if (fi.Name == file) {
                            //过滤文件
                            addToList = false;

                        }
                    }
                }

                if (addToList) {
                    newRow = tableCut.NewRow();
                    newRow[0] = fi.Name;
                    // Size is in kilobytes rounded up; for example, 1500 bytes gives 2, and a
                    // 0-byte file gives 0.
                    double itmp = Math.Ceiling((double)fi.Length / 1024);
                    newRow[1] = itmp.ToString();

                    newRow[2] = fileKind;
                    // The timestamp goes through ToString and back through _TurnTimeForDisk,
                    // giving the colon-free disk format.
                    newRow[3] = _TurnTimeForDisk(fi.LastWriteTime.ToString());
                    string tmpStr = string.Empty;
                    aFile = fi.Attributes.ToString().Split(new char[] { ',' });
                    for (int iA = 0; iA < aFile.Length; iA++) {

                        if (aFile[iA][0].ToString() == " ") {
                            tmpStr += aFile[iA][1];
                        } else {
                            tmpStr += aFile[iA][0];
                        }

                    }
                    newRow[4] = tmpStr;
                    tableCut.Rows.Add(newRow);
                }
            }

            fileList.Tables.Add(tableCut);
            return fileList;
        }
        public DataView _GetFileView(DataSet ds, string strWhere, string strSort) {
            try {
                // Sort and filter are applied to the table's shared DefaultView; a null argument
                // leaves the existing setting in place.
                DataView dv = ds.Tables[0].DefaultView;
                if (strSort != null) {
                    dv.Sort = strSort;
                }
                if (strWhere != null) {
                    dv.RowFilter = strWhere;
                }
                return dv;
            } catch (Exception) {
                // A null DataSet, a missing table, or an invalid sort or filter expression yields
                // null.
                return null;
            }
        }
    }
}
