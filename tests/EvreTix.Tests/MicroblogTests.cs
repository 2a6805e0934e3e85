/*
 * Runs the microblog classes against a real database. It covers spaces, posts and forwards,
 * comments, classes, the HTML that GetContents, GetNewBroads and GetLink produce, and tag counts.
 * Users, spaces and posts come from the NewUser, NewSpace and Post helpers. Each fact appends a
 * six-character random tag to its names so rows from earlier runs never match. LoginAs installs a
 * session-backed HttpContext in the static HttpContextHolder, and Dispose clears it so a login
 * cannot leak into the next fact.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.BLL;
using EvreTix.BLL.SYS;
using EvreTix.Model;
using EvreTix.SQLDAL;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Session;
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class MicroblogTests : IDisposable
    {
        public MicroblogTests(DatabaseFixture fixture)
        {
        }

        public void Dispose()
        {
            // HttpContextHolder is static, so without this reset the last LoginAs would stay
            // active for later facts.
            HttpContextHolder.Accessor = null;
        }

        private static int NewUser(string name, string face)
        {
            // The user row gets password 'pw', group 1 and 0 points. SCOPE_IDENTITY returns the
            // new UserID, which then keys the ZL_UserBase row carrying the face image.
            int uid = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text,
                "INSERT INTO [dbo].[ZL_User] ([UserName],[UserPwd],[GroupID],[UserPoint]) VALUES (@n,'pw',1,0);SELECT SCOPE_IDENTITY()", new SqlParameter("@n", name)));
            SqlHelper.ExecuteSql("INSERT INTO [dbo].[ZL_UserBase] ([UserID],[UserFace],[Province],[County]) VALUES (@id,@f,'浙江','杭州')",
                new SqlParameter("@id", uid), new SqlParameter("@f", face));
            return uid;
        }

        private static int NewSpace(int uid, int start, int commentPrivacy)
        {
            // Start and CommentPrivacy are the two space settings that the later facts switch on
            // and off.
            return new B_Microb().GetInsert(new M_Microb { Mbtitle = "我的微博", UserId = uid, Start = start, CommentPrivacy = commentPrivacy, AddTime = new DateTime(2024, 1, 1, 0, 0, 0) });
        }

        private static int Post(string inputer, int uid, string content, int forId, int topicType)
        {
            // ForId and ForwardTID both take forId; the facts pass 0 with type 0 for an original
            // post and the original's id with type 1 for a forward.
            return new B_Mbtopic().GetInsert(new M_Mbtopic { Inputer = inputer, MbID = uid, Content = content, ForId = forId, ForwardTID = forId, TopicType = topicType, CreateTime = new DateTime(2024, 5, 20, 13, 14, 0), ChangeTime = new DateTime(2024, 5, 20, 13, 14, 0), CreateIP = "127.0.0.1" });
        }

        private static void LoginAs(string name)
        {
            // A real DistributedSession over an in-memory cache is used, so whatever WapLogUser
            // stores in the session can be read back by later calls through the accessor.
            ISession session = new DistributedSession(new MemoryDistributedCache(Options.Create(new MemoryDistributedCacheOptions())),
                Guid.NewGuid().ToString("N"), TimeSpan.FromMinutes(20), TimeSpan.FromMinutes(1), () => true, NullLoggerFactory.Instance, true);
            DefaultHttpContext ctx = new DefaultHttpContext();
            ctx.Features.Set<ISessionFeature>(new SessionFeature { Session = session });
            HttpContextHolder.Accessor = new HttpContextAccessor { HttpContext = ctx };
            // The login must succeed; otherwise every link check that follows would be testing the
            // anonymous case.
            Assert.False(new B_User().WapLogUser(name, "pw").IsNull);
        }

        [Fact]
        public void Posts_ForwardsCommentsAndClasses()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            int alice = NewUser("小红" + tag, "~/face/a.jpg"), bob = NewUser("小明" + tag, "");
            B_Microb spaces = new B_Microb();
            int space = NewSpace(alice, 0, 0);
            Assert.Equal(space, spaces.GetSelectUserid(alice).id);
            // GetUpdate with an int sets Start, which reads back as 1.
            Assert.True(spaces.GetUpdate(space, 1));
            Assert.Equal(1, spaces.GetSelect(space).Start);

            B_Mbtopic topics = new B_Mbtopic();
            int original = Post("小红" + tag, alice, "今天西湖的荷花开了" + tag, 0, 0);
            int forward = Post("小明" + tag, bob, "好美", original, 1);
            // After this call, both Sendto and Comment on the original read back as 1.
            Assert.True(topics.GetUpdate(original, "1"));
            M_Mbtopic read = topics.GetSelect(original);
            Assert.Equal(1, read.Sendto);
            Assert.Equal(1, read.Comment);
            Assert.Equal(forward, Convert.ToInt32(topics.Select_ForId(original).Rows[0]["id"]));
            // Select_User takes a comma-separated list of user ids and of topic types; with "0,1"
            // both the original and the forward are returned.
            Assert.Equal(2, topics.Select_User(alice + "," + bob, 0, "0,1").Rows.Count);
            // Only the original contains the tag in its content, so exactly one row matches.
            Assert.Single(topics.GetSelectByUidOrCont(tag, 1).Rows);
            // The stored face "~/face/a.jpg" comes back with its leading "~" removed.
            Assert.Equal("/face/a.jpg", topics.GetUserImg(alice.ToString()));

            B_MbComment comments = new B_MbComment();
            int c1 = comments.GetInsert(new M_MbComment { UserId = bob, ToUSerid = alice, TipId = original, Type = 0, Content = "真漂亮", ComTime = new DateTime(2024, 5, 20, 14, 0, 0) });
            comments.GetInsert(new M_MbComment { UserId = alice, ToUSerid = bob, TipId = original, Type = 0, Content = "谢谢", ComTime = new DateTime(2024, 5, 20, 15, 0, 0) });
            Assert.Equal(2, comments.GetSelectByTopid(original, 0, 0).Rows.Count);
            // With alice as the second argument, the first row is bob's comment "真漂亮".
            Assert.Equal("真漂亮", comments.GetSelectByTopid(original, alice, 0).Rows[0]["Content"].ToString());
            Assert.Single(comments.GetSelectByTopid(original, alice, 1).Rows);
            Assert.Single(comments.GetSelectByUserAndType(alice, 0, 0).Rows);
            Assert.True(comments.UpdateIsRead(alice, 1, 0));
            // Marking alice's comments as read leaves none of type 0 still pending.
            Assert.Empty(comments.GetSelectByUserAndType(alice, 0, 0).Rows);

            B_MbClass classes = new B_MbClass();
            int cls = classes.GetInsert(new M_MbClass { ClassName = "旅游" + tag, Classid = 0 });
            Assert.Equal(cls, classes.GetSelect("旅游" + tag).id);
            // An unknown class name gives a model with id 0.
            Assert.Equal(0, classes.GetSelect("没有" + tag).id);

            Assert.True(topics.DeleteByGroupID(forward));
            Assert.Empty(topics.Select_ForId(original).Rows);
            Assert.True(comments.DeleteByGroupID(c1));
            Assert.True(spaces.DelByuserId(alice));
            Assert.Equal(0, spaces.GetSelectUserid(alice).id);
        }

        [Fact]
        public void Contents_MentionsTopicsImagesAndForwardBox()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            int alice = NewUser("阿丽" + tag, "");
            // The theme row is inserted directly so its id is known and GetContents can link to
            // it.
            int theme = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text,
                "INSERT INTO [dbo].[ZL_MbTheme] ([ThemeCon],[CreateTime]) VALUES (@t,GETDATE());SELECT SCOPE_IDENTITY()", new SqlParameter("@t", "春游" + tag)));
            B_Mbtopic topics = new B_Mbtopic();
            int original = Post("阿丽" + tag, alice, "一起去#春游" + tag + "#吧", 0, 0);
            M_Mbtopic withImg = topics.GetSelect(original);
            withImg.ImgUrl = "/up/1.jpg,/up/2.jpg";
            Assert.True(topics.GetUpdate(withImg));
            // The hashtag #春游tag# becomes a link to ThemeVBlog.aspx with the theme id. The two
            // comma-separated ImgUrl entries become an image div named "1Div" plus the post id.
            string html = topics.GetContents(original.ToString());
            Assert.StartsWith("一起去<a href='/t/ThemeVBlog.aspx?id=" + theme + "'><font color='#1a74e4'>#春游" + tag + "#</font></a>吧", html);
            Assert.Contains("<div id='1Div" + original + "'>", html);
            Assert.Contains("src=\"/up/2.jpg\"", html);

            // A forward stores its chain as "||@name：text" segments. GetContents prefixes a gray
            // "转发：", drops the "||" markers, and links an @name only when that user exists. 阿丽tag
            // is linked by uid; 无名氏tag is left as plain text.
            int forward = Post("路人", 0, "说得好||@阿丽" + tag + "：一起去||@无名氏" + tag + "：好||", original, 1);
            html = topics.GetContents(forward.ToString());
            Assert.Equal("<font color='gray'>转发：</font>说得好@<a href='/t/UserInfo/info_MyWeibo.aspx?uid=" + alice + "'>阿丽" + tag + "</a>：一起去@无名氏" + tag + "：好", html);
            string box = topics.GetNewBroads(forward.ToString());
            Assert.Contains("<a href=\"/t/UserInfo/info_MyWeibo.aspx?uid=" + alice + "\">阿丽" + tag + "</a>", box);
            Assert.Contains("OaddCon('转发 阿丽" + tag + ":", box);
            // A post that is not a forward gives an empty forward box.
            Assert.Equal("", topics.GetNewBroads(original.ToString()));
            int marked = Post("阿丽" + tag, alice, "<b>粗</b>'引'", 0, 0);
            box = topics.GetNewBroads(Post("路人", 0, "转", marked, 1).ToString());
            // The quoted original is HTML-encoded, including the single quotes as &#39;, so its
            // markup reaches the box as text.
            Assert.Contains("：&nbsp;&nbsp;&lt;b&gt;粗&lt;/b&gt;&#39;引&#39;</li>", box);
            Assert.DoesNotContain("<b>", box);
            // The date shows month/day hour:minute with no zero padding, so 03-05 14:07 becomes
            // "3/5 14:7".
            Assert.Equal("3/5 14:7", topics.GetData("2023-03-05 14:07:00"));
        }

        [Fact]
        public void ActionLinks_DependOnLoginOwnerPrivacyAndFriends()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            int poster = NewUser("发帖人" + tag, ""), viewer = NewUser("读者" + tag, "");
            NewSpace(poster, 1, 0);
            int viewerSpace = NewSpace(viewer, 1, 0);
            B_Mbtopic topics = new B_Mbtopic();
            int post = Post("发帖人" + tag, poster, "周末爬山", 0, 0);
            string id = post.ToString();

            // Nobody is logged in yet, so no action links are produced.
            Assert.Equal("", topics.GetLink(poster.ToString(), id));
            Assert.False(new B_Microb().CheckLogin());

            LoginAs("发帖人" + tag);
            Assert.True(new B_Microb().CheckLogin());
            // The owner of the post gets a delete link.
            Assert.Contains("g_del('" + id + "')", topics.GetLink(poster.ToString(), id));

            LoginAs("读者" + tag);
            // Another logged-in user gets a comment link and a forward link that quotes the author
            // and the content.
            string open = topics.GetLink(poster.ToString(), id);
            Assert.Contains("addCon('对发帖人" + tag + "说：','" + id + "','','3')", open);
            Assert.Contains("转发 <strong>发帖人" + tag + "：</strong>周末爬山", open);

            B_Microb spaces = new B_Microb();
            M_Microb mine = spaces.GetSelect(viewerSpace);
            mine.CommentPrivacy = 1;
            Assert.True(spaces.GetUpdate(mine));
            // Once CommentPrivacy is 1 on the viewer's space, the comment link is inert. It
            // returns below after a ZL_Frient row from the viewer to the poster is inserted.
            Assert.StartsWith("<a href='javascript:void(0)' >评论</a>", topics.GetLink(poster.ToString(), id));
            SqlHelper.ExecuteSql("INSERT INTO [dbo].[ZL_Frient] ([UserID],[FriendID]) VALUES (@u,@f)", new SqlParameter("@u", viewer), new SqlParameter("@f", poster));
            Assert.Contains("addCon('对发帖人" + tag + "说：'", topics.GetLink(poster.ToString(), id));

            // Setting Start to 0 on the viewer's space makes CheckLogin fail even though the
            // session still holds the login, and GetLink goes back to returning "".
            Assert.True(spaces.GetUpdate(viewerSpace, 0));
            Assert.False(spaces.CheckLogin());
            Assert.Equal("", topics.GetLink(poster.ToString(), id));
        }

        [Fact]
        public void Tags_CountedByUse()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            B_WBUser wb = new B_WBUser();
            // The tag starts with Count 1; UpdateBiaoQian adds one use, so it reads back as 2.
            int id = wb.GetInsertBiaoQian(new M_BiaoQian { Name = "摄影" + tag, Count = 1, Time = new DateTime(2024, 1, 1, 0, 0, 0) });
            Assert.True(wb.UpdateBiaoQian("摄影" + tag));
            M_BiaoQian read = wb.GetBiaoQianByName("摄影" + tag);
            Assert.Equal(id, read.Id);
            Assert.Equal(2, read.Count);
            Assert.True(wb.DelBiaoQian("摄影" + tag));
            Assert.Equal(0, wb.GetBiaoQianByName("摄影" + tag).Id);
            // Once the tag is deleted, the update finds no row and returns false.
            Assert.False(wb.UpdateBiaoQian("摄影" + tag));
            int uid = NewUser("标签用户" + tag, "");
            // The password must match the 'pw' that NewUser stored exactly; any other password
            // gives no rows.
            Assert.Single(wb.GetUserByUserNameAndPwd("标签用户" + tag, "pw").Rows);
            Assert.Empty(wb.GetUserByUserNameAndPwd("标签用户" + tag, "错").Rows);
        }
    }
}
