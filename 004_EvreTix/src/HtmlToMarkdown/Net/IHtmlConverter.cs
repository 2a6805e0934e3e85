/*
 * Contract for anything that turns an HTML string into converted text through one Convert call.
 */
namespace HtmlToMarkdown.Net
{
    public interface IHtmlConverter
    {
        string Convert(string html);
    }
}
