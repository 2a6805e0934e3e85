/*
 * Tests the WAP site business classes for articles, gold charges, novels and videos, navigation
 * orders and the node tree against the database. Most assertions compare the id column of a
 * returned DataTable, joined by Ids in row order, so they check both which rows a filter keeps and
 * how they are sorted. Rows are scoped by a random node, user or main-node id, or by a
 * GUID-derived tag. The node test changes the static SiteConfig site name and manage directory and
 * restores them in finally, because that state is shared with the rest of the test run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Components;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class WapSiteTests
    {
        private static readonly Random random = new Random();

        public WapSiteTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Joins the column's values in row order with commas; for example, rows with ids 5 then 3
        /// give "5,3", so a wrong sort fails the comparison.
        /// </summary>
        private static string Ids(DataTable dt, string column)
        {
            List<string> ids = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                ids.Add(dr[column].ToString());
            }
            return string.Join(",", ids);
        }

        private static M_WapArticle NewArticle(int nodeId, string title, int rate, int top)
        {
            M_WapArticle article = new M_WapArticle();
            article.Nodeid = nodeId;
            article.title = title;
            article.author = "王小明";
            article.soucer = "新华网";
            article.KewWord = "手机,资讯";
            article.GOTOP = top;
            article.rate = rate;
            article.addTime = new DateTime(2024, 4, 1, 8, 0, 0);
            article.content = "<p>正文内容</p>";
            article.pic = "pic/a.jpg";
            return article;
        }

        /// <summary>
        /// Inserts a node and then calls SetChild(parent, 1). The later Child assertions (2 after
        /// two children, 1 after DelNode) show that this adds one to the parent's child count.
        /// </summary>
        private static int AddNode(B_WapNode nodes, string name, int parent, int depth, int order)
        {
            M_WapNode node = new M_WapNode();
            node.NodeName = name;
            node.PNodeid = parent;
            node.Depth = depth;
            node.Orderid = order;
            node.NodeInfo = name + "栏目";
            node.addtime = new DateTime(2024, 4, 3);
            int id = nodes.GetInsert(node);
            nodes.SetChild(parent, 1);
            return id;
        }

        [Fact]
        public void Articles_ListedByNodeWithFiltersAndSearched()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            int nodeId = random.Next(100000, 900000);
            B_WapArticle articles = new B_WapArticle();
            // a has rate 2 and GOTOP 0, b has rate 3 and GOTOP 1, and c has rate 2 and GOTOP 0;
            // these values drive the filter cases below.
            int a = articles.GetInsert(NewArticle(nodeId, "春季新品发布" + tag, 2, 0));
            int b = articles.GetInsert(NewArticle(nodeId, "置顶公告" + tag, 3, 1));
            int c = articles.GetInsert(NewArticle(nodeId, "夏季促销" + tag, 2, 0));

            M_WapArticle read = articles.GetSelect(a);
            Assert.Equal("<p>正文内容</p>", read.content);
            read.author = "作者" + tag;
            read.soucer = "来源" + tag;
            Assert.True(articles.GetUpdate(read));
            Assert.Equal("作者" + tag, articles.GetSelect(a).author);

            string node = nodeId.ToString();
            // Mode 1 returns all three, newest id first (c, b, a). Mode 2 keeps c and a, the two
            // with rate 2 and GOTOP 0. Modes 3 and 4 keep only b. Mode 0 puts the pinned b ahead
            // of c and a.
            Assert.Equal(c + "," + b + "," + a, Ids(articles.SelectGetNode(node, 1), "A_ID"));
            Assert.Equal(c + "," + a, Ids(articles.SelectGetNode(node, 2), "A_ID"));
            Assert.Equal(b.ToString(), Ids(articles.SelectGetNode(node, 3), "A_ID"));
            Assert.Equal(b.ToString(), Ids(articles.SelectGetNode(node, 4), "A_ID"));
            Assert.Equal(b + "," + c + "," + a, Ids(articles.SelectGetNode(node, 0), "A_ID"));

            // Search type 1 matches all three titles carrying the tag. Type 2 finds only a, the
            // one article whose author now contains the tag, and type 3 finds a by its changed
            // source. The unknown type 9 still returns at least the three.
            Assert.Equal(3, articles.SerachType(tag, 1).Rows.Count);
            Assert.Equal(a.ToString(), Ids(articles.SerachType(tag, 2), "A_ID"));
            Assert.Equal(a.ToString(), Ids(articles.SerachType("来源" + tag, 3), "A_ID"));
            Assert.True(articles.SerachType(tag, 9).Rows.Count >= 3);

            Assert.True(articles.GetDelete(b));
            // With b already deleted, removing rate 2 clears a and c, so the node is left empty.
            Assert.True(articles.Delete_Where("Nodeid=" + nodeId + " and rate=2"));
            Assert.Equal(0, articles.SelectGetNode(node, 1).Rows.Count);
        }

        [Fact]
        public void Golds_ChargeFoundByContentAndUser()
        {
            int userId = random.Next(100000, 900000);
            B_WapGolds golds = new B_WapGolds();
            M_WapGolds gold = new M_WapGolds();
            gold.userid = userId;
            gold.TableType = 1;
            gold.TableID = 42;
            gold.addtime = new DateTime(2024, 4, 2);
            gold.endtime = new DateTime(2024, 5, 2);
            gold.Golds = 10;
            int id = golds.GetInsert(gold);
            gold.TableID = 43;
            // The Select_Where check below expects both TableID 42 and 43, so this call adds a
            // second row for the user.
            Assert.True(golds.InsertUpdate(gold));

            // With three arguments, GetSelect looks up by table type, table id and user; type 2
            // below matches nothing and gives G_ID 0.
            gold = golds.GetSelect(1, 42, userId);
            Assert.Equal(id, gold.G_ID);
            gold.Golds = 15;
            Assert.True(golds.GetUpdate(gold));
            Assert.Equal(15, golds.GetSelect(id).Golds);
            Assert.Equal(0, golds.GetSelect(2, 42, userId).G_ID);
            Assert.Equal("42,43", Ids(golds.Select_Where("userid=" + userId, "TableID", "TableID"), "TableID"));

            Assert.True(golds.GetDelete(id));
            // Delete_Where removes the TableID 43 row still left for this user.
            Assert.True(golds.Delete_Where("userid=" + userId));
            Assert.Equal(0, golds.Select_All().Select("userid=" + userId).Length);
        }

        [Fact]
        public void NovelsAndVideos_ByTypeAndName()
        {
            string type = "小说" + Guid.NewGuid().ToString("N").Substring(0, 8);
            B_WapNoverNVedio items = new B_WapNoverNVedio();
            M_WapNoverNVedio item = new M_WapNoverNVedio();
            item.Name = "西游记";
            item.Type = type;
            item.Url = "novel/xyj.txt";
            item.Classid = "3";
            item.Content = "第一回 灵根育孕源流出";
            // The same model is inserted twice unchanged, so two rows share the same name and
            // type.
            int first = items.GetInsert(item);
            int second = items.GetInsert(item);
            item.Name = "水浒传";
            int third = items.GetInsert(item);

            // With duplicates, the lookup by name and type is expected to return the later row.
            Assert.Equal(second, items.GetSelectByName("西游记", type).Id);
            Assert.Equal(0, items.GetSelectByName("西游记", "视频").Id);
            List<M_WapNoverNVedio> listed = items.GetSelectType(type);
            // GetSelectType lists newest first: third, second, first.
            Assert.Equal(new int[] { third, second, first }, listed.ConvertAll(m => m.Id).ToArray());

            item = items.GetSelectByid(first);
            Assert.Equal("第一回 灵根育孕源流出", item.Content);
            item.Url = "novel/xiyouji.txt";
            Assert.True(items.GetUpdate(item));
            Assert.Equal("novel/xiyouji.txt", items.GetSelectByid(first).Url);
            Assert.True(items.GetDelete(second));
            Assert.Equal(0, items.GetSelectByid(second).Id);
            Assert.Equal(2, items.GetSelectAll().FindAll(m => m.Type == type).Count);
        }

        [Fact]
        public void Orders_OfMainNodeFilteredByPosition()
        {
            int mainNode = random.Next(100000, 900000);
            B_WapOrder orders = new B_WapOrder();
            M_WapOrder order = new M_WapOrder();
            order.MainNode = mainNode;
            order.Nodeid = 5;
            order.pic = "pic/nav.gif";
            order.firstStr = "【导航】";
            order.UbbContent = "[url]首页[/url]";
            order.Postion = 1;
            order.OrderID = 1;
            int nav1 = orders.GetInsert(order);
            order.Postion = 2;
            order.OrderID = 5;
            int bottom = orders.GetInsert(order);
            order.Postion = 1;
            order.OrderID = 3;
            int nav2 = orders.GetInsert(order);

            string main = mainNode.ToString();
            // Position 1 rows come by descending OrderID, nav2 (3) before nav1 (1). Position 0
            // returns all rows in that order, with bottom (5) first.
            Assert.Equal(nav2 + "," + nav1, Ids(orders.GetMain(main, 1), "O_ID"));
            Assert.Equal(bottom.ToString(), Ids(orders.GetMain(main, 2), "O_ID"));
            Assert.Equal(0, orders.GetMain(main, 3).Rows.Count);
            Assert.Equal(bottom + "," + nav2 + "," + nav1, Ids(orders.GetMain(main, 0), "O_ID"));
            // DTable filters an already loaded table down to position 1 and keeps its row order.
            DataTable navOnly = new B_WapNode().DTable(orders.GetMain(main, 0), 1);
            Assert.Equal(nav2 + "," + nav1, Ids(navOnly, "O_ID"));
            Assert.Equal("【导航】", navOnly.Rows[0]["firstStr"]);
            // A non-numeric main node is expected not to match nav1, and not to throw.
            Assert.DoesNotContain(nav1.ToString(), Ids(orders.GetMain("首页", 0), "O_ID").Split(','));

            order = orders.GetSelect(nav1);
            Assert.Equal("[url]首页[/url]", order.UbbContent);
            order.OrderID = 9;
            // InsertUpdate on a loaded order updates it, and OrderID 9 moves nav1 ahead of nav2.
            Assert.True(orders.InsertUpdate(order));
            Assert.Equal(nav1 + "," + nav2, Ids(orders.GetMain(main, 1), "O_ID"));
            Assert.True(orders.GetDelete(bottom));
            Assert.True(orders.Delete_Where("MainNode=" + mainNode));
            Assert.Equal(0, orders.GetMain(main, 0).Rows.Count);
        }

        [Fact]
        public void Nodes_TreeListedLinkedAndDeletedWithChildren()
        {
            // Saved so that finally can restore the shared static config however the test ends.
            string siteName = SiteConfig.SiteInfo.SiteName;
            string manageDir = SiteConfig.SiteOption.ManageDir;
            SiteConfig.SiteInfo.SiteName = "手机门户";
            SiteConfig.SiteOption.ManageDir = "Manage";
            try
            {
                B_WapNode nodes = new B_WapNode();
                // The top node's parent is a random id, so the tree starts fresh for this run.
                int top = AddNode(nodes, "频道", random.Next(100000, 900000), 0, 1);
                int news = AddNode(nodes, "新闻", top, 1, 1);
                int sports = AddNode(nodes, "体育", top, 1, 2);
                int local = AddNode(nodes, "本地新闻", news, 2, 1);
                Assert.Equal(2, nodes.GetSelect(top).Child);
                Assert.Equal(2, nodes.GetNodeListCount(top));
                // GetMinNode is expected to be a positive id no greater than the one just
                // inserted.
                Assert.InRange(nodes.GetMinNode(), 1, top);

                DataTable tree = nodes.GetNodeList(top);
                // GetNodeList starts with a row of id 0 named after the site, then lists children
                // by descending Orderid, each followed by its own children: sports (2), then news
                // (1), then local under news at depth 2.
                Assert.Equal("0," + sports + "," + news + "," + local, Ids(tree, "N_ID"));
                Assert.Equal("手机门户", tree.Rows[0]["NodeName"]);
                Assert.Equal(2, tree.Rows[3]["Depth"]);
                Assert.Equal(2, nodes.GetNodeChildList(top).Rows.Count);

                TreeNodeCollection links = new TreeNodeCollection();
                nodes.InitTreeNode(links, top, 1);
                Assert.Equal("新闻", links[0].Text);
                // Tree links list children by ascending Orderid, news before sports, with
                // descendants nested as child nodes. Type 1 links to article management with the
                // node id, and type 2 links to the content recycle page.
                Assert.Equal("~/manage/wap/WapArticleManage.aspx?NodeID=" + news, links[0].NavigateUrl);
                Assert.Equal("main_right", links[0].Target);
                Assert.Equal(local.ToString(), links[0].ChildNodes[0].Value);
                Assert.Equal("体育", links[1].ToolTip);
                links = new TreeNodeCollection();
                nodes.InitTreeNode(links, top, 2);
                Assert.StartsWith("~/manage/Content/ContentRecycle.aspx?NodeID=", links[0].NavigateUrl);

                M_WapNode node = nodes.GetSelect(sports);
                node.NodeName = "体育频道";
                Assert.True(nodes.GetUpdate(node));
                // Ordered by Orderid desc, sports (Orderid 2) is the first child row.
                Assert.Equal("体育频道", nodes.Select_Where("PNodeid=" + top, "N_ID,NodeName", "Orderid desc").Rows[0]["NodeName"]);

                // DelNode removes news together with its child local and lowers top's Child from 2
                // to 1.
                nodes.DelNode(news);
                Assert.Equal(0, nodes.GetSelect(local).N_ID);
                Assert.Equal(0, nodes.GetSelect(news).N_ID);
                Assert.Equal(1, nodes.GetSelect(top).Child);
                Assert.Equal("0," + sports, Ids(nodes.GetNodeList(top), "N_ID"));
                // Removes the two remaining nodes so no tree is left behind.
                Assert.True(nodes.Delete_Where("N_ID in (" + top + "," + sports + ")"));
            }
            finally
            {
                SiteConfig.SiteInfo.SiteName = siteName;
                SiteConfig.SiteOption.ManageDir = manageDir;
            }
        }
    }
}
