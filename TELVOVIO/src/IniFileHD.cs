/*
 * Declares P/Invoke bindings to the Win32 INI profile functions in kernel32, which A001_010_Ini
 * uses to read section key lists and values and to write values back.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace TELVOVIO
{
    class IniFileHD
    {
        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

        /// <summary>
        /// Binds the ANSI entry point to a byte buffer, which callers decode with Encoding.Default.
        /// The other imports set no CharSet, so they also marshal strings as ANSI.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
        public static extern uint GetPrivateProfileStringByByteArray(string lpAppName, string lpKeyName, string lpDefault, byte[] lpReturnedString, uint nSize, string lpFileName);

        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        [DllImport("KERNEL32.DLL")]
        public static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
    }
}
