/*
 * Runs create, read, update and delete round trips through B_Zone_LogCategories, B_Zone_Log,
 * B_Zone_LogReply and B_Zone_State against a shared database. Each test picks a random user id and
 * filters the full tables by it, so rows left by other runs don't change the counts unless an id
 * collides. The results also pin down what lookups on missing ids return: a model with zero or
 * empty fields rather than null, and false from update and delete.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>
    /// xUnit runs classes in the "Database" collection one at a time rather than in parallel with
    /// each other.
    /// </summary>
    [Collection("Database")]
    public class ZoneBlogTests
    {
        public ZoneBlogTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Whole-second times let the AddTime read back later compare equal.
        /// </summary>
        private static M_Zone_Log NewLog(string title, int category, int uid)
        {
            M_Zone_Log log = new M_Zone_Log();
            log.GTitle = title;
            log.TitleColor = "#333333";
            log.GContent = "<p>今天去了西湖，天气很好。</p>";
            log.AddTime = new DateTime(2024, 3, 8, 9, 30, 0);
            log.UpdateTime = new DateTime(2024, 3, 8, 9, 30, 0);
            log.GroupID = category;
            log.Permissions = 0;
            log.UserID = uid;
            log.Tags = "旅行,杭州";
            log.LogUser = "王小明";
            return log;
        }

        [Fact]
        public void Blog_CategoriesPostsAndReplies()
        {
            int uid = new Random().Next(100000, 900000);
            B_Zone_LogCategories cates = new B_Zone_LogCategories();
            int travel = cates.GetInsert(new M_Zone_LogCategories { GName = "旅行日记", GUserID = uid });
            int life = cates.GetInsert(new M_Zone_LogCategories { GName = "生活", GUserID = uid });
            M_Zone_LogCategories cate = cates.GetSelect(life);
            Assert.Equal("生活", cate.GName);
            cate.GName = "生活随笔";
            Assert.True(cates.GetUpdate(cate));
            // Select_All returns every row; DataTable.Select then filters it in memory by this
            // user's id.
            Assert.Equal(2, cates.Select_All().Select("GUserID=" + uid).Length);

            B_Zone_Log logs = new B_Zone_Log();
            int first = logs.GetInsert(NewLog("西湖一日游", travel, uid));
            int second = logs.GetInsert(NewLog("周末读书", life, uid));
            // The test requires ids to rise with insert order.
            Assert.True(second > first);
            M_Zone_Log log = logs.GetSelect(first);
            Assert.Equal("西湖一日游", log.GTitle);
            Assert.Equal(travel, log.GroupID);
            Assert.Equal(new DateTime(2024, 3, 8, 9, 30, 0), log.AddTime);
            log.ClickNum = 12;
            log.GContent = "<p>补充：晚上看了音乐喷泉。</p>";
            Assert.True(logs.GetUpdate(log));
            Assert.Equal(12, logs.GetSelect(first).ClickNum);
            // The second argument sorts by GID, so index 1 is the post inserted second.
            DataRow[] mine = logs.Select_All().Select("UserID=" + uid, "GID");
            Assert.Equal(2, mine.Length);
            Assert.Equal("周末读书", mine[1]["GTitle"].ToString());

            B_Zone_LogReply replies = new B_Zone_LogReply();
            M_Zone_LogReply reply = new M_Zone_LogReply();
            reply.RTitle = "回复：西湖一日游";
            reply.RContent = "照片拍得真好！";
            reply.AddTime = new DateTime(2024, 3, 9, 20, 0, 0);
            reply.UserName = "李雷";
            reply.UserID = uid + 1;
            reply.RLID = first;
            int r1 = replies.GetInsert(reply);
            reply.RContent = "下次一起去";
            // The same model object is inserted again with new content and yields a second reply
            // row with its own id, both tied to the first post through RLID.
            int r2 = replies.GetInsert(reply);
            reply = replies.GetSelect(r1);
            Assert.Equal("照片拍得真好！", reply.RContent);
            reply.RContent = "照片拍得真好！求原图";
            Assert.True(replies.GetUpdate(reply));
            Assert.Equal("照片拍得真好！求原图", replies.GetSelect(r1).RContent);
            Assert.Equal(2, replies.Select_All().Select("RLID=" + first).Length);
            // DeleteByGroupID is passed the reply's own id and removes just that row, leaving one
            // reply on the post.
            Assert.True(replies.DeleteByGroupID(r2));
            Assert.Single(replies.Select_All().Select("RLID=" + first));

            Assert.True(logs.DeleteByGroupID(second));
            // A deleted id reads back as a model whose GID is 0.
            Assert.Equal(0, logs.GetSelect(second).GID);
            Assert.True(cates.DeleteByGroupID(life));
            Assert.Single(cates.Select_All().Select("GUserID=" + uid));
        }

        [Fact]
        public void States_ByUserInTimeOrder_AndSiteMapKindOnly()
        {
            int uid = new Random().Next(100000, 900000);
            B_Zone_State states = new B_Zone_State();
            int later = states.GetInsert(new M_Zone_State { UserID = uid, StateContent = "下午开会", AddTime = new DateTime(2024, 4, 1, 15, 0, 0), ConType = 1 });
            int earlier = states.GetInsert(new M_Zone_State { UserID = uid, StateContent = "早上跑步五公里", AddTime = new DateTime(2024, 4, 1, 7, 0, 0), ConType = 2 });
            states.GetInsert(new M_Zone_State { UserID = uid + 1, StateContent = "别人的心情", AddTime = new DateTime(2024, 4, 1, 8, 0, 0), ConType = 2 });

            // Only this user's two rows come back, ordered by AddTime: the row inserted second, at
            // the earlier hour, comes first.
            DataTable all = states.GetStateByUid(uid);
            Assert.Equal(2, all.Rows.Count);
            Assert.Equal(earlier, Convert.ToInt32(all.Rows[0]["MID"]));
            // Of this user's rows only the ConType 2 one is returned, and the other user's ConType
            // 2 row is left out.
            DataTable siteMap = states.SelectWhere(uid);
            Assert.Single(siteMap.Rows);
            Assert.Equal("早上跑步五公里", siteMap.Rows[0]["StateContent"].ToString());

            M_Zone_State state = states.GetSelect(later);
            state.StateContent = "下午开会，改到四点";
            // ReplyID is set to another state's id to check that the field survives an update.
            state.ReplyID = earlier;
            Assert.True(states.GetUpdate(state));
            Assert.Equal(earlier, states.GetSelect(later).ReplyID);
            Assert.True(states.DeleteByGroupID(later));
            Assert.Single(states.GetStateByUid(uid).Rows);
        }

        [Fact]
        public void UnknownIds_GiveEmptyModelsAndFalse()
        {
            // -7 matches no row; GName coming back as "" rather than null shows string fields
            // start empty.
            Assert.Equal(0, new B_Zone_Log().GetSelect(-7).GID);
            Assert.False(new B_Zone_Log().DeleteByGroupID(-7));
            Assert.Equal("", new B_Zone_LogCategories().GetSelect(-7).GName);
            Assert.False(new B_Zone_LogReply().GetUpdate(new M_Zone_LogReply { RID = -7, AddTime = DateTime.Now }));
            Assert.Equal(0, new B_Zone_State().GetSelect(-7).MID);
            Assert.Empty(new B_Zone_State().GetStateByUid(-7).Rows);
        }
    }
}
