using System;
using System.Web;

namespace T163.Open.Api
{
    /// <summary>
    /// 字符串编码扩展
    /// </summary>
    static class StringExtension
    {
        /// <summary>
        /// OAuth签名用的百分号编码（RFC 3986，仅保留 A-Z a-z 0-9 - . _ ~）
        /// </summary>
        internal static string OAuthPercentEncode(string value)
        {
            return Uri.EscapeDataString(value);
        }

        /// <summary>
        /// URL编码（请求参数的值）
        /// </summary>
        internal static string UrlEncode(this string value)
        {
            return HttpUtility.UrlEncode(value);
        }
    }
}
