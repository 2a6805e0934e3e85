/*
 * Converts loosely typed values, such as data reader columns, to int, double, float, decimal, bool
 * or DateTime, returning a fixed fallback instead of throwing.
 */
using System;

namespace EvreTix.Common
{
    /// <summary>
    /// 数据类型转换, 无法转换时返回默认值
    /// </summary>
    public static class DataConverter
    {
        public static int CLng(object input)
        {
            if (input == null || input is DBNull)
                return 0;
            if (input is bool)
                return (bool)input ? 1 : 0;
            double d;
            // Parsing goes through double, so text like "12.7" works. The value is range-checked,
            // then Math.Round rounds halves to even, so "2.5" gives 2 and "3.5" gives 4.
            if (double.TryParse(input.ToString(), out d) && d >= int.MinValue && d <= int.MaxValue)
                return (int)Math.Round(d);
            return 0;
        }

        public static double CDouble(object input)
        {
            double d;
            // DBNull turns into an empty string, which fails to parse and gives 0.
            return input != null && double.TryParse(input.ToString(), out d) ? d : 0;
        }

        public static float CFloat(object input)
        {
            return (float)CDouble(input);
        }

        public static decimal CDecimal(object input)
        {
            decimal d;
            return input != null && decimal.TryParse(input.ToString(), out d) ? d : 0;
        }

        public static bool CBool(object input)
        {
            if (input == null || input is DBNull)
                return false;
            string s = input.ToString().Trim();
            bool b;
            if (bool.TryParse(s, out b))
                return b;
            // After bool.TryParse fails, only "1", "yes" or "on" count as true, with case ignored
            // for the words.
            return s == "1" || s.Equals("yes", StringComparison.OrdinalIgnoreCase) || s.Equals("on", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 转换为日期, 无法转换时返回当前时间
        /// </summary>
        public static DateTime CDate(object input)
        {
            if (input is DateTime)
                return (DateTime)input;
            DateTime d;
            return input != null && DateTime.TryParse(input.ToString(), out d) ? d : DateTime.Now;
        }
    }
}
