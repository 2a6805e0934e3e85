/*
 * Static string helpers that strip characters or take and cut substrings by length.
 */
using System;

namespace EvreTix.Common
{
    /// <summary>
    /// 常用字符串处理
    /// </summary>
    public static class BaseClass
    {
        /// <summary>
        /// 去掉可用于SQL注入的字符
        /// </summary>
        public static string CheckInjection(string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;
            // The replacements run in order, so "a'-;-b" loses the quote and the semicolon first,
            // leaving "a--b", which then becomes "ab".
            return str.Replace("'", "").Replace(";", "").Replace("--", "");
        }

        /// <summary>
        /// 取左边length个字符
        /// </summary>
        public static string Left(string str, int length)
        {
            // Null, empty or a non-positive length gives an empty string, never null.
            if (string.IsNullOrEmpty(str) || length <= 0)
                return "";
            return str.Length <= length ? str : str.Substring(0, length);
        }

        /// <summary>
        /// 取右边length个字符
        /// </summary>
        public static string Right(string str, int length)
        {
            if (string.IsNullOrEmpty(str) || length <= 0)
                return "";
            return str.Length <= length ? str : str.Substring(str.Length - length);
        }

        /// <summary>
        /// 截取length个字符, 超出时加上后缀
        /// </summary>
        public static string CutText(string str, int length, string suffix)
        {
            // Unlike Left, a null input is returned as null, and length must not be negative or
            // Substring throws. Example: ("abcdef", 4, "...") gives "abcd...".
            if (string.IsNullOrEmpty(str) || str.Length <= length)
                return str;
            return str.Substring(0, length) + suffix;
        }
    }
}
