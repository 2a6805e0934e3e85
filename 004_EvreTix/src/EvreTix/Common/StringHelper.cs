/*
 * Builds separated lists: a separator goes before each append only once the builder already holds
 * text, so empty appends still add separators.
 */
using System.Text;

namespace EvreTix.Common
{
    /// <summary>
    /// 字符串帮助类
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// 追加字符串, 不是第一项时先追加分隔符
        /// </summary>
        public static void AppendString(StringBuilder sb, string append, string split = ",")
        {
            if (sb.Length > 0)
                sb.Append(split);
            sb.Append(append);
        }
    }
}
