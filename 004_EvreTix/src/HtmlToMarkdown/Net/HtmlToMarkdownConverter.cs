/*
 * Wraps a ReverseMarkdown Converter that is configured once in the constructor, with GitHub or
 * default Markdown flavor chosen by the flag. Each Convert call reuses it.
 */
using ReverseMarkdown;

namespace HtmlToMarkdown.Net
{
    /// <summary>
    /// HTML转Markdown，转换交给 ReverseMarkdown 完成。
    /// </summary>
    public class HtmlToMarkdownConverter : IHtmlConverter
    {
        private Converter converter;

        /// <param name="githubFlavored">true 输出 GitHub 风格的 Markdown</param>
        public HtmlToMarkdownConverter(bool githubFlavored)
        {
            Config config = new Config();
            config.Flavor = githubFlavored ? Config.MarkdownFlavor.GitHub : Config.MarkdownFlavor.Default;
            converter = new Converter(config);
        }

        /// <summary>
        /// Passes the html straight through to ReverseMarkdown.
        /// </summary>
        public string Convert(string html)
        {
            return converter.Convert(html);
        }
    }
}
