/*
 * INIファイル読込: GetPrivateProfileString as the parts call it, read in managed code (the file in
 * Shift_JIS) so that it also runs where kernel32 does not exist.
 */
using System;
using System.IO;
using System.Text;

namespace SELNORO_COMMON_LIB
{
    public static class IniFileHD
    {
        /// <summary>
        /// The value of the first key lpKeyName in section [lpAppName] of the file (names compared
        /// without case, the value trimmed), or lpDefault when the file, the section or the key is
        /// missing. At most nSize - 1 characters go to lpReturnedString; returns their count.
        /// </summary>
        public static uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName)
        {
            string value = lpDefault ?? "";
            if (File.Exists(lpFileName))
            {
                string section = null;
                foreach (string line in File.ReadAllLines(lpFileName, Encoding.GetEncoding(932)))
                {
                    string text = line.Trim();
                    int eq = text.IndexOf('=');
                    if (text.StartsWith("[") && text.EndsWith("]"))
                        section = text.Substring(1, text.Length - 2).Trim();
                    else if (0 < eq && string.Equals(section, lpAppName, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(text.Substring(0, eq).Trim(), lpKeyName, StringComparison.OrdinalIgnoreCase))
                    {
                        value = text.Substring(eq + 1).Trim();
                        break;
                    }
                }
            }
            if (nSize <= value.Length) value = value.Substring(0, (int)Math.Max(nSize, 1) - 1);
            lpReturnedString.Length = 0;
            lpReturnedString.Append(value);
            return (uint)value.Length;
        }
    }
}
