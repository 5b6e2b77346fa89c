using System.Text;

namespace SELNORO_COMMON_LIB
{
    /// <summary>CAD用ユーティリティ</summary>
    public static class CB
    {
        /// <summary>
        /// LenB: the number of bytes the string takes in Shift_JIS, as a string is stored in a CAD
        /// element's user area (without its closing NUL).
        /// </summary>
        public static int LenB6(string s)
        {
            return Encoding.GetEncoding(932).GetByteCount(s ?? "");
        }
    }
}
