/*
 * Conversions of the model's text values into the fixed-width fields of the RC program's list
 * tables. Every result has the width of its field: a value that cannot be converted gives that
 * many spaces. The first parameter is declared with "this" where callers also use the extension
 * form (s.kigo.ConvertKigo(""), item.shukin1Kei.ConvertKei(), ...).
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace SELNORO_COMMON_LIB.Utility
{
    /// <summary>文字列変換ユーティリティ</summary>
    public static class StringUtility
    {
        private static readonly Encoding Sjis = Encoding.GetEncoding(932);

        /// <summary>
        /// 記号変換: the mark as the RC program takes it, trimmed and cut to the 8 bytes (Shift_JIS)
        /// of its field. The part code does not change the result.
        /// </summary>
        public static string ConvertKigo(this string kigo, string buiKbn)
        {
            return LeftB(kigo.Trim(), 8);
        }

        /// <summary>
        /// 記号変換（ログ出力）: ConvertKigo; with outLog, a mark that had to be cut is logged as a
        /// warning naming the element by its IFC identifier.
        /// </summary>
        public static string ConvertKigoOutLog(this string kigo, string buiKbn, bool outLog, string ifcIdentifier)
        {
            string result = ConvertKigo(kigo, buiKbn);
            if (outLog && result != kigo.Trim())
            {
                LogUtility.AddMsgList("W", string.Format("記号「{0}」を「{1}」に変換しました。(IFC ID: {2})", kigo, result, ifcIdentifier));
            }
            return result;
        }

        /// <summary>
        /// 径変換: the bar diameter as its 2-character number, "D13" → "13", "D6" → " 6"; two
        /// spaces when the text holds no number up to 99.
        /// </summary>
        public static string ConvertKei(this string kei)
        {
            return numberInText(kei, 99, 2);
        }

        /// <summary>
        /// 径・ピッチ・本数変換 by kind: 1 first and 2 second bar diameter (as ConvertKei, 2
        /// characters), 3 pitch ("@200" → "200", 3 characters), 4 bar count in 1 character, 5
        /// bar count in 2 characters; spaces of that width when the text holds no number that fits.
        /// </summary>
        public static string ConvertKeiPitch(string value, int kind)
        {
            switch (kind)
            {
                case 1:
                case 2:
                    return ConvertKei(value);
                case 3:
                    return numberInText(value, 999, 3);
                case 4:
                    return numberInText(value, 9, 1);
                default:
                    return numberInText(value, 99, 2);
            }
        }

        /// <summary>
        /// 数値変換: an integer text up to max, right-aligned to width ("600" with 9999, 4 →
        /// " 600"); width spaces when it is not an integer, is above max or does not fit.
        /// </summary>
        public static string TryPaserIntRetString(this string value, int max, int width)
        {
            int number;
            if (int.TryParse(value, out number) && number <= max && number.ToString().Length <= width)
            {
                return number.ToString().PadLeft(width);
            }
            return new string(' ', width);
        }

        /// <summary>
        /// 配筋タイプ変換: the wall's bar arrangement as its ＳＷＴ code, シングル "S", ダブル "W",
        /// 千鳥 "T"; one space for anything else.
        /// </summary>
        public static string ConvertHaikinType(string haikinType)
        {
            switch (haikinType)
            {
                case "シングル":
                    return "S";
                case "ダブル":
                    return "W";
                case "千鳥":
                    return "T";
                default:
                    return " ";
            }
        }

        /// <summary>
        /// 左から指定バイト数: the leading characters of the text that fit in that many bytes of
        /// Shift_JIS; a double-byte character is never split.
        /// </summary>
        public static string LeftB(string value, int bytes)
        {
            int length = 0;
            while (length < value.Length && Sjis.GetByteCount(value.Substring(0, length + 1)) <= bytes)
            {
                length++;
            }
            return value.Substring(0, length);
        }

        // The first number in the text, right-aligned to width; spaces when there is none or it is
        // above max.
        private static string numberInText(string value, int max, int width)
        {
            Match match = Regex.Match(value, "[0-9]+");
            return TryPaserIntRetString(match.Value, max, width);
        }
    }
}
