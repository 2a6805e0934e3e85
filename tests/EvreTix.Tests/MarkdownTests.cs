/*
 * Checks MarkdownHelper.HtmlToMarkDown. HTML comments are removed one at a time, &nbsp; becomes a
 * plain space, and headings, bold text, links and paragraphs turn into their Markdown forms. Null
 * or empty input gives an empty string.
 */
using EvreTix.Components.Comp.HtmlToMarkDown;
using Xunit;

namespace EvreTix.Tests
{
    public class MarkdownTests
    {
        [Fact]
        public void HtmlWithCommentsAndNbspBecomesMarkdown()
        {
            string md = MarkdownHelper.HtmlToMarkDown(
                "<h1>Title</h1><!-- <p>hidden</p> --><p>one&nbsp;<strong>bold</strong> <a href=\"http://example.com/\">link</a></p>");
            // The h1 becomes "# Title" followed by a blank line, the strong element becomes
            // **bold**, and the anchor becomes [link](href).
            Assert.Equal("# Title\n\none **bold** [link](http://example.com/)", md);
        }

        [Fact]
        public void CommentsAreCutOneByOneAndEmptyInputGivesEmpty()
        {
            // Two separate comments inside one paragraph are each removed, leaving the letters
            // joined as "abc".
            Assert.Equal("abc", MarkdownHelper.HtmlToMarkDown("<p>a<!-- x -->b<!-- y -->c</p>"));

            // a "-->" only before the last "<!--" ends the loop; the text stays as it is
            string md = MarkdownHelper.HtmlToMarkDown("<p>keep --> this</p><!-- open");
            Assert.StartsWith("keep", md);
            Assert.DoesNotContain("open", md);

            // Null input returns an empty string, the same result as empty input.
            Assert.Equal("", MarkdownHelper.HtmlToMarkDown(null));
            Assert.Equal("", MarkdownHelper.HtmlToMarkDown(""));
        }
    }
}
