/*
 * STEP (ISO 10303-21) text helpers of the IFC reader: where a string ends, and what it says.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ZENSARA
{
    public static class Function
    {
        private static readonly Encoding Sjis = Encoding.GetEncoding(932);

        /// <summary>
        /// True when buf[i] is the quote that closes the text opened at textStart: an odd run of
        /// quotes ending there ('' stands for one quote) with no quote after it.
        /// </summary>
        public static bool IsIfcTextEnd(byte[] buf, int textStart, int i)
        {
            return isTextEnd(buf, textStart, i);
        }

        public static bool IsIfcTextEnd(List<byte> buf, int textStart, int i)
        {
            return isTextEnd(buf, textStart, i);
        }

        private static bool isTextEnd(IList<byte> buf, int textStart, int i)
        {
            if (buf[i] != '\'') return false;
            int run = 0;
            for (int k = i; k > textStart && buf[k] == '\''; k--) run++;
            return run % 2 == 1 && (i + 1 >= buf.Count || buf[i + 1] != '\'');
        }

        /// <summary>
        /// The text between a string's quotes: '' is one quote, \\ a backslash, \X2\...\X0\
        /// UTF-16 code units in hex, \X\hh and \S\c ISO 8859-1 characters; \P..\ page directives
        /// are dropped, and other bytes are Shift_JIS, as Japanese exporters write them.
        /// </summary>
        public static string ConvertIfcText(List<byte> text)
        {
            var sb = new StringBuilder();
            var raw = new List<byte>();
            for (int i = 0; i < text.Count; i++)
            {
                byte b = text[i];
                if ((b >= 0x81 && b <= 0x9F) || (b >= 0xE0 && b <= 0xFC))
                {
                    // A Shift_JIS lead byte: its trail byte may be a backslash.
                    raw.Add(b);
                    if (i + 1 < text.Count) raw.Add(text[++i]);
                    continue;
                }
                if (b == '\'' && i + 1 < text.Count && text[i + 1] == '\'')
                {
                    raw.Add(b);
                    i++;
                    continue;
                }
                if (b == '\\' && i + 1 < text.Count)
                {
                    string rest = Encoding.ASCII.GetString(text.GetRange(i, Math.Min(4, text.Count - i)).ToArray());
                    if (rest.StartsWith("\\X2\\"))
                    {
                        flush(sb, raw);
                        int j = i + 4;
                        while (j + 4 <= text.Count && text[j] != '\\')
                        {
                            sb.Append((char)int.Parse(Encoding.ASCII.GetString(text.GetRange(j, 4).ToArray()), NumberStyles.HexNumber));
                            j += 4;
                        }
                        i = j + 3;
                        continue;
                    }
                    if (rest.StartsWith("\\X\\") && i + 4 < text.Count)
                    {
                        flush(sb, raw);
                        sb.Append((char)int.Parse(Encoding.ASCII.GetString(text.GetRange(i + 3, 2).ToArray()), NumberStyles.HexNumber));
                        i += 4;
                        continue;
                    }
                    if (rest.StartsWith("\\S\\") && i + 3 < text.Count)
                    {
                        flush(sb, raw);
                        sb.Append((char)(text[i + 3] + 128));
                        i += 3;
                        continue;
                    }
                    if (rest.StartsWith("\\P") && rest.Length == 4 && rest[3] == '\\')
                    {
                        i += 3;
                        continue;
                    }
                    if (text[i + 1] == '\\')
                    {
                        raw.Add(b);
                        i++;
                        continue;
                    }
                }
                raw.Add(b);
            }
            flush(sb, raw);
            return sb.ToString();
        }

        private static void flush(StringBuilder sb, List<byte> raw)
        {
            sb.Append(Sjis.GetString(raw.ToArray()));
            raw.Clear();
        }
    }

    /// <summary>
    /// The Visual Basic string functions the reader and the CSV writer use.
    /// </summary>
    public static class VBStrings
    {
        public static bool IsNumeric(string value)
        {
            return Microsoft.VisualBasic.Information.IsNumeric(value);
        }

        public static string Left(string value, int length)
        {
            return Microsoft.VisualBasic.Strings.Left(value, length);
        }

        public static string Right(string value, int length)
        {
            return Microsoft.VisualBasic.Strings.Right(value, length);
        }
    }
}
