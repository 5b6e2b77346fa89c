using System;

namespace SELNORO_COMMON_LIB.Utility
{
    /// <summary>数値変換ユーティリティ</summary>
    public static class NumericUtility
    {
        /// <summary>
        /// The integer the text holds, 0 when it holds none.
        /// </summary>
        public static int ParseInt(this string value)
        {
            int number;
            return int.TryParse(value, out number) ? number : 0;
        }

        /// <summary>
        /// The decimal the text holds, rounded to the given number of decimals; 0 when it holds
        /// none or is above max.
        /// </summary>
        public static decimal TryPaserDecimalRetDecimal(string value, int max, int decimals)
        {
            decimal number;
            if (decimal.TryParse(value, out number) && number <= max)
            {
                return Math.Round(number, decimals);
            }
            return 0;
        }
    }
}
