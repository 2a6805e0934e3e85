/*
 * Converts HTML to Markdown: null or empty input returns "", "&nbsp;" becomes a plain space, and
 * HTML comments are stripped before the converter runs, since the existing note says they make
 * styling get lost.
 */
using HtmlToMarkdown.Net;
using System;
using System.Collections.Generic;
using System.Text;

namespace EvreTix.Components.Comp.HtmlToMarkDown
{
    public class MarkdownHelper
    {
        /// <summary>
        /// 将HTML转MarkDown格式
        /// </summary>
        public static string HtmlToMarkDown(string html)
        {
            if (string.IsNullOrEmpty(html)) { return ""; }
            var converter = new HtmlToMarkdownConverter(false);
            html = html.Replace("&nbsp;", " ");
            //去除HTML注解,因为这个会导致样式丢失
            string note_start = "<!--", note_end = "-->";
            while (html.IndexOf(note_start) > -1 && html.IndexOf(note_end) > -1)
            {
                // The closer is searched from the opener onward, so "a<!--x-->b" becomes "ab"; an
                // opener with no later closer breaks the loop and stays in the text.
                int start = html.IndexOf(note_start), end = html.IndexOf(note_end, start);
                if (end < 0) { break; }
                html = html.Remove(start, end - start + note_end.Length);
            }
            return converter.Convert(html);
        }
    }
}
