/*
 * Converts an HTML page into a WML 1.1 deck through a fixed series of regular-expression and
 * string replacements. html2wml first swaps the XML declaration, DOCTYPE and html element for WML
 * ones. It then builds a head, plus a card titled from the page title if there is one, and strips
 * or flattens styles, scripts, tables, divs, spans and lists. Image and link tags are rebuilt from
 * their src, alt or href values and written in double braces. At the end text2wml trims every
 * line, drops blank ones and turns the braces into angle brackets. The order of steps matters,
 * because many patterns rely on text that earlier steps wrote or removed.
 */
using System;
using System.Text.RegularExpressions;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_CreateWap 的摘要说明
    /// </summary>
    public class B_CreateWap
    {
        public string html2wml(string content)
        {
            content = Regex.Replace(content, "<\\?xml.*?>", "");
            content = Regex.Replace(content, "<wml>", "");
            // Removing every newline here lets the non-greedy ".*?" patterns below match elements
            // that spanned several lines in the input, since "." does not match a newline.
            content = content.Replace("\n", "");
            content = Regex.Replace(content, "<!DOCTYPE.*?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">\n");
            content = Regex.Replace(content, "<html.*?>", "<wml>\n");
            content = Regex.Replace(content, "<p>", "<br />");
            content = Regex.Replace(content, "</p>", "");
            // The closing html tag closes the paragraph and card opened from the title, and then
            // the deck. A page with no title opens neither, so it keeps only the deck's end.
            content = Regex.Replace(content, "</html>", "</p>\n</card>\n</wml>\n");
            content = Regex.Replace(content, "<head>\\n", "");
            content = Regex.Replace(content, "</head>\\n", "");
            content = Regex.Replace(content, "<head>", "");
            content = Regex.Replace(content, "</head>", "");
            content = Regex.Replace(content, "<meta.*?>", "");
            content = Regex.Replace(content, "<!--.*?-->", "");
            //带标题列表页的处理
            if (content.IndexOf("<title>") == -1)
            {
                // With no title, the WML head goes right after the DOCTYPE line written above. It
                // is found only if that line is present, including its trailing newline. The deck
                // tag written for the html tag, if it follows, is taken into the one written here.
                content = Regex.Replace(content, "<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">\n(\\s*<wml>\n)?", "<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">\n<wml>\n<head>\n<meta http-equiv=\"Cache-Control\" content=\"max-age=0\" forua=\"true\"/>\n<meta http-equiv=\"content-type\" content=\"text/vnd.wap.wml;charset=UTF-8\"/>\n</head>\n");
                content = content.Replace("</p>\n</card>\n</wml>\n", "</wml>\n");
            }
            else
            {
                //带标题内容页的处理
                content = Regex.Replace(content, "<title>", "<head>\n<meta http-equiv=\"Cache-Control\" content=\"max-age=7\" forua=\"true\"/>\n<meta http-equiv=\"content-type\" content=\"text/vnd.wap.wml;charset=UTF-8\"/>\n</head>\n<card title=\"");
                content = Regex.Replace(content, "</title>", "\">\n<p>\n");
            }

            content = Regex.Replace(content, "<body.*?>", "");
            content = Regex.Replace(content, "</body>", "");
            //去除样式
            content = Regex.Replace(content, "<style.*?</style>", "");
            //到除脚本
            content = Regex.Replace(content, "<script .*?</script>", "");
            content = Regex.Replace(content, "<SCRIPT .*?</SCRIPT>", "");
            content = Regex.Replace(content, "<br>", "<br />");
            // Each table becomes a single line break, and rows and cells are dropped, so the cell
            // texts run together.
            content = Regex.Replace(content, "<table.*?>", "<br />");
            content = Regex.Replace(content, "</table>", "");
            content = Regex.Replace(content, "<tr.*?>", "");
            content = Regex.Replace(content, "</tr>", "");
            content = Regex.Replace(content, "</td>", "");
            content = Regex.Replace(content, "<td.*?>", "");
            content = Regex.Replace(content, "<th.*?>", "");
            content = Regex.Replace(content, "</th>", "");

            // Matches the "<br />" tags written by the earlier steps and puts a newline after each
            // one, so every break ends a line that text2wml later trims.
            content = Regex.Replace(content, "<br s*/?/>", "<br />\n");

            // "[^%]*?" stops at the first closing tag, so the content between two iframes stays;
            // a percent sign ends the match early.
            content = Regex.Replace(content, "<iframe[^%]*?</iframe>", "");
            // Also catches a bare "<script>" block left by the passes above, unless a percent sign
            // lies inside it.
            content = Regex.Replace(content, "<script[^%]*?</script>", "");


            content = Regex.Replace(content, "<td.*?>", "<td>");
            content = Regex.Replace(content, "</td>", "</td>");
            content = Regex.Replace(content, "</div>", "");
            // A plain "<div>" becomes a line break here. A div with attributes is left for the
            // next line, which would also remove plain divs if it ran first.
            content = Regex.Replace(content, "<?div>", "\n<br />");
            content = Regex.Replace(content, "<div.*?>", "");
            content = Regex.Replace(content, "<span.*?>", "");
            content = Regex.Replace(content, "</span>", "");
            content = Regex.Replace(content, "</?blockquote>", "");
            content = Regex.Replace(content, "<li>", "");
            content = Regex.Replace(content, "</li>", "");
            content = Regex.Replace(content, "</ul>", "");
            content = Regex.Replace(content, "<ul.*?>", "");

            content = Regex.Replace(content, "&nbsp;", " ");
            content = Regex.Replace(content, "&reg;", "®");
            // Drops numeric character references up to the first semicolon, so "A&#38;B" becomes
            // "AB".
            content = Regex.Replace(content, "\\&\\#.*?\\;", "", RegexOptions.IgnoreCase);

            string matchStr = "<img.*?>";
            MatchCollection collect = Regex.Matches(content, matchStr, RegexOptions.IgnoreCase);
            for (int i = 0; i < collect.Count; i++)
            {
                // Quotes are stripped and a space is put before ">" so that the last attribute
                // value is also followed by whitespace, which the pattern below needs to end a
                // match.
                string ImgUrlstr = collect[i].ToString().Replace("\"", "");
                ImgUrlstr = ImgUrlstr.Replace(">", " >");
                ImgUrlstr = ImgUrlstr.Replace("alert=", "alt=");
                // Example: '<img src="/a.jpg" alt="x">' becomes "<img src=/a.jpg alt=x >", which
                // gives the matches "src=/a.jpg " and "alt=x ". The result is ImgUrl "/a.jpg" and
                // ImgAlt "x".
                string regexstr = @"src=.*?(\s+)|alt=.*?(\s+)";
                MatchCollection matches = Regex.Matches(ImgUrlstr, regexstr, RegexOptions.IgnoreCase);
                string ImgUrl = "";
                string ImgAlt = "";
                // The attributes may come in either order; src is the one that starts with "src=".
                int src = matches.Count > 1 && matches[1].ToString().StartsWith("src=", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
                if (matches.Count > 0)
                {
                    ImgUrl = matches[src].ToString().Replace("src=", "").TrimEnd();//"src=/upfiles/image/2012/3/5/201235172223.jpg" 
                }
                if (matches.Count > 1)
                {
                    ImgAlt = matches[1 - src].ToString().Replace("alt=", "").TrimEnd();//"alt=" 
                }
                // With no src or alt found, the attribute is written empty, as src="".
                string strreplace = "{{img src=\"" + ImgUrl + "\" alt=\"" + ImgAlt + "\" /}}";
                // Replaces every identical tag at once, so a repeated tag later in the collection
                // finds nothing left to replace.
                content = content.Replace(collect[i].ToString(), strreplace);
            }

            #region//a替换
            string matchStr1 = "<a.*?>";
            MatchCollection collect1 = Regex.Matches(content, matchStr1, RegexOptions.IgnoreCase);
            for (int i = 0; i < collect1.Count; i++)
            {
                string ImgUrlstr = collect1[i].ToString().Replace("\"", "");
                ImgUrlstr = ImgUrlstr.Replace(">", " >");
                ImgUrlstr = ImgUrlstr.Replace("alert=", "alt=");
                // Only href and alt are kept from the link tag; every other attribute is
                // discarded.
                string regexstr = @"href=.*?(\s+)|alt=.*?(\s+)";
                MatchCollection matches = Regex.Matches(ImgUrlstr, regexstr, RegexOptions.IgnoreCase);
                string Urlstr = "";
                if (matches.Count > 0)
                {
                    // The link target is whichever of the href or alt matches comes first in the
                    // tag.
                    Urlstr = matches[0].ToString().Replace("href=", "").TrimEnd();
                }
                if (matches.Count > 1)
                {
                    string ALT = matches[1].ToString().Replace("alt=", "").TrimEnd();//"alt=" 
                }
       
                string strreplace = "{{a href=\"" + Urlstr + "\"}}";
                content = content.Replace(collect1[i].ToString(), strreplace);
                // Runs inside the loop, so closing tags are converted only when at least one
                // opening a tag was found; the first pass converts them all.
                content = content.Replace("</a>", "{{/a}}");
            }

            #endregion
            // The braces written above become real tags only in this call.
            content = text2wml(content);
            return content;

        }

        /// <summary>
        /// 2012.12.6转换字符串处理
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public string text2wml(string content)
        {
            // WML reads "$" as the start of a variable reference, so each dollar sign is doubled
            // into the literal form; "$5" becomes "$$5".
            content = content.Replace("$", "$$");
            content = content.Replace("\r\n", "\n");
            string resulttext = "";
            string inputtext = content;
            string[] aa = inputtext.Split(new string[1] { "\n" }, StringSplitOptions.None);
            for (int i = 0; i < aa.Length; i++)
            {
                // Every line, the last one included, gets a newline back after trimming.
                aa[i] = aa[i].ToString().Trim() + "\n";
                // A line left empty by the trim (full-width spaces U+3000 included) is dropped
                // together with its newline.
                if (aa[i].Replace("　", "") == "\n") { aa[i] = ""; };
                resulttext = resulttext + aa[i].ToString();
            }
            // Turns every double brace into an angle bracket, including any that were already in
            // the page text. '{{a href="/x"}}' becomes '<a href="/x">'.
            resulttext = resulttext.Replace("{{", "<");
            resulttext = resulttext.Replace("}}", ">");
            return (resulttext);
        }
    }
}
