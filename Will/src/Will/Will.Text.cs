/*
 * Searches and rewrites HTML-like text held in plain strings. It offers case-insensitive keyword
 * search that can pass over spaces, reading of the value after an '=', nesting-aware tag matching,
 * and recursive rewriting of "<table0fill" blocks from their cellpadding values. Most public
 * methods forward to a private Impl method, and the searching and rewriting code builds on
 * FindIndexImpl and FindLastIndexImpl, which return -1 on any exception; elsewhere, failures in
 * Substring or int.Parse reach the caller. Tag matching and table rewriting recurse on substrings
 * and convert relative offsets back by adding the cut point. The methods read and write no fields,
 * so calls need no particular order.
 */
using System;
using System.Text;
using System.Data;

namespace Will
{
    public class Text
    {

        public string _HtmlCode;


        public Text()
        {
            
        }
        #region FindIndex, FindLastIndex(string HtmlCode, string keyword, bool ignoreSpaces)
        public int FindIndex(string HtmlCode, string keyword, bool ignoreSpaces)
        {
            return FindIndexImpl(HtmlCode, keyword, ignoreSpaces);
        }
        /// <summary>
        /// Lowercases keyword once and each text character as it is compared, so matching ignores
        /// case; the result is the index where the first match begins. Any exception is caught and
        /// turned into -1, including a null argument or an empty keyword failing at keyword[0], so
        /// callers cannot tell a bad argument from a miss.
        /// </summary>
        private int FindIndexImpl(string text, string keyword, bool ignoreSpaces)
        {
            try
            {
                int textLength = text.Length;
                int keywordLength = keyword.Length;
                int result = -1;
                keyword = keyword.ToLower();
                string firstChar = keyword[0].ToString();
                // A one-character keyword goes to the culture-sensitive string.IndexOf in its
                // lowercased form. The text is not lowercased on this path, and ignoreSpaces has
                // no effect.
                if (keywordLength == 1)
                    return text.IndexOf(keyword);
                for (int i = 0; i < textLength; i++)
                {
                    if (text[i].ToString().ToLower() == firstChar)
                    {
                        if (!ignoreSpaces)
                        {
                            // Checks that the whole keyword fits first, so a candidate too close
                            // to the end is passed over instead of making Substring throw.
                            if (i + keywordLength <= textLength)
                                if (text.Substring(i, keywordLength).ToString().ToLower() == keyword)
                                {
                                    result = i;
                                    break;
                                }
                        }
                        else
                        {
                            // matched is the index of the next keyword character to pair, starting
                            // at 1 because text[i] already paired the first. A space that does not
                            // pair is skipped, and any other mismatch abandons this candidate.
                            // Example: keyword "<table" in "x<ta ble" pairs '<' at 1, skips the
                            // space at 4 and completes at 7, giving 1; the matched span is then
                            // seven characters long, one more than the keyword.
                            int matched = 1;
                            if (i + 1 < textLength)
                            {
                                for (int j = i + 1; j < textLength; j++)
                                {
                                    if (text[j].ToString().ToLower() == keyword[matched].ToString())
                                    {
                                        matched++;
                                    }
                                    else
                                        if (text[j] != ' ') break;
                                    if (matched == keywordLength)
                                    {
                                        result = i;
                                        break;
                                    }
                                }
                                // Leaves the outer scan as soon as the inner one completes, so the
                                // earliest start wins.
                                if (result != -1) break;
                            }
                        }
                    }
                }
                return result;
            }
            catch
            {
                return -1;
            }
        }
        public int FindLastIndex(string HtmlCode, string keyword, bool ignoreSpaces)
        {
            return FindLastIndexImpl(HtmlCode, keyword, ignoreSpaces);
        }
        /// <summary>
        /// Mirror of FindIndexImpl: it scans from the end for the keyword's last character, then
        /// pairs the remaining characters leftward. The result is still the index where the last
        /// occurrence begins, and exceptions give -1 here too.
        /// </summary>
        private int FindLastIndexImpl(string text, string keyword, bool ignoreSpaces)
        {
            try
            {
                int textLength = text.Length;
                int keywordLength = keyword.Length;
                int result = -1;
                keyword = keyword.ToLower();
                string lastChar = keyword[keywordLength - 1].ToString();
                // As in the forward search, one character goes straight to string.LastIndexOf with
                // the lowercased keyword.
                if (keywordLength == 1)
                    return text.LastIndexOf(keyword);
                for (int i = textLength - 1; i >= 0; i--)
                {
                    if (text[i].ToString().ToLower() == lastChar)
                    {
                        if (!ignoreSpaces)
                        {
                            // The match would start at i - keywordLength + 1, which must not fall
                            // before the start of the text.
                            if (i - keywordLength + 1 >= 0)
                                if (text.Substring(i - keywordLength + 1, keywordLength).ToString().ToLower() == keyword)
                                {
                                    result = i - keywordLength + 1;
                                    break;
                                }
                        }
                        else
                        {
                            // matched indexes the next keyword character to pair moving left, and
                            // reaching -1 means every character paired, so j is then the first
                            // character of the match. Example: keyword "tab" in "ta b" starts at
                            // 'b' (3), skips the space at 2, pairs 'a' at 1 and 't' at 0, giving
                            // 0.
                            int matched = keywordLength - 2;
                            if (i - 1 >= 0)
                            {
                                for (int j = i - 1; j >= 0; j--)
                                {
                                    if (text[j].ToString().ToLower() == keyword[matched].ToString())
                                    {
                                        matched--;
                                    }
                                    else
                                        if (text[j] != ' ') break;
                                    if (matched == -1)
                                    {
                                        result = j;
                                        break;
                                    }
                                }
                                if (result != -1) break;
                            }
                        }
                    }
                }
                return result;
            }
            catch
            {
                return -1;
            }
        }
        #endregion
        #region GetAttributeValue(string HtmlCode)
        public string GetAttributeValue(string HtmlCode)
        {
            return GetAttributeValueImpl(HtmlCode);
        }
        /// <summary>
        /// Finds the first '=' and reads the value after it, skipping spaces. A value opened by a
        /// double or single quote runs to the matching quote; otherwise it runs to a newline or the
        /// end of the text. Example: for cellpadding="5" id="x" the result is 5, and text with no
        /// '=' gives an empty string.
        /// </summary>
        private string GetAttributeValueImpl(string text)
        {
            int length = text.Length;
            string value = string.Empty;
            string terminator = string.Empty;
            int valueStart = -1;
            for (int i = 0; i < length; i++)
            {
                if (text[i] == '=')
                {
                    for (int j = i + 1; j < length; j++)
                    {
                        if (text[j] != ' ')
                        {
                            if (text[j] == '"')
                            {
                                terminator = "\"";
                                valueStart = j + 1;
                            }
                            else
                            {
                                if (text[j].ToString() == "\'")
                                {
                                    terminator = "\'";
                                    valueStart = j + 1;
                                }
                                else
                                {
                                    // An unquoted value has no closing quote, so it runs to the
                                    // next newline or the end: for width=10 height=20 the result
                                    // is "10 height=20", with the spaces and later attributes
                                    // included.
                                    terminator = "\n";
                                    valueStart = j;
                                }
                            }
                            break;
                        }
                    }
                    // An '=' followed only by spaces ends the search with an empty result.
                    if (valueStart == -1) break;
                    for (int k = valueStart; k < length; k++)
                    {
                        if (text[k].ToString() == terminator) break;
                        value += text[k];
                    }
                    // An empty value, as in a="" b="c", does not stop the scan; the next '=' is
                    // tried and here yields c.
                    if (value != string.Empty) break;
                }
            }
            return value;
        }
        #endregion
        #region ExtractBetween(string HtmlCode, string startText, string endText)
        public string ExtractBetween(string HtmlCode, string startText, string endText)
        {
            return ExtractBetweenImpl(HtmlCode, startText, endText, null, null);
        }
        /// <summary>
        /// Passes requiredPrefix as the prefix a startText occurrence must follow to be used;
        /// excludedPrefix is left null.
        /// </summary>
        public string ExtractBetweenExcluding(string HtmlCode, string startText, string endText, string requiredPrefix)
        {
            return ExtractBetweenImpl(HtmlCode, startText, endText, requiredPrefix, null);
        }
        /// <summary>
        /// An occurrence is used only if it follows requiredPrefix and does not follow
        /// excludedPrefix.
        /// </summary>
        public string ExtractBetweenScoped(string HtmlCode, string startText, string endText, string requiredPrefix, string excludedPrefix)
        {
            return ExtractBetweenImpl(HtmlCode, startText, endText, requiredPrefix, excludedPrefix);
        }
        /// <summary>
        /// Returns the text after the first acceptable startText up to the next endText, or null
        /// when no acceptable startText exists; both searches skip spaces in the text. A rejected
        /// occurrence is handled by recursing on the text from one character past its start, so the
        /// same occurrence cannot be found again. Because the method returns text rather than an
        /// index, no offset has to be added back.
        /// </summary>
        private string ExtractBetweenImpl(string text, string startText, string endText, string requiredPrefix, string excludedPrefix)
        {
            int length = text.Length;
            int start = FindIndexImpl(text, startText, true);
            if (start != -1)
            {
                // An occurrence at index 2 or later that directly follows a '.' is skipped, so
                // searching "width:" in "a.width:5;b width:7;" passes over the first one.
                if (start > 1)
                {
                    if (text[start - 1].ToString() == ".")
                    {
                        if (start + 1 < length)
                        {
                            return ExtractBetweenImpl(text.Substring(start + 1, length - start - 1), startText, endText, requiredPrefix, excludedPrefix);
                        }
                        else
                            return null;
                    }
                }
                bool accepted = false;
                // With no required prefix every occurrence is accepted. Otherwise an occurrence
                // must sit at index 0, or be directly preceded by requiredPrefix (compared
                // case-insensitively) with start greater than the prefix length.
                if (IsNullOrEmptyText(requiredPrefix))
                {
                    accepted = true;
                }
                else
                {
                    if (start == 0)
                    {
                        accepted = true;
                    }
                    if (start > requiredPrefix.Length && text.Substring(start - requiredPrefix.Length, requiredPrefix.Length).ToString().ToLower() == requiredPrefix.ToLower())
                    {
                        accepted = true;
                    }
                }
                // A match preceded by excludedPrefix is rejected even if the required-prefix test
                // accepted it.
                if (!IsNullOrEmptyText(excludedPrefix))
                {
                    if (start > excludedPrefix.Length && text.Substring(start - excludedPrefix.Length, excludedPrefix.Length).ToString().ToLower() == excludedPrefix.ToLower())
                    {
                        accepted = false;
                    }
                }
                if (!accepted)
                {
                    // start is a found index, so it is below length and the tail from start + 1
                    // can be taken; an empty tail makes the recursive call return null.
                    if (start < length)
                    {
                        return ExtractBetweenImpl(text.Substring(start + 1, length - start - 1), startText, endText, requiredPrefix, excludedPrefix);
                    }
                    else
                        return null;
                }
                else
                {
                    // Moves start past startText. An empty endText, or an endText that is never
                    // found, returns everything to the end, so null comes only from the start
                    // search. Example: "<b>Hi</b>" with "<b>" and "</b>" finds 0, moves to 3,
                    // finds "</b>" at 2 within "Hi</b>" and returns "Hi".
                    start += startText.Length;
                    int end = 0;
                    if (endText == string.Empty)
                    {
                        end = text.Length - start;
                    }
                    else
                    {
                        end = FindIndexImpl(text.Substring(start, text.Length - start), endText, true);
                    }
                    if (end != -1)
                        return text.Substring(start, end);
                    return text.Substring(start, text.Length - start);
                }

            }
            else
                return null;
        }
        #endregion
        #region FindTagStart
        public int FindTagStart(string HtmlCode, int depth, string tagName)
        {
            return FindTagStartImpl(HtmlCode, depth, tagName);
        }
        /// <summary>
        /// Walks backward from the end looking for the opening "&lt;tag&gt;" that leaves depth
        /// unmatched: each "&lt;/tag" met on the way raises depth, each "&lt;tag&gt;" lowers it,
        /// and the opening that takes depth below zero is returned. Only the exact "&lt;tag&gt;"
        /// form counts as an opening. Example with tag t and depth 0 on
        /// "&lt;t&gt;a&lt;t&gt;b&lt;/t&gt;c": the last "&lt;/t" at 9 gives depth 1, the prefix
        /// "&lt;t&gt;a&lt;t&gt;b" yields 4 at depth 0, and the prefix "&lt;t&gt;a" yields 0 at
        /// depth -1, so 0 is returned.
        /// </summary>
        private int FindTagStartImpl(string html, int depth, string tagName)
        {
            // closeIndex holds the last opening "<tag>" and openIndex the last "</tag", whatever
            // their names suggest.
            int closeIndex = FindLastIndexImpl(html, "<" + tagName + ">", false);
            int openIndex = FindLastIndexImpl(html, "</" + tagName, false);
            int position = 0;
            if (closeIndex != -1 && openIndex != -1)
            {
                if (closeIndex > openIndex)
                {
                    depth -= 1;
                    position = closeIndex;
                }
                else
                {
                    depth += 1;
                    position = openIndex;
                }
            }
            else if (openIndex == -1 && closeIndex != -1)
            {
                depth -= 1;
                position = closeIndex;
            }
            else
                return -1;
            // Depth -1 or below means the tag at position is the unmatched opening being sought.
            if (depth <= -1)
                return position;
            // Recursing on the prefix before position keeps indexes in the caller's coordinates,
            // since that prefix starts at 0, so the result needs no adjustment.
            int result = FindTagStartImpl(html.Substring(0, position), depth, tagName);
            if (result != -1)
                return result;
            else
                return -1;
        }
        #endregion
        #region FindTagEnd(string HtmlCode, int depth, string tagName)
        public int FindTagEnd(string HtmlCode, int depth, string tagName)
        {
            return FindTagEndImpl(HtmlCode, depth, tagName);
        }
        /// <summary>
        /// Forward counterpart: it walks from the start, counting each "&lt;tag&gt;" up and each
        /// "&lt;/tag" down, and returns the index just past the closing tag that takes depth below
        /// zero, relative to the given text. Example with tag t and depth 0 on
        /// "a&lt;t&gt;b&lt;/t&gt;c&lt;/t&gt;d": "&lt;t&gt;" at 1 sets depth 1 and moves to 4; in
        /// the tail, "&lt;/t" at 1 gives 5 at depth 0; the next tail gives 5 at depth -1; adding
        /// back 5 and 4 gives 14, just past the last "&lt;/t&gt;".
        /// </summary>
        private int FindTagEndImpl(string html, int depth, string tagName)
        {
            int length = html.Length;
            // As in FindTagStartImpl, closeIndex is the first "<tag>" and openIndex the first
            // "</tag".
            int closeIndex = FindIndexImpl(html, "<" + tagName + ">", false);
            int openIndex = FindIndexImpl(html, "</" + tagName, false);
            int position = 0;
            if (closeIndex != -1 && openIndex != -1)
            {
                if (closeIndex > openIndex)
                {
                    depth -= 1;
                    // tagName.Length + 3 covers "</", the name and ">", so position lands just
                    // past "</tag>" when '>' directly follows the name; tagName.Length + 2
                    // likewise steps past "<tag>".
                    position = openIndex + tagName.Length + 3;
                }
                else
                {
                    depth += 1;
                    position = closeIndex + tagName.Length + 2;
                }
            }
            else if (closeIndex == -1 && openIndex != -1)
            {
                depth -= 1;
                position = openIndex + tagName.Length + 3;
            }
            else
                return -1;
            if (depth <= -1)
                return position;
            // The result from the tail is relative to position, so position is added back.
            int result = FindTagEndImpl(html.Substring(position, length - position), depth, tagName);
            if (result != -1)
                return position + result;
            else
                return -1;
        }
        #endregion
        #region CountAnyOccurrences(string HtmlCode, string[] keywords)
        public int CountAnyOccurrences(string HtmlCode, string[] keywords)
        {
            return CountAnyOccurrencesImpl(HtmlCode, keywords);
        }
        /// <summary>
        /// Sums, over all keywords, the non-overlapping occurrences of each, found with spaces
        /// skipped. After a hit the search resumes keyword.Length past it, so "aa" counts once in
        /// "aaa". An empty keyword counts 0 because FindIndexImpl gives -1 for it. A text
        /// containing "&lt;table0fill" also contains "&lt;table", so counting both keywords sees it
        /// twice.
        /// </summary>
        private int CountAnyOccurrencesImpl(string html, string[] keywords)
        {
            int length = html.Length;
            int count = 0;
            foreach (string keyword in keywords)
            {
                int searchFrom = 0;
                int found = 0;
                while (found > -1)
                {
                    // Once searchFrom reaches the end the substring is empty, the search returns
                    // -1 and the loop ends.
                    found = FindIndexImpl(html.Substring(searchFrom, length - searchFrom), keyword, true);
                    if (found != -1)
                    {
                        searchFrom = found + searchFrom + keyword.Length;
                        count += 1;
                    }
                }
            }
            return count;
        }
        #endregion
        #region FindUnquotedTagOpen(string HtmlCode, string keyword) 
        public int FindUnquotedTagOpen(string HtmlCode, string keyword)
        {
            return FindUnquotedTagOpenImpl(HtmlCode, keyword);
        }
        /// <summary>
        /// Finds the first case-insensitive keyword that begins the text or follows a space, then
        /// counts double quotes from it to the next '&gt;'. An odd count means the match sits
        /// inside a quoted value, so the search repeats on the text after it. Example: in &lt;a
        /// title="x href" href="y"&gt;, the first href at 12 sees three quotes and is skipped; the
        /// tail finds the second at offset 2, giving 12 + 4 + 2 = 18. An empty keyword throws at
        /// keyword[0], and nothing here catches it.
        /// </summary>
        private int FindUnquotedTagOpenImpl(string html, string keyword)
        {
            int length = html.Length;
            int position = -1;
            keyword = keyword.ToLower();
            bool candidate = false;
            int quoteCount = 0;
            for (int i = 0; i < length; i++)
            {
                candidate = false;
                if (html[i].ToString().ToLower() == keyword[0].ToString())
                {
                    candidate = true;
                    // Requiring a preceding space keeps "href" from matching inside "data-href".
                    if (i > 0)
                    {
                        if (html[i-1] != ' ')
                        {
                            candidate = false;
                        }
                    }
                }
                if (candidate)
                    if (i + keyword.Length <= length)
                        if (html.Substring(i, keyword.Length).ToLower() == keyword)
                        {
                            position = i;
                            break;
                        }
            }
            if (position != -1)
            {
                for (int j = position; j < length; j++)
                {
                    if (html[j] == '>') break;
                    if (html[j] == '"') quoteCount += 1;
                }
                if (quoteCount % 2 == 1)
                {
                    int next = FindUnquotedTagOpenImpl(html.Substring(position + keyword.Length, length - (position + keyword.Length)), keyword);
                    // The tail starts keyword.Length past position, so both are added to its
                    // result; -1 passes through unchanged.
                    return next == -1 ? -1 : position + keyword.Length + next;
                }
            }
            return position;
        }
        #endregion
        #region GetTextAfterTag(string HtmlCode, string keyword)
        public string GetTextAfterTag(string HtmlCode, string keyword)
        {
            return GetTextAfterTagImpl(HtmlCode, keyword);
        }
        /// <summary>
        /// Reads the attribute value that follows the first unquoted keyword through
        /// GetAttributeValueImpl; for &lt;img src="a.jpg"&gt; and keyword src this gives a.jpg. The
        /// result is empty when the keyword is not found.
        /// </summary>
        private string GetTextAfterTagImpl(string html, string keyword)
        {
            int length = html.Length;
            int position = FindUnquotedTagOpenImpl(html, keyword);
            if (position == -1) return string.Empty;
            return GetAttributeValueImpl(html.Substring(position + keyword.Length, length - position - keyword.Length));
        }
        #endregion
        #region AdjustSpanValues(string HtmlCode, int width, bool replaceAll)
        /// <summary>
        /// 用来将 HtmlCode 中的TableWidth值设定为width
        /// </summary>
        public string AdjustSpanValues(string HtmlCode, int width, bool replaceAll)
        {
            return AdjustSpanValuesImpl(HtmlCode, width, replaceAll);
        }
        /// <summary>
        /// Rewrites the first width: value after each "samanblestyle" opening, working from last to
        /// first. Passing count as depth to FindTagStartImpl makes each pass settle one opening
        /// earlier: with no closing tags in the way, 0 finds the last opening, 1 the one before it,
        /// and so on until -1 ends the loop. Edits happen only after the found opening, so the
        /// positions of earlier openings are unchanged.
        /// </summary>
        private string AdjustSpanValuesImpl(string html, int width, bool replaceAll)
        {
            int start = 0, found = 0, end = 0, value = 0, count = 0;
            while (found > -1)
            {
                int length = html.Length;
                found = FindTagStartImpl(html, count, "samanblestyle");
                if (found != -1)
                {
                    start = found;
                    // start moves to the first "width:" after the opening and end to the first ";"
                    // after that, and both searches skip spaces. The number between them must
                    // parse as a plain integer, so "width: 80;" works while "width:80px;" throws
                    // FormatException.
                    start = FindIndexImpl(html.Substring(start, length - start), "width:", true) + start;
                    end = FindIndexImpl(html.Substring(start, length - start), ";", true) + start;
                    value = int.Parse(html.Substring(start + 6, end - start - 6).Replace("width:", string.Empty).Replace(";", string.Empty).Trim());
                    value = replaceAll == false ? (value < width ? width : value) : width; //如果replaceAll为真则完全替换，如果replaceAll为否，则小于width的Width将被替换
                    // The value is written back without spaces. Example: with width 100 and
                    // replaceAll false, "width: 80;" becomes "width:100;", while "width:120;"
                    // stays 120.
                    html = (start > 0 ? html.Substring(0, start) : string.Empty) + "width:" + value +";" + html.Substring(end, length - end);
                    count += 1;
                }
            }
            return html;
        }
        #endregion
        #region NormalizeSpans(string HtmlCode)
        public string NormalizeSpans(string HtmlCode)
        {
            return NormalizeSpansImpl(HtmlCode);
        }
        /// <summary>
        /// Rewrites every top-level "&lt;table0fill" block with NormalizeTable and recurses on the
        /// text after it; text with no such marker comes back unchanged.
        /// </summary>
        private string NormalizeSpansImpl(string html)
        {
            StringBuilder builder = new StringBuilder();
            int start = FindIndexImpl(html, "<table0fill", true);
            if (start == -1) return html;
            // The end search starts five characters in, past "<tabl", and adding start + 5 back
            // turns its relative result into the index just past the "</table>" that
            // FindTagEndImpl pairs with the block.
            int end = FindTagEndImpl(html.Substring(start + 5, html.Length - start - 5), 0, "table") + 5 + start;

            builder.Append(html.Substring(0, start));
            builder.Append(NormalizeTable(html.Substring(start, end - start))[1]);
            builder.Append(NormalizeSpansImpl(html.Substring(end, html.Length - end)));

            return builder.ToString();
        }
        /// <summary>
        /// Returns a pair. Element 0 is the largest cellpadding value found in the block, as text,
        /// or "-1" if nothing raised it. Element 1 is the block with its marker rewritten to carry
        /// that value. Nested "&lt;table0fill" blocks are rewritten first, and their values feed
        /// the maximum.
        /// </summary>
        private string[] NormalizeTable(string html)
        {
            int length = html.Length;
            // searchFrom starts at 4 so the block's own marker at 0 is not found again as a nested
            // one.
            int tableStart = 4,  searchFrom = 4, found = 0, cellFound = 0, tableEnd = 0, cellSearchFrom = 0, cellIndex = 0, maxValue = -1, value = -1;
            string[] nested = null;
            while (found > -1)
            {
                found = FindIndexImpl(html.Substring(searchFrom, html.Length - searchFrom), "<table0fill", true);
                tableStart = found + searchFrom;
                if (found != -1)
                {
                    tableEnd = FindTagEndImpl(html.Substring(tableStart + 5, html.Length - tableStart - 5), 0, "table") + 5 + tableStart;
                    nested = NormalizeTable(html.Substring(tableStart, tableEnd - tableStart));
                    // The nested block's rewritten text replaces its original span, and searchFrom
                    // moves past the replacement, whose length can differ from the span it
                    // replaced.
                    html = html.Substring(0, tableStart) + nested[1] + html.Substring(tableEnd, html.Length - tableEnd);
                    value = int.Parse(nested[0]);
                    searchFrom = tableStart + nested[1].Length;
                    maxValue = maxValue < value ? value : maxValue;
                }
            }
            length = html.Length;
            while (cellFound > -1)
            {
                // Scans the whole block, nested blocks included, for cellpadding; each value is
                // read with GetAttributeValueImpl and must parse as an integer. Advancing by 7
                // moves past the start of the current word, so the next search cannot find it
                // again.
                cellFound = FindIndexImpl(html.Substring(cellSearchFrom, length - cellSearchFrom), "cellpadding", true);
                cellIndex = cellFound + cellSearchFrom;
                if (cellFound != -1)
                {
                    value = int.Parse(GetAttributeValueImpl(html.Substring(cellIndex, length - cellIndex)).Replace("\"", string.Empty).Replace("=",string.Empty).Trim());
                    maxValue = maxValue < value ? value : maxValue;
                    cellSearchFrom = cellIndex + 7;
                }
            }
            //为当前表格设置属性
            int widthStart = FindIndexImpl(html, "<table0fill", true);
            int widthEnd = FindIndexImpl(html.Substring(widthStart, length - widthStart), ";", true) + widthStart;
            // Everything between the first "<table0fill" and the first ';' after it is replaced by
            // the maximum, a double quote and '>', and the ';' itself is kept. Example: a block
            // beginning <table0fill40; with cellpadding values 8 and 12 comes back beginning
            // <table0fill12">;.
            return new string[2]{maxValue.ToString(), (widthStart > 0 ? html.Substring(0, widthStart): string.Empty) + "<table0fill" + maxValue + "\">" + html.Substring(widthEnd, length - widthEnd)};
            
        }
        #endregion
        #region ApplyStyleSheet(string HtmlCode, string StyleCode)
        public string ApplyStyleSheet(string HtmlCode, string StyleCode)
        {
            return ApplyStyleSheetRecursive(HtmlCode, StyleCode);
        }
        /// <summary>
        /// Same block-by-block walk as NormalizeSpansImpl, but each table is rewritten by
        /// ApplyStyleSheetToTable using StyleCode; text with no "&lt;table0fill" comes back
        /// unchanged.
        /// </summary>
        public string ApplyStyleSheetRecursive(string HtmlCode, string StyleCode)
        {
            StringBuilder builder = new StringBuilder();
            int start = FindIndexImpl(HtmlCode, "<table0fill", true);
            if (start == -1) return HtmlCode;
            int end = FindTagEndImpl(HtmlCode.Substring(start + 5, HtmlCode.Length - start - 5), 0, "table") + 5 + start;

            builder.Append(HtmlCode.Substring(0, start));
            builder.Append(ApplyStyleSheetToTable(HtmlCode.Substring(start, end - start), StyleCode)[1]);
            builder.Append(ApplyStyleSheetRecursive(HtmlCode.Substring(end, HtmlCode.Length - end), StyleCode));

            return builder.ToString();
        }
        /// <summary>
        /// Works like NormalizeTable with one change. For each cellpadding it reads the id that
        /// follows, takes the StyleCode text from "#id {" up to "ID" in lowercase, and adds
        /// ParseHorizontalSpacing's result to the parsed value before taking the maximum.
        /// </summary>
        private string[] ApplyStyleSheetToTable(string html, string StyleCode)
        {
            int length = html.Length;
            int tableStart = 4,  searchFrom = 4, found = 0, cellFound = 0, tableEnd = 0, cellSearchFrom = 0, cellIndex = 0, maxValue = -1, spacing = -1, value = -1;
            string[] nested = null;
            while (found > -1)
            {
                found = FindIndexImpl(html.Substring(searchFrom, html.Length - searchFrom), "<table0fill", true);
                tableStart = found + searchFrom;
                if (found != -1)
                {
                    tableEnd = FindTagEndImpl(html.Substring(tableStart + 5, html.Length - tableStart - 5), 0, "table") + 5 + tableStart;
                    nested = ApplyStyleSheetToTable(html.Substring(tableStart, tableEnd - tableStart), StyleCode);
                    html = html.Substring(0, tableStart) + nested[1] + html.Substring(tableEnd, html.Length - tableEnd);
                    // The nested value taken here is element 0, which is the nested maximum minus
                    // that block's last spacing, not the maximum written into its marker.
                    value = int.Parse(nested[0]);
                    searchFrom = tableStart + nested[1].Length;
                    maxValue = maxValue < value ? value : maxValue;
                }
            }
            length = html.Length;
            
            string tableId;
            string tableStyle;
            while (cellFound > -1)
            {
                cellFound = FindIndexImpl(html.Substring(cellSearchFrom, length - cellSearchFrom), "cellpadding", true);
                cellIndex = cellFound + cellSearchFrom;
                if (cellFound != -1)
                {
                    // tableId is the text between the first id=" after this cellpadding and the
                    // next double quote.
                    tableId = ExtractBetweenImpl(html.Substring(cellIndex, length - cellIndex), "id=\"", "\"", null, null);
                    // The null-conditional keeps a missing style block as null, which
                    // ParseHorizontalSpacing turns into 0.
                    tableStyle = ExtractBetweenImpl(StyleCode, "#" + tableId + " {", "ID", null, null)?.ToLower();
                    spacing = ParseHorizontalSpacing(tableStyle);
                    value = int.Parse(GetAttributeValueImpl(html.Substring(cellIndex, length - cellIndex)).Replace("\"", string.Empty).Replace("=", string.Empty).Trim()) + spacing;
                    maxValue = maxValue < value ? value : maxValue;
                    cellSearchFrom = cellIndex + 7;
                }
            }
            //为当前表格设置属性
            int widthStart = FindIndexImpl(html, "<table0fill", true);
            int widthEnd = FindIndexImpl(html.Substring(widthStart, length - widthStart), ";", true) + widthStart;
            
            // spacing still holds the value from the last cellpadding visited, or -1 if none was,
            // so element 0 is the maximum minus that last spacing while the marker gets the
            // maximum itself. Example: paddings 8 and 12 with spacings 10 and 4 give 18 and 16, so
            // the marker gets 18 and element 0 is 18 - 4 = 14.
            int innerValue = maxValue - spacing;
            return new string[2] { innerValue.ToString(), (widthStart > 0 ? html.Substring(0, widthStart) : string.Empty) + "<table0fill" + maxValue + "\">" + html.Substring(widthEnd, length - widthEnd) };

        }
        /// <summary>
        /// 用于分析
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        private int ParseHorizontalSpacing(string style)
        {
            // A null or empty style means no spacing. The ';' appended when missing lets the last
            // declaration be cut out between its name and ';'. Left margin and left padding take
            // precedence over the margin shorthand, and ApplyStyleSheetToTable has already
            // lowercased the style.
            if (style == null) return 0;
            if (style == string.Empty) return 0;
            if (style[style.Length - 1] != ';') style += ";";
            int spacing = 0;
            string marginLeft = ExtractBetweenImpl(style, "margin-left:", ";", null, null);
            string paddingLeft = ExtractBetweenImpl(style, "padding-left:", ";", null, null);
            // Either property alone is enough, and the missing one counts as 0. Values must be
            // plain integers, so "margin-left:5px" throws FormatException. Example:
            // "margin-left:4;padding-left:6" gives 10.
            if (marginLeft != null || paddingLeft != null)
            { 
                int marginValue = (marginLeft == null ? 0 :int.Parse(marginLeft.Replace("\"", string.Empty).Replace("=", string.Empty).Trim()));
                int paddingValue = (paddingLeft == null ? 0 : int.Parse(paddingLeft.Replace("\"", string.Empty).Replace("=", string.Empty).Trim()));
                spacing = marginValue + paddingValue;
            }
            else
            {
                string margin = ExtractBetweenImpl(style, "margin:", ";", null, null);
                if (margin != null)
                {
                    margin = margin.Trim();
                    string[] parts;
                    int rightValue;
                    int leftValue;
                    // Spaces are counted to tell the shorthand forms apart. None means one value
                    // for all sides, so it is doubled for left plus right. Three mean top, right,
                    // bottom and left, so the second and fourth values are added. Any other count
                    // gives 0. Example: "margin: 5 10 5 20" gives 10 + 20 = 30, and "margin:8"
                    // gives 16.
                    int separatorCount = CountAnyOccurrencesImpl(margin, new string[] { " " });
                    if (separatorCount == 0)
                    { 
                        spacing = int.Parse(margin.Replace("\"", string.Empty).Replace("=", string.Empty).Trim()) * 2;
                    }
                    else if (separatorCount == 3)
                    {
                        parts = margin.Split(' ');
                        rightValue = (parts[1] == string.Empty ? 0 : int.Parse(parts[1].Replace("\"", string.Empty).Replace("=", string.Empty).Trim()));
                        leftValue = (parts[3] == string.Empty ? 0 : int.Parse(parts[3].Replace("\"", string.Empty).Replace("=", string.Empty).Trim()));
                        spacing = rightValue + leftValue;
                    }
                }
            }
            return spacing;
        }
        #endregion
        #region RemoveEmptyTags(string HtmlCode)
        public string RemoveEmptyTags(string HtmlCode)
        {
            return RemoveEmptyTagsImpl(HtmlCode);
        }
        /// <summary>
        /// Unwraps "&lt;table0fill" blocks that hold at most one table of their own. For each
        /// marker, the span from four characters in to just past its closing "&lt;/table&gt;" is
        /// measured and the table openings inside it are counted. A span is unwrapped when it has
        /// no nested marker and at most one "&lt;table", or when its nested table has no other
        /// table opening before or after it. The scan then resumes from the same position over the
        /// shortened text.
        /// </summary>
        private string RemoveEmptyTagsImpl(string html)
        {
            int position = 0;
            int openEnd = 0;
            int found = 0;
            int tableLength = -1;
            int tableCount = 0;
            int fillCount = 0;
            int totalCount = 0;
            int nestedStart = 0;
            int nestedEnd = 0;
            string before = string.Empty;
            string after = string.Empty;
            while (found > -1)
            {
                int length = html.Length;
                found = FindIndexImpl(html.Substring(position, length - position), "<table0fill", true);
                if (found != -1)
                {
                    position = found + position + 4;
                    tableLength = FindTagEndImpl(html.Substring(position, length - position), 0, "table");
                    if (tableLength != -1)
                    {
                        //开始分析表格内容
                        tableCount = CountAnyOccurrencesImpl(html.Substring(position, tableLength), new string[] { "<table" });
                        // A nested "<table0fill" also matches "<table", so it counts twice in
                        // totalCount: one plain table gives 1, and one nested marker gives 2.
                        fillCount = CountAnyOccurrencesImpl(html.Substring(position, tableLength), new string[] { "<table0fill" });
                        totalCount = tableCount + fillCount;
                        bool onlyNestedTable = false;
                        if (fillCount > 0 && totalCount > 1)
                        {
                            // nestedStart is the offset, from position, of the literal searched
                            // for here with exact matching. before is the text up to that offset,
                            // and after is the text from the nested table's end to six characters
                            // short of the span's end.
                            nestedStart = FindIndexImpl(html.Substring(position, length - position), "UNREADABLE", false);
                            nestedEnd = FindTagEndImpl(html.Substring(position + nestedStart + 5, length - position - nestedStart - 5), 0, "table") + position + nestedStart + 5;
                            before = nestedStart > 0 ? html.Substring(position, nestedStart) : string.Empty;
                            after = position + tableLength - 6 > nestedEnd ? html.Substring(nestedEnd, position + tableLength - 6 - nestedEnd) : string.Empty;
                            if (before.IndexOf("<table") == -1 && before.IndexOf("<table0fill") == -1 && after.IndexOf("<table") == -1 && after.IndexOf("<table0fill") == -1)
                            {
                                onlyNestedTable = true;
                            }
                        }
                        //内嵌表格数量小于等于1，有内嵌表格但是没有内嵌异框架表格
                        if (totalCount <= 1 || onlyNestedTable)
                        {
                            openEnd = FindIndexImpl(html.Substring(position, length - position), ">", true);
                            // Rebuilds the text from three parts: what precedes the marker, a
                            // slice starting just after the opening tag's '>', and everything
                            // after the span. This drops the wrapper's opening tag.
                            html = html.Substring(0, position - 4) + html.Substring(position + openEnd + 1, tableLength - openEnd - 7) + html.Substring(position + tableLength, length - position - tableLength);
                        }
                    }
                }
            }
            return html;
        }
        #endregion
        #region GetData(string HtmlCode, int position)
        /// <summary>
        /// Collects cellpadding values into a DataSet holding a single "tdtext" table, with one row
        /// per cellpadding: an empty width column and the attribute value as text. The scanned
        /// range is the table located around position.
        /// </summary>
        private DataSet GetData(string HtmlCode, int position)
        {
            int length = HtmlCode.Length;
            System.Data.DataSet ds = new DataSet();
            DataTable dt = new DataTable("tdtext");
            dt.Columns.Add(new DataColumn("width", typeof(string)));
            dt.Columns.Add(new DataColumn("text", typeof(string)));
            DataRow r;
            int cellIndex = 0, searchFrom = 0, found = 0;
            int tableStart = FindTagStartImpl(HtmlCode.Substring(0, position), 0, "<table0fill");
            int tableEnd = FindTagEndImpl(HtmlCode.Substring(position, length - position), 0, "table") + position;
            // When no start is found, the end found a moment earlier is discarded too, and the
            // whole text is scanned.
            if (tableStart == -1)
            {
                tableStart = 0;
                tableEnd = length;
            }
            HtmlCode = HtmlCode.Substring(tableStart, tableEnd - tableStart);
            length = HtmlCode.Length;
            while (found > -1)
            {
                found = FindIndexImpl(HtmlCode.Substring(searchFrom, length - searchFrom), "cellpadding", true);
                cellIndex = found + searchFrom;
                if (found != -1)
                {
                    r = dt.NewRow();
                    r[0] = string.Empty;
                    r[1] = GetAttributeValueImpl(HtmlCode.Substring(cellIndex, length - cellIndex));
                    dt.Rows.Add(r);
                    // Advancing by 7 moves past the start of the matched word so it is not counted
                    // again.
                    searchFrom = cellIndex + 7;
                }
            }
            ds.Tables.Add(dt);
            return ds;
        }
        #endregion
        #region IsNullOrEmptyText
        /// <summary>
        /// 用于检测string是否为"null" 或者 string.Empty
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool IsNullOrEmptyText(string text)
        {
            // True for a null reference or a zero-length string; any other text gives false,
            // including whitespace and the text "null".
            if (text != null)
            {
                if (text == string.Empty | text == string.Empty)
                    return true;
                else return false;
            }
            else
                return true;
        }
        #endregion

