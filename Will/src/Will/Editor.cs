/*
 * Holds an editor's settings in plain fields behind properties: content, a base path, width,
 * height and an HTML-mode flag. ShowEditor joins these values with fixed pieces obtained through
 * StringTable.j and returns one string. The properties can be set in any order before ShowEditor.
 * Each call reads the current field values and builds a fresh string, so a later change shows up
 * only on the next call. FileSource is the only property that alters what it is given: it adds a
 * trailing "/" so its value can sit directly in front of the fixed pieces that follow it.
 */
namespace Will
{
    using System.Text;

    public class Editor
    {
        /// <summary>
        ///     代表编辑器中的内容
        /// </summary>
        private string text;

        /// <summary>
        ///     将要生成的编辑器的统一资源标识符(URI)
        /// </summary>
        private string fileSource;

        /// <summary>
        ///     将要生成的编辑器的高度
        /// </summary>
        private string height;

        /// <summary>
        ///     将要生成的编辑器的宽度
        /// </summary>
        private string width;

        /// <summary>
        ///     表示是否允许html模式
        /// </summary>
        private bool isHtmlModeOn;

        /// <summary>
        ///     初始化编辑器
        /// </summary>
        public Editor()
        {
        }

        /// <summary>
        ///     获取或设置是否显示编辑器的html源码模式
        /// </summary>
        public bool IsHtmlModeOn
        {
            // The flag is false until a caller sets it, so ShowEditor leaves out its optional
            // block by default.
            get
            {
                return this.isHtmlModeOn;
            }
            
            set
            {
                this.isHtmlModeOn = value;
            }
        }

        /// <summary>
        ///     获取或设置编辑器的宽度
        /// </summary>
        public string Width
        {
            // Width is stored exactly as given, with no number or unit check. ShowEditor adds
            // nothing to it but the fixed pieces on either side, so any unit has to be part of the
            // string itself.
            get
            {
                return this.width;
            }

            set
            {
                this.width = value;
            }
        }

        /// <summary>
        ///     获取或设置编辑器的高度
        /// </summary>
        public string Height
        {
            // ShowEditor uses this one value in three separate segments, so changing Height
            // changes all three together.
            get
            {
                return this.height;
            }

            set
            {
                this.height = value;
            }
        }

        /// <summary>
        ///     获取或设置编辑器目录或文件的URL
        /// </summary>
        public string FileSource
        {
            // Returns the stored form, which includes the added "/" or is an empty string after a
            // null or empty set. Before any set it is still null.
            get
            {
                return this.fileSource;
            }

            set
            {
                // Null and empty are both stored as an empty string, not as "/". With no source,
                // the pieces in ShowEditor are joined with nothing between them rather than with a
                // leading slash.
                if ((value == null) || (value == string.Empty))
                {
                    this.fileSource = string.Empty;
                    return;
                }

                // Any other value gets "/" on the end, so setting "editor" stores "editor/". The
                // value is not trimmed or checked, so whitespace passes through and also gets the
                // slash.
                this.fileSource = value + "/";
            }
        }

        /// <summary>
        ///     获取或设置编辑器中的内容
        /// </summary>
        public string Text
        {
            // Stays null until set. ShowEditor inserts it once, as it stands, in the middle of the
            // height segments.
            get
            {
                return this.text;
            }

            set
            {
                this.text = value;
            }
        }

