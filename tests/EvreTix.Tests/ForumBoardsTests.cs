/*
 * Runs the forum business classes against a real database. It covers groups and boards with their
 * parent links, threads with their counts and paged filters, the small per-post tables
 * (attachments, tags, edit notes, ratings, votes) and the game-keyed block types. Each fact
 * inserts its own rows, reads them back through the B_ classes, changes them and deletes them. The
 * assertions therefore record which columns each update overload writes and what each lookup
 * returns for a missing id. IdOf and the Board and Thread builders keep the setup short.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>
    /// The "Database" collection stops xUnit from running these facts in parallel with the other
    /// classes in that collection, because they all write to the same database.
    /// </summary>
    [Collection("Database")]
    public class ForumBoardsTests
    {
        /// <summary>
        /// The fixture parameter is only there so xUnit builds the shared collection fixture first;
        /// the body does not use it.
        /// </summary>
        public ForumBoardsTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Assert.Single fails unless the filter matches exactly one row, so a leftover or
        /// duplicate row with the same name stops the fact here rather than picking an arbitrary
        /// id. The "1=1" filter is used where the whole table must hold a single row.
        /// </summary>
        private static int IdOf(DataTable dt, string idColumn, string filter)
        {
            return Convert.ToInt32(Assert.Single(dt.Select(filter))[idColumn]);
        }

        /// <summary>
        /// SortOrder is fixed at 1 and both dates are set to now, so only the group, parent, name
        /// and today's post count vary between boards. A parent of -1 marks a top-level board.
        /// </summary>
        private static M_BBS_Forums Board(int groupId, int parentId, string name, int todayPosts)
        {
            return new M_BBS_Forums { GroupID = groupId, ParentID = parentId, ForumName = name, SortOrder = 1, TodayPosts = todayPosts, ForumRules = "文明发帖", MostRecentPostDate = DateTime.Now, DateCreated = DateTime.Now };
        }

        private static M_BBS_Threads Thread(int forumId, string topic, string category, int top, double hoursAgo)
        {
            // All four timestamps get the same moment, hoursAgo before now. The time-window
            // filters further down depend on these offsets: 1 hour falls inside a day, 240 hours
            // (ten days) falls inside a month only.
            DateTime t = DateTime.Now.AddHours(-hoursAgo);
            return new M_BBS_Threads { ForumID = forumId, Topic = topic, Category = category, ThreadTop = top, PostAuthor = "张三", PostTime = t, LastTime = t, LastViewedDate = t, StickyDate = t };
        }

        [Fact]
        public void GroupsAndBoards_AddReadChangeListDelete()
        {
            B_BBS_Groups groups = new B_BBS_Groups();
            B_BBS_Forums forums = new B_BBS_Forums();
            // Group inserts report 1 for success rather than the new id, so the id is found
            // afterwards by name.
            Assert.Equal(1, groups.GetInsert(new M_BBS_Groups { GroupName = "技术交流区", SortOrder = 2, GroupDescription = "讨论技术", ForumColumns = 3, Moderated = "版主甲", GID = 7101, Remarks = "备注" }));
            Assert.Equal(1, groups.GetInsert(new M_BBS_Groups { GroupName = "隐藏分类", SortOrder = 0, GID = 7102, Remarks = "" }));
            // The second group has SortOrder 0. The expected behaviour is that GetNewGroup returns
            // its id, the plain Select_All leaves it out, and Select_All(hidden) still returns it
            // by id.
            int hidden = groups.GetNewGroup();
            int gid = IdOf(groups.Select_All(), "GroupID", "GroupName='技术交流区'");
            Assert.Empty(groups.Select_All().Select("GroupID=" + hidden));
            Assert.Equal("隐藏分类", groups.Select_All(hidden).Rows[0]["GroupName"]);
            Assert.Equal(gid, groups.GetGroupByGID(7101).GroupID);
            // An unknown GID gives null here, while GetSelect on a deleted id further down gives
            // an empty model instead.
            Assert.Null(groups.GetGroupByGID(-7101));

            // the two-argument update writes five columns only
            M_BBS_Groups g = groups.GetSelect(gid);
            g.GroupName = "技术讨论区";
            g.GID = 7199;
            g.Remarks = "不写入";
            // After this "edit" update, the name change is stored but GID stays 7101 and Remarks
            // stays "备注", as the three asserts below check.
            groups.GetUpdate(g, "edit");
            g = groups.GetSelect(gid);
            Assert.Equal("技术讨论区", g.GroupName);
            Assert.Equal(7101, g.GID);
            Assert.Equal("备注", g.Remarks);
            g.Remarks = "已改";
            // Only the one-argument update writes Remarks.
            Assert.True(groups.GetUpdate(g));
            Assert.Equal("已改", groups.Select_ghAll(gid).Rows[0]["Remarks"]);

            // Board inserts return the new identity, so the sub-board's id must be greater than
            // its parent's. Their TodayPosts values of 5 and 2 sum to 7; the check below uses >=
            // because other boards in the shared database add to the total.
            int board = forums.GetInsert(Board(gid, -1, "新手求助", 5));
            int sub = forums.GetInsert(Board(gid, board, "安装问题", 2));
            Assert.True(board > 0 && sub > board);
            Assert.Equal("新手求助", forums.GetSelect(board).ForumName);
            // GetSelectByGroupID yields only the top-level board, while GetAllForumsByGroupId on
            // the next line also counts the sub-board.
            Assert.Equal(board, IdOf(forums.GetSelectByGroupID(gid), "ForumID", "1=1"));
            Assert.Equal(2, forums.GetAllForumsByGroupId(gid).Rows.Count);
            Assert.Equal(2, groups.GetForumCount(gid));
            // Despite its name, GetListByGroupID is given a parent board id and lists that board's
            // children. When a board has none, as with sub, it returns null rather than an empty
            // list.
            IList<M_BBS_Forums> children = forums.GetListByGroupID(board);
            Assert.Equal("安装问题", Assert.Single(children).ForumName);
            Assert.Null(forums.GetListByGroupID(sub));
            Assert.True(forums.SelectTodayThreadNum() >= 7);
            // Claer_All resets today's post count on every board, so the total drops to 0.
            forums.Claer_All();
            Assert.Equal(0, forums.SelectTodayThreadNum());

            M_BBS_Forums f = forums.GetSelect(sub);
            f.ForumName = "安装与配置";
            f.SortOrder = 9;
            f.ForumDescription = "不写入";
            // The "sort" update writes the name and sort order but not the description. The
            // description therefore reads back as the empty string.
            forums.GetUpdate(f, "sort");
            f = forums.GetSelect(sub);
            Assert.Equal("安装与配置", f.ForumName);
            Assert.Equal(9, f.SortOrder);
            Assert.Equal("", f.ForumDescription);
            f.ForumDescription = "常见安装问题";
            Assert.True(forums.GetUpdate(f));
            Assert.Equal("常见安装问题", forums.GetSelect(sub).ForumDescription);
            Assert.Single(forums.Select_All().Select("ForumID=" + sub));

            // deleting a board deletes its sub-boards too
            forums.DeleteForumByFid(board);
            // A count of 0 confirms the sub-board went with its parent.
            Assert.Equal(0, groups.GetForumCount(gid));
            Assert.True(groups.DeleteByGroupID(gid));
            // Reading a deleted group gives a model whose GroupID is 0, not null.
            Assert.Equal(0, groups.GetSelect(gid).GroupID);
            // The sub-board was already removed with its parent, so deleting it again reports
            // false.
            Assert.False(forums.DeleteByGroupID(sub));
        }

        [Fact]
        public void Threads_PostCountPageAndDelete()
        {
            B_BBS_Threads threads = new B_BBS_Threads();
            // Group 0 and parent -1 make a stand-alone top-level board just for these threads.
            int forum = new B_BBS_Forums().GetInsert(Board(0, -1, "主题测试版", 0));
            // t1 is 1 hour old with 25 replies, t2 is sticky (top 1) and 60 hours old, and t3 is
            // marked good and vote and is 240 hours old. Each filter below is checked against this
            // mix.
            M_BBS_Threads hot = Thread(forum, "如何安装", "安装", 0, 1);
            hot.TotalReplies = 25;
            int t1 = threads.GetInsert(hot);
            int t2 = threads.GetInsert(Thread(forum, "论坛公告", "公告", 1, 60));
            M_BBS_Threads good = Thread(forum, "经验分享", "分享", 0, 240);
            good.IsGood = 1;
            good.IsVote = 1;
            int t3 = threads.GetInsert(good);
            Assert.True(t1 > 0 && t2 > t1 && t3 > t2);

            // Views go 0 → 1 → 2 and replies 25 → 26, one per call.
            threads.AddThreadTotalViews(t1);
            threads.AddThreadTotalViews(t1);
            threads.AddThreadTotalReplies(t1);
            M_BBS_Threads read = threads.GetSelect(t1);
            Assert.Equal("如何安装", read.Topic);
            Assert.Equal(2, read.TotalViews);
            Assert.Equal(26, read.TotalReplies);
            read.Topic = "如何安装(已解决)";
            Assert.True(threads.GetUpdate(read));
            Assert.Equal("如何安装(已解决)", threads.GetSelect(t1).Topic);

            // counts and pages leave out sticky threads; each type filters its own way
            threads.GetInsert(Thread(new B_BBS_Forums().GetInsert(Board(0, -1, "另一版", 0)), "别处的帖", "其他", 0, 0));
            // The sticky t2 is left out, so two rows remain. t1 comes first, and it is both the
            // newest and the most replied of the two.
            DataTable board = threads.Select_All(forum);
            Assert.Equal(2, board.Rows.Count);
            Assert.Equal(t1, Convert.ToInt32(board.Rows[0]["ThreadID"]));
            Assert.Equal(2, threads.SelectCount(forum));
            // A null type counts the same as no type.
            Assert.Equal(2, threads.SelectCount(forum, null));
            Assert.Equal(1, threads.SelectCount(forum, "安装"));
            Assert.Equal(1, threads.SelectCount(forum, "精华"));
            // Only t1 is within a day. t2 would also qualify by age at 60 hours but is sticky, and
            // t3 is ten days old.
            Assert.Equal(1, threads.SelectCount(forum, "一天"));
            // t1 and t3 are both within a month; t2 is excluded as sticky.
            Assert.Equal(2, threads.SelectCount(forum, "月"));
            // Only t1, with 26 replies, counts as hot; the threshold itself is not visible here.
            Assert.Equal(1, threads.SelectCount(forum, "热门"));
            Assert.Equal(1, threads.SelectCount(forum, "投票"));
            Assert.Equal(t1, IdOf(threads.Select_AllByPage(forum, 1, 0, "安装"), "ThreadID", "1=1"));
            Assert.Equal(t3, IdOf(threads.Select_AllByPage(forum, 1, 0, "投票"), "ThreadID", "1=1"));
            Assert.Equal(t3, IdOf(threads.Select_AllByPage(forum, 1, 0, "精华"), "ThreadID", "1=1"));
            // With the third argument 1 and no type, the page holds only the sticky thread t2.
            Assert.Equal(t2, IdOf(threads.Select_AllByPage(forum, 1, 1, ""), "ThreadID", "1=1"));
            // "回复" keeps both non-sticky threads, and t1, with the most replies, comes first.
            DataTable byReplies = threads.Select_AllByPage(forum, 1, 0, "回复");
            Assert.Equal(2, byReplies.Rows.Count);
            Assert.Equal(t1, Convert.ToInt32(byReplies.Rows[0]["ThreadID"]));
            // Both non-sticky threads fit on page 1, so page 2 is empty.
            Assert.Empty(threads.Select_AllByPage(forum, 2, 0, "").Rows);
            Assert.Equal(t1, IdOf(threads.SelectByTopNum(1, forum), "ThreadID", "1=1"));
            Assert.Equal(t2, IdOf(threads.SelectThreadsByIsTop(forum), "ThreadID", "1=1"));
            Assert.Single(threads.GetFiveThreads().Select("threadid=" + t2));

            // the report by time starts at the given start: the thread of 60 hours ago stays out
            string start = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss");
            string end = DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss");
            // The start is two days ago, so t1 (1 hour) is in, while t2 (60 hours) and t3 (ten
            // days) are out.
            Assert.Equal(1, threads.SelectCountByTime(start, end).Select("ForumID=" + forum).Length);
            // a missing start is sent as '', which the database reads as 1900-01-01
            Assert.Equal(3, threads.SelectCountByTime(null, end).Select("ForumID=" + forum).Length);
            Assert.Single(threads.seleectCountByToday(start, end).Select("ForumID=" + forum));

            // For threads, DeleteByGroupID takes a thread id.
            Assert.True(threads.DeleteByGroupID(t3));
            Assert.Equal(0, threads.GetSelect(t3).ThreadID);
            // One counted thread is left: t1. t2 is sticky and is never counted.
            Assert.Equal(1, threads.SelectCount(forum));
        }

        [Fact]
        public void PostExtras_AddReadChangeDelete()
        {
            B_BBS_PostAttachments files = new B_BBS_PostAttachments();
            // The byte array must round-trip unchanged, as checked after GetSelect.
            files.GetInsert(new M_BBS_PostAttachments { UserName = "李四", FileName = "截图一.png", FileData = new byte[] { 1, 2, 3 }, ContentType = "image/png", ContentSize = 3, PostID = 9101, Created = DateTime.Now });
            // The second attachment has no ContentType, so an insert with that column unset is
            // also covered.
            files.GetInsert(new M_BBS_PostAttachments { UserName = "李四", FileName = "日志.txt", FileData = new byte[] { 9 }, PostID = 9101, Created = DateTime.Now });
            int fileId = IdOf(files.Select_All(), "UpFileID", "FileName='截图一.png'");
            M_BBS_PostAttachments file = files.GetSelect(fileId);
            Assert.Equal(new byte[] { 1, 2, 3 }, file.FileData);
            file.Description = "安装截图";
            Assert.True(files.GetUpdate(file));
            Assert.Equal("安装截图", files.GetSelect(fileId).Description);
            Assert.True(files.DeleteByGroupID(fileId));
            Assert.Empty(files.Select_All().Select("UpFileID=" + fileId));

            B_BBS_PostTags tags = new B_BBS_PostTags();
            tags.GetInsert(new M_BBS_PostTags { TagName = "数据库", IsEnabled = 1, MostRecentPostDate = DateTime.Now, DateCreated = DateTime.Now });
            int tagId = IdOf(tags.Select_All(), "TagID", "TagName='数据库'");
            B_BBS_PostInTags inTags = new B_BBS_PostInTags();
            inTags.GetInsert(new M_BBS_PostInTags { TagID = tagId, PostID = 9102 });
            inTags.GetInsert(new M_BBS_PostInTags { TagID = tagId, PostID = 9103 });
            M_BBS_PostInTags link = inTags.GetSelect(IdOf(inTags.Select_All(), "PostInTagsID", "PostID=9103"));
            // Only PostID changes; the assert after the update checks that TagID is kept.
            link.PostID = 9104;
            Assert.True(inTags.GetUpdate(link));
            Assert.Equal(tagId, inTags.GetSelect(link.PostInTagsID).TagID);
            Assert.True(inTags.DeleteByGroupID(link.PostInTagsID));
            Assert.Empty(inTags.Select_All().Select("PostID=9104"));
            M_BBS_PostTags tag = tags.GetSelect(tagId);
            tag.TotalPosts = 1;
            Assert.True(tags.GetUpdate(tag));
            Assert.Equal(1, tags.GetSelect(tagId).TotalPosts);
            Assert.True(tags.DeleteByGroupID(tagId));

            B_BBS_PostEditNotes notes = new B_BBS_PostEditNotes();
            notes.GetInsert(new M_BBS_PostEditNotes { PostID = 9105, EditNotes = "修改了错别字" });
            int noteId = IdOf(notes.Select_All(), "EditNoteID", "PostID=9105");
            M_BBS_PostEditNotes note = notes.GetSelect(noteId);
            note.EditNotes = "补充了链接";
            Assert.True(notes.GetUpdate(note));
            Assert.Equal("补充了链接", notes.GetSelect(noteId).EditNotes);
            Assert.True(notes.DeleteByGroupID(noteId));
            // A deleted note reads back as a model with EditNoteID 0.
            Assert.Equal(0, notes.GetSelect(noteId).EditNoteID);

            B_BBS_ThreadRating ratings = new B_BBS_ThreadRating();
            ratings.GetInsert(new M_BBS_ThreadRating { UserName = "王五", ThreadID = 9106, Rating = 4, DateCreated = DateTime.Now });
            M_BBS_ThreadRating rating = ratings.GetSelect(IdOf(ratings.Select_All(), "ThreadRatingID", "ThreadID=9106"));
            rating.Rating = 5;
            Assert.True(ratings.GetUpdate(rating));
            Assert.Equal(5, ratings.GetSelect(rating.ThreadRatingID).Rating);
            Assert.True(ratings.DeleteByGroupID(rating.ThreadRatingID));

            B_BBS_Votes votes = new B_BBS_Votes();
            // Items and Result are pipe-separated and aligned: "0|0" holds one count per choice,
            // and "1|0" below records one ballot for the first.
            votes.GetInsert(new M_BBS_Votes { ThreadID = 9107, Expiry = DateTime.Now.AddDays(7), Items = "赞成|反对", Result = "0|0" });
            M_BBS_Votes vote = votes.GetSelect(IdOf(votes.Select_All(), "VotesID", "ThreadID=9107"));
            vote.Result = "1|0";
            vote.BallotUserList = "王五";
            Assert.True(votes.GetUpdate(vote));
            Assert.Equal("1|0", votes.GetSelect(vote.VotesID).Result);
            Assert.True(votes.DeleteByGroupID(vote.VotesID));
            // The second delete finds no row and returns false.
            Assert.False(votes.DeleteByGroupID(vote.VotesID));
        }

        [Fact]
        public void PanblockTypes_ByGameAndOrder()
        {
            B_BBs_PanblockTypeManage types = new B_BBs_PanblockTypeManage();
            // Unlike the other B_ classes here, this insert returns a bool.
            Assert.True(types.GetInsert(new M_BBs_PanblockTypeManage { BName = "攻略", BOrder = 1, GID = 7201 }));
            Assert.True(types.GetInsert(new M_BBs_PanblockTypeManage { BName = "活动", BOrder = 2, GID = 7201 }));
            Assert.True(types.GetInsert(new M_BBs_PanblockTypeManage { BName = "其他", BOrder = 3, GID = 7202 }));
            DataTable game = types.GetBBSbyGID(7201);
            Assert.Equal(2, game.Rows.Count);
            M_BBs_PanblockTypeManage t = types.GetSelect(IdOf(game, "Bid", "BName='攻略'"));
            t.BName = "新手攻略";
            t.BOrder = 5;
            Assert.True(types.GetUpdate(t));
            // The empty sort string keeps the order Select_All returned. The renamed type, now
            // with BOrder 5, is expected ahead of 活动, whose BOrder is 2.
            DataRow[] ordered = types.Select_All().Select("GID=7201", "");
            Assert.Equal("新手攻略", ordered[0]["BName"]);
            Assert.True(types.DeleteByGroupID(t.Bid));
            Assert.Single(types.GetBBSbyGID(7201).Rows);
            // An unknown GID gives an empty table, not null.
            Assert.Empty(types.GetBBSbyGID(-1).Rows);
        }
    }
}