        #region Random digits
        /// <summary>
        /// 获取指定长度的随机数字
        /// </summary>
        /// <param name="Input">数值</param>
        /// <param name="InputLength">期望的长度</param>
        /// <returns></returns>
        private string GetRandomDigits(int Input, int InputLength)
        {
            // Builds InputLength digits, each 0 to 8 since Random.Next(9) excludes 9. Each digit
            // comes from a fresh Random whose seed mixes draws from three generators: one seeded
            // by Input, one default-seeded and one seeded by the current millisecond. That seed is
            // at most 8*8*8 + 24 = 536. A length of zero or less gives an empty string.
            System.Random rand = new Random(Input);
            System.Random rur = new Random();
            System.Random ruy = new Random(DateTime.Now.Millisecond);
            string OutPut = string.Empty;
            for (int i = 0; i < InputLength; i++)
            {
                System.Random ee = new Random(rand.Next(9) * rur.Next(9) * ruy.Next(9) + rand.Next(9) + rur.Next(9) + ruy.Next(9));
                OutPut += ee.Next(9);
            }
            return OutPut;
        }
        /// <summary>
        /// 通过系统时间获得指定位数的数字串
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        private string GetTimeDigits(int format)
        {
            // Splits DateTime.Now.ToString() at spaces, then the date at '-' and the time at ':'.
            // It relies on the current culture writing a '-'-separated date, then a space and a
            // ':'-separated time; other layouts make the index reads throw or yield other pieces.
            // Single-digit parts are padded to two digits.
            string now = DateTime.Now.ToString();
            string[] parts = now.Split(' ');
            string[] dateParts = parts[0].Split('-');
            string[] timeParts = parts[1].Split(':');
            // The format picks the fields. 6 gives hour, minute and second; 10 puts month and day
            // in front; 12 adds a two-digit year; 14 uses the full year. 17 appends the
            // millisecond from a second DateTime.Now read, unpadded, so it adds one to three
            // digits. Example: at 9:05:03, format 6 gives 090503.
            if (format == 6) return (PadSingleCharacter(timeParts[0]) + PadSingleCharacter(timeParts[1]) + PadSingleCharacter(timeParts[2]));
            if (format == 10) return (PadSingleCharacter(dateParts[1]) + PadSingleCharacter(dateParts[2]) + PadSingleCharacter(timeParts[0]) + PadSingleCharacter(timeParts[1]) + PadSingleCharacter(timeParts[2]));
            if (format == 12) return (dateParts[0].Substring(2, 2) + PadSingleCharacter(dateParts[1]) + PadSingleCharacter(dateParts[2]) + PadSingleCharacter(timeParts[0]) + PadSingleCharacter(timeParts[1]) + PadSingleCharacter(timeParts[2]));
            if (format == 14) return (dateParts[0] + PadSingleCharacter(dateParts[1]) + PadSingleCharacter(dateParts[2]) + PadSingleCharacter(timeParts[0]) + PadSingleCharacter(timeParts[1]) + PadSingleCharacter(timeParts[2]));
            if (format == 17) return (dateParts[0] + PadSingleCharacter(dateParts[1]) + PadSingleCharacter(dateParts[2]) + PadSingleCharacter(timeParts[0]) + PadSingleCharacter(timeParts[1]) + PadSingleCharacter(timeParts[2]) + DateTime.Now.Millisecond);
            if (format == -14)
            {
                string digits = dateParts[0] + PadSingleCharacter(dateParts[1]) + PadSingleCharacter(dateParts[2]) + PadSingleCharacter(timeParts[0]) + PadSingleCharacter(timeParts[1]) + PadSingleCharacter(timeParts[2]);
                // The negative formats subtract the 14- or 12-digit reading from a 9 followed by
                // zeros of the same length, so a later clock reading gives a smaller number. Any
                // format not listed gives an empty string.
                long value = (90000000000000 - long.Parse(digits));
                return value.ToString();
            }
            if (format == -12)
            {
                string digits = dateParts[0].Substring(2, 2) + PadSingleCharacter(dateParts[1]) + PadSingleCharacter(dateParts[2]) + PadSingleCharacter(timeParts[0]) + PadSingleCharacter(timeParts[1]) + PadSingleCharacter(timeParts[2]);
                long value = (900000000000 - long.Parse(digits));
                return value.ToString();
            }
            else return string.Empty;
        }
        /// <summary>
        /// 获取以系统时间数字串为前缀、随机数字为后缀的数字串
        /// </summary>
        /// <param name="format"></param>
        /// <param name="seed"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private string GetTimeRandomDigits(int format, int seed, int length)
        { 
            // An unlisted format contributes an empty prefix, leaving only the random digits.
            return (GetTimeDigits(format) + GetRandomDigits(seed, length));
        }
        /// <summary>
        /// 获取随机量
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        private string GetRandomNumber(int length)
        {
            // One default-seeded Random supplies every digit, each 0 to 8 because Next(9) excludes
            // 9.
            Random r = new Random();
            string digits = string.Empty;
            for (int i = 0; i < length; i++)
            {
                digits += r.Next(9);
            }
            return digits;
        }
        #endregion
        #region HasAllowedExtension(string FileName)
        /// <summary>
        /// 判断是否是允许上传的格式
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public bool HasAllowedExtension(string FileName)
        {
            // The extension is whatever follows the last '.', lowercased and looked up in the
            // space-separated list. Only the last part is checked, so "a.txt.jpg" passes. A name
            // without a dot is compared whole, so "jpg" alone passes. A trailing dot gives an
            // empty extension, which is not in the list. A null name throws
            // NullReferenceException.
            string path = FileName.Replace("\\\\", "\\");
            string[] parts = path.Split('.');
            string extension = parts[parts.Length - 1];
            string allowed = "rar jpg jpeg gif bmp pdf htm html swf flv avi rm mp3 wav mpg mid txt xls js css doc ps tiff wps ppt";
            int index = Array.IndexOf(allowed.Split(' '), extension.ToLower());
            if (index < 0) return false;
            else return true;
        }
        #endregion
        #region _GetMatch, _GetFirstWord
        /// <summary>The first part of the text that the pattern matches; empty when none does.</summary>
        public string _GetMatch(string HtmlCode, string Pattern)
        {
            // Regex runs with default options, so matching is case-sensitive, and an invalid
            // pattern throws ArgumentException.
            return System.Text.RegularExpressions.Regex.Match(HtmlCode, Pattern).Value;
        }
        /// <summary>The text up to its first white space.</summary>
        public string _GetFirstWord(string HtmlCode)
        {
            // A text that begins with white space yields an empty string, since ^\S* then matches
            // zero characters.
            return System.Text.RegularExpressions.Regex.Match(HtmlCode, @"^\S*").Value;
        }
        #endregion
        #region SelfDef
        /// <summary>
        /// 如果字符串只有一位则在前面补0\n
        /// 如： 08代替 8
        /// </summary>
        /// <param name="InputString">字符</param>
        /// <returns></returns>
        public string PadSingleCharacter(string InputString)
        {
            // Strings of length 0, or of 2 or more, are returned as given; a null argument throws
            // NullReferenceException.
            if (InputString.Length == 1)
                return "0" + InputString;
            else
                return InputString;
        }
        #endregion
    }
}