        /// <summary>
        ///     用来生成编辑器的字符串
        /// </summary>
        /// <returns>返回一个字符串</returns>
        public string ShowEditor()
        {
            // A new builder is made on each call, so the method keeps no state between calls and
            // can be called any number of times.
            StringBuilder sBuilder = new StringBuilder();

            // The pieces are appended in a fixed order. A field that was never set is null, and C#
            // string concatenation treats null as empty, so that field drops out of its segment
            // instead of throwing.
            sBuilder.Append(
                StringTable.j(-748643478) + this.fileSource
                + StringTable.j(-748643503));
            sBuilder.Append(
                StringTable.j(-748643478) + this.fileSource
                + StringTable.j(-748643522));
            sBuilder.Append(
                StringTable.j(-748643478) + this.fileSource
                + StringTable.j(-748643565));
            sBuilder.Append(
                StringTable.j(-748643478) + this.fileSource
                + StringTable.j(-748643331));
            sBuilder.Append(StringTable.j(-748643366));

            sBuilder.Append(
                StringTable.j(-748643738) + this.fileSource
                + StringTable.j(-748643758));
            // This is the only place width is used. The segments before and after it do not depend
            // on any field.
            sBuilder.Append(
                StringTable.j(-748643797) + this.width
                + StringTable.j(-748643611));
            sBuilder.Append(StringTable.j(-748643585));
            sBuilder.Append(
                StringTable.j(-748643711) + this.fileSource
                + StringTable.j(-748644088));
            // These five pieces use no field, so this stretch of output is the same on every call.
            sBuilder.Append(StringTable.j(-748643958));
            sBuilder.Append(StringTable.j(-748643285));
            sBuilder.Append(StringTable.j(-748646238));
            sBuilder.Append(StringTable.j(-748645059));
            sBuilder.Append(StringTable.j(-748648512));

            // Each of these groups opens with the same StringTable.j pair around fileSource and
            // closes with the same single piece. A new group of this kind should keep both ends so
            // it matches its neighbours.
            sBuilder.Append(
                StringTable.j(-748643711) + this.fileSource
                + StringTable.j(-748644088));
            sBuilder.Append(
                StringTable.j(-748648515) + this.fileSource
                + StringTable.j(-748648893));
            sBuilder.Append(
                StringTable.j(-748649186) + this.fileSource
                + StringTable.j(-748649052));
            sBuilder.Append(StringTable.j(-748648512));

            sBuilder.Append(
                StringTable.j(-748643711) + this.fileSource
                + StringTable.j(-748644088));
            sBuilder.Append(
                StringTable.j(-748635283) + this.fileSource
                + StringTable.j(-748635342));
            sBuilder.Append(
                StringTable.j(-748635543) + this.fileSource
                + StringTable.j(-748635586));
            sBuilder.Append(
                StringTable.j(-748635777) + this.fileSource
                + StringTable.j(-748635900));
            sBuilder.Append(
                StringTable.j(-748635917) + this.fileSource
                + StringTable.j(-748635976));
            sBuilder.Append(
                StringTable.j(-748634509) + this.fileSource
                + StringTable.j(-748634568));
            sBuilder.Append(
                StringTable.j(-748634629) + this.fileSource
                + StringTable.j(-748634752));
            sBuilder.Append(
                StringTable.j(-748637353) + this.fileSource
                + StringTable.j(-748637412));
            sBuilder.Append(StringTable.j(-748648512));

            sBuilder.Append(
                StringTable.j(-748643711) + this.fileSource
                + StringTable.j(-748644088));
            sBuilder.Append(
                StringTable.j(-748637531) + this.fileSource
                + StringTable.j(-748637846));
            sBuilder.Append(
                StringTable.j(-748638167) + this.fileSource
                + StringTable.j(-748637954));
            sBuilder.Append(
                StringTable.j(-748636281) + this.fileSource
                + StringTable.j(-748636596));
            sBuilder.Append(
                StringTable.j(-748636919) + this.fileSource
                + StringTable.j(-748636702));
            sBuilder.Append(
                StringTable.j(-748636760) + this.fileSource
                + StringTable.j(-748637071));
            sBuilder.Append(
                StringTable.j(-748639432) + this.fileSource
                + StringTable.j(-748639295));
            sBuilder.Append(
                StringTable.j(-748639608) + this.fileSource
                + StringTable.j(-748639919));
            sBuilder.Append(
                StringTable.j(-748640238) + this.fileSource
                + StringTable.j(-748640037));
            // This segment uses the same two pieces as one appended earlier in this group, so the
            // same output appears twice within it.
            sBuilder.Append(
                StringTable.j(-748636919) + this.fileSource
                + StringTable.j(-748636702));
            sBuilder.Append(
                StringTable.j(-748638310) + this.fileSource
                + StringTable.j(-748638688));
            sBuilder.Append(
                StringTable.j(-748638731) + this.fileSource
                + StringTable.j(-748638789));
            sBuilder.Append(StringTable.j(-748648512));

            // Height is inserted three times, each time between a different pair of pieces. Each
            // of the three segments is preceded by the same repeated piece, and the same piece
            // follows the last one.
            sBuilder.Append(StringTable.j(-748641468));
            sBuilder.Append(StringTable.j(-748641463));
            sBuilder.Append(
                StringTable.j(-748641311) + this.height
                + StringTable.j(-748641348));
            sBuilder.Append(StringTable.j(-748641468));
            sBuilder.Append(StringTable.j(-748641667));
            // Content is placed directly after the second height value, so Text and Height share
            // one segment here.
            sBuilder.Append(
                StringTable.j(-748641768) + this.height
                + StringTable.j(-748641651) + this.text
                + StringTable.j(-748641943));
            sBuilder.Append(StringTable.j(-748641468));
            sBuilder.Append(StringTable.j(-748641977));
            sBuilder.Append(
                StringTable.j(-748641821) + this.height
                + StringTable.j(-748641871));
            sBuilder.Append(StringTable.j(-748641468));

            // A run of fixed pieces with no field. The repeated piece seen here also follows the
            // later segments and acts as a divider between them.
            sBuilder.Append(StringTable.j(-748642191));
            sBuilder.Append(StringTable.j(-748642271));
            sBuilder.Append(StringTable.j(-748642108));
            sBuilder.Append(StringTable.j(-748642139));
            sBuilder.Append(StringTable.j(-748642163));
            sBuilder.Append(StringTable.j(-748642146));
            sBuilder.Append(StringTable.j(-748640414));
            // Another fileSource segment. Like the rest, it relies on the trailing "/" that the
            // setter added.
            sBuilder.Append(
                StringTable.j(-748640464) + this.fileSource
                + StringTable.j(-748640487));
            sBuilder.Append(StringTable.j(-748642146));

            // With IsHtmlModeOn true, three more pieces are added here, including one more use of
            // fileSource. With it false, these are skipped and the rest of the output is
            // unchanged.
            if (this.isHtmlModeOn)
            {
                sBuilder.Append(StringTable.j(-748640326));
                sBuilder.Append(
                    StringTable.j(-748640684) + this.fileSource
                    + StringTable.j(-748640707));
                sBuilder.Append(StringTable.j(-748642146));
            }

            // From here on the pieces are appended whatever the HTML-mode flag says.
            sBuilder.Append(StringTable.j(-748640558));
            sBuilder.Append(StringTable.j(-748640578));
            sBuilder.Append(StringTable.j(-748642146));
            sBuilder.Append(StringTable.j(-748640957));
            sBuilder.Append(StringTable.j(-748640936));
            sBuilder.Append(
                StringTable.j(-748640846) + this.fileSource
                + StringTable.j(-748641157));
            sBuilder.Append(
                StringTable.j(-748627194) + this.fileSource
                + StringTable.j(-748626993));
            sBuilder.Append(
                StringTable.j(-748627316) + this.fileSource
                + StringTable.j(-748627627));
            sBuilder.Append(
                StringTable.j(-748627952) + this.fileSource
                + StringTable.j(-748627751));
            sBuilder.Append(
                StringTable.j(-748626028) + this.fileSource
                + StringTable.j(-748626339));
            // The same closing piece used by the earlier groups ends the fileSource group above,
            // and a divider follows.
            sBuilder.Append(StringTable.j(-748648512));
            sBuilder.Append(StringTable.j(-748642146));

            sBuilder.Append(StringTable.j(-748626680));
            sBuilder.Append(StringTable.j(-748626660));
            sBuilder.Append(StringTable.j(-748641468));
            sBuilder.Append(StringTable.j(-748641468));
            // The last segment starts with the same piece as the first four fileSource segments,
            // so the output begins and ends with this prefix before the base path.
            sBuilder.Append(
                StringTable.j(-748643478) + this.fileSource
                + StringTable.j(-748626449));
            // The whole built string is returned. Nothing is cached or written back to the fields.
            return sBuilder.ToString();
        }
    }
}
