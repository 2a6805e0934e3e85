/*
 * Runs the WAP page builders. html2wml turns HTML into a WML deck, CreateWHtml expands bracket
 * tags for a visitor or a logged-in member, and OutStr renders the home blocks of a node. The
 * constructor points the static SiteConfig at a fixed site URL so expanded image paths are
 * predictable, and Dispose puts the saved URL back. The second argument to CreateWHtml is "-1" for
 * a visitor, or "name_password" for a member, as built from the inserted user.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.BLL;
using EvreTix.Components;
using EvreTix.Model;
using EvreTix.SQLDAL;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class WapPagesTests : IDisposable
    {
        private readonly string siteUrl;

        public WapPagesTests(DatabaseFixture fixture)
        {
            // SiteInfo is shared static state, so the old value is saved here and restored in
            // Dispose.
            siteUrl = SiteConfig.SiteInfo.SiteUrl;
            SiteConfig.SiteInfo.SiteUrl = "http://wap.example.cn/";
        }

        public void Dispose()
        {
            SiteConfig.SiteInfo.SiteUrl = siteUrl;
        }

        [Fact]
        public void Html2wml_TurnsPageIntoDeck()
        {
            string html = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0//EN\" \"x\">\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\n<head>\n<meta charset=\"utf-8\" />\n"
                + "<title>手机新闻</title>\n<style>body{color:red}</style>\n</head>\n<body>\n<div class=\"top\"><img src=\"/logo.gif\" alt=\"标志\"></div>\n"
                + "<p>今日头条&nbsp;售价$5 &#169;</p>\n<blockquote>引用</blockquote>\n<a href=\"/news/1.aspx\">第一条</a><br>\n</body>\n</html>\n";
            // In the expected deck, the title becomes the card title and the style block is
            // dropped. &nbsp; becomes a space, "$" is doubled as WML requires, "&#169;" and the
            // blockquote tags vanish, the div turns into a line break, and img is closed with src
            // before alt.
            string wml = new B_CreateWap().html2wml(html);
            Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">\n<wml>\n<head>\n"
                + "<meta http-equiv=\"Cache-Control\" content=\"max-age=7\" forua=\"true\"/>\n<meta http-equiv=\"content-type\" content=\"text/vnd.wap.wml;charset=UTF-8\"/>\n</head>\n"
                + "<card title=\"手机新闻\">\n<p>\n<img src=\"/logo.gif\" alt=\"标志\" /><br />\n今日头条 售价$$5 引用<a href=\"/news/1.aspx\">第一条</a><br />\n</p>\n</card>\n</wml>\n", wml);

            // Input without html and head gets no deck wrapper; the table is reduced to a break
            // and its cell text.
            string list = new B_CreateWap().html2wml("<body><table><tr><td>栏目</td></tr></table></body>");
            Assert.Equal("<br />\n栏目\n", list);

            // Without a title no card element is written; iframes and the td class are dropped
            // while the text is kept.
            string untitled = new B_CreateWap().html2wml("<!DOCTYPE html>\n<html>\n<body>\n<iframe src=\"a\"></iframe>甲<iframe src=\"b\"></iframe>\n"
                + "<table><tr><td class=\"c\">乙</td></tr></table>\n<img alt=\"图\" src=\"/p.gif\">\n</body>\n</html>\n");
            Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">\n<wml>\n<head>\n"
                + "<meta http-equiv=\"Cache-Control\" content=\"max-age=0\" forua=\"true\"/>\n<meta http-equiv=\"content-type\" content=\"text/vnd.wap.wml;charset=UTF-8\"/>\n</head>\n"
                + "甲<br />\n乙<img src=\"/p.gif\" alt=\"图\" /></wml>\n", untitled);
        }

        [Fact]
        public void Template_ForVisitorAndForMember()
        {
            string name = "手机用户" + new Random().Next(100000, 900000);
            // The password contains "$" and the user has 88 points. Both show up in the member
            // output and in the url-encoded spID.
            SqlHelper.ExecuteSql("INSERT INTO [dbo].[ZL_User] ([UserName],[UserPwd],[GroupID],[UserPoint]) VALUES (@n,'p$w',1,88)", new SqlParameter("@n", name));
            string template = "[img]/logo.gif[/img][userlogin][login]欢迎回来[/login][url=WapNews]新闻[/url][b]粗[/b][i]斜[/i][golds][br][call]10086[/call][foo]";

            // For a visitor, [userlogin] gives the login link, [login]…[/login] is dropped, [img]
            // gets the site URL in front, and [golds] and [foo] become the unknown-tag error.
            string visitor = new B_CreateWapHtml().CreateWHtml(template, "-1");
            Assert.Equal("<img src=\"http://wap.example.cn/logo.gif\" />会员:<a href=\"Waplogin.aspx\">登陆或注册</a><br/><a href=\"WapNews\">新闻</a><b>粗</b><i>斜</i>"
                + "[err:不可识别的系统标签]<br/><a href=\"wtai://wp/mc;10086\">10086</a>[err:不可识别的系统标签]", visitor);
            // A name with a wrong password falls back to exactly the visitor output.
            Assert.Equal(visitor, new B_CreateWapHtml().CreateWHtml(template, name + "_错误"));

            string spID = "&amp;spID=" + System.Web.HttpUtility.UrlEncode(name + "_p$w");
            // For a member, [userlogin] vanishes, the [login] text is kept, links carry spID, and
            // [golds] becomes the 88 points. [username] and [password] are appended to check they
            // expand to the stored values.
            string member = new B_CreateWapHtml().CreateWHtml(template + "[username]/[password]", name + "_p$w");
            Assert.Equal("<img src=\"http://wap.example.cn/logo.gif\" />欢迎回来<a href=\"WapNews" + spID + "\">新闻</a><b>粗</b><i>斜</i>88<br/>"
                + "<a href=\"wtai://wp/mc;10086\">10086</a>[err:不可识别的系统标签]" + name + "/p$w", member);

            // [input=8] sets the field size to 8, [ancho=news] posts Sclass=news plus the key to
            // WapSerach.aspx, and [year] becomes the current year.
            string search = new B_CreateWapHtml().CreateWHtml("[input=8]关键字[/input][ancho=news]搜索[/ancho][year]", "-1");
            Assert.Equal("<input type=\"text\" format=\"*m\" name=\"key\" size=\"8\" value=\"关键字\"/><anchor><go href=\"WapSerach.aspx\" method=\"get\"><postfield name=\"Sclass\" value=\"news\"/>"
                + "<postfield name=\"key\" value=\"$(key)\"/></go>搜索</anchor>" + DateTime.Now.Year, search);
        }

        [Fact]
        public void HomeBlocks_ListNewestArticlesOfNode()
        {
            int node = new Random().Next(100000, 900000);
            B_WapArticle articles = new B_WapArticle();
            int[] ids = new int[3];
            // The middle title is long enough to be cut to its first 35 characters plus "...".
            string[] titles = { "旧闻", "本市今日起实行新的公交线路调整方案，请市民留意各站点公告及首末班时间变化", "天气晴" };
            for (int i = 0; i < 3; i++)
            {
                M_WapArticle article = new M_WapArticle();
                article.Nodeid = node;
                article.title = titles[i];
                article.addTime = new DateTime(2024, 4, 1, 8, 0, 0);
                article.content = "<p>正文</p>";
                ids[i] = articles.GetInsert(article);
            }
            B_WapOrder orders = new B_WapOrder();
            M_WapOrder block = new M_WapOrder();
            block.MainNode = node;
            block.Nodeid = node;
            block.UbbType = 1;
            // The expected output lists two of the node's articles, ids[2] first and then ids[1],
            // each linked to WapContent.aspx. The oldest insert, 旧闻, is left out.
            block.UbbContent = "[b]要闻[/b][br][article=" + node + "_2_0]";
            block.OMore = "更多&gt;&gt;";
            block.NBR = 1;
            block.OrderID = 2;
            orders.GetInsert(block);
            // The same model is inserted again as a second block with UbbType 0; its content never
            // appears in the output.
            block.UbbType = 0;
            block.UbbContent = "不显示";
            block.OrderID = 1;
            orders.GetInsert(block);

            // OMore becomes a "more" link to the node's column list.
            string more = "<a href=\"WapColumnList.aspx?Nodeid=" + node + "\">更多&gt;&gt;</a>  <br/>";
            string html = new B_CreateWapHtml().OutStr(orders.GetMain(node.ToString(), 0), "-1");
            Assert.Equal("<b>要闻</b><br/><a href=\"WapContent.aspx?aid=" + ids[2] + "\">天气晴</a><br/><a href=\"WapContent.aspx?aid=" + ids[1] + "\">"
                + titles[1].Substring(0, 35) + "...</a><br/>" + more, html);
            // An unknown node has no blocks and renders as the empty string.
            Assert.Equal("", new B_CreateWapHtml().OutStr(orders.GetMain("-1", 0), "-1"));
        }
    }
}
