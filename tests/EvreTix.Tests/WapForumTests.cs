/*
 * Tests the WAP forum's boards, posts and replies business classes against the database. Boards
 * hang under a random parent class id and carry a GUID-derived tag. Posts are written to one board
 * and replies to one post, so the list lookups by parent can be counted exactly. The ordering test
 * relies on posting dates far in the past and far in the future to place its rows at the ends of
 * the best and newest lists. The last test expects lookups that match nothing to give an empty
 * model or list rather than throw.
 */
using System;
using System.Collections.Generic;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class WapForumTests
    {
        private static readonly Random random = new Random();

        public WapForumTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Content is built from the title, so a read-back can be checked against the title alone.
        /// </summary>
        private static M_WapForum_Post NewPost(int classId, string title, bool best, DateTime time)
        {
            M_WapForum_Post post = new M_WapForum_Post();
            post.UserId = 12;
            post.ClassId = classId;
            post.Title = title;
            post.Content = title + "的内容";
            post.IsBast = best;
            post.PostTime = time;
            return post;
        }

        [Fact]
        public void Forum_BoardsPostsAndReplies()
        {
            // Eight hex characters of a new GUID make the names unique per run.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            int parent = random.Next(100000, 900000);
            B_WapForum_Class boards = new B_WapForum_Class();
            M_WapForum_Class board = new M_WapForum_Class();
            board.Name = "灌水区" + tag;
            board.ClassId = parent;
            int boardId = boards.GetInsert(board);
            board.Name = "问答区" + tag;
            int otherBoardId = boards.GetInsert(board);
            // Both boards share the parent id, so the count by class is exactly 2.
            Assert.Equal(2, boards.GetSelectByclassId(parent).Count);
            board = boards.GetSelectByName("灌水区" + tag);
            Assert.Equal(boardId, board.Id);
            board.Name = "闲聊区" + tag;
            Assert.True(boards.GetUpdate(board));
            Assert.Equal("闲聊区" + tag, boards.GetSelectByid(boardId).Name);
            Assert.True(boards.GetDelete(otherBoardId));
            Assert.Equal(0, boards.GetSelectByid(otherBoardId).Id);
            Assert.Single(boards.GetSelectAll().FindAll(m => m.ClassId == parent));

            B_WapForum_Post posts = new B_WapForum_Post();
            int postId = posts.GetInsert(NewPost(boardId, "新人报到" + tag, false, new DateTime(2024, 2, 1)));
            int otherPostId = posts.GetInsert(NewPost(boardId, "求助" + tag, false, new DateTime(2024, 2, 2)));
            M_WapForum_Post post = posts.GetSelectByid(postId);
            Assert.Equal("新人报到" + tag + "的内容", post.Content);
            Assert.False(post.IsBast);
            post.IsBast = true;
            Assert.True(posts.GetUpdate(post));
            Assert.True(posts.GetSelectByid(postId).IsBast);
            Assert.Equal(2, posts.GetSelectByClass(boardId).Count);

            B_WapForum_Replies replies = new B_WapForum_Replies();
            M_WapForum_Replies reply = new M_WapForum_Replies();
            reply.PostId = postId;
            reply.UserId = 13;
            reply.Title = "回复：欢迎";
            reply.Content = "欢迎新人！";
            reply.ReTime = new DateTime(2024, 2, 1, 12, 0, 0);
            int replyId = replies.GetInsert(reply);
            reply.Content = "顶一下";
            int otherReplyId = replies.GetInsert(reply);
            reply = replies.GetSelectById(replyId);
            Assert.Equal("欢迎新人！", reply.Content);
            reply.Content = "欢迎新朋友！";
            Assert.True(replies.GetUpdate(reply));
            Assert.Equal("欢迎新朋友！", replies.GetSelectById(replyId).Content);
            Assert.Equal(2, replies.GetSelectByPostId(postId).Count);
            // Deleting one of the two replies leaves a single reply on the post.
            Assert.True(replies.GetDelect(otherReplyId));
            Assert.Single(replies.GetSelectAll().FindAll(r => r.PostId == postId));

            Assert.True(posts.GetDelete(otherPostId));
            Assert.Equal(0, posts.GetSelectByid(otherPostId).Id);
            // Deleting the other post leaves this one in the full list.
            Assert.Contains(posts.GetSelectAll(), p => p.Id == postId);
        }

        [Fact]
        public void BestPostsOldestFirst_NewPostsLatestFirst()
        {
            int boardId = random.Next(100000, 900000);
            B_WapForum_Post posts = new B_WapForum_Post();
            // The dates are chosen so the two best posts, both far in the past, come oldest first
            // as oldBest then newerBest. The plain post, dated far in the future, heads the
            // newest-first list.
            int oldBest = posts.GetInsert(NewPost(boardId, "精华一", true, new DateTime(2001, 1, 1)));
            int newPlain = posts.GetInsert(NewPost(boardId, "普通", false, new DateTime(2101, 1, 2)));
            int newerBest = posts.GetInsert(NewPost(boardId, "精华二", true, new DateTime(2001, 1, 3)));

            List<M_WapForum_Post> best = posts.GetSelectBast(2);
            Assert.Equal(new int[] { oldBest, newerBest }, best.ConvertAll(p => p.Id).ToArray());
            // A count of 0 is expected to mean no limit, returning all best posts but not the
            // plain one.
            Assert.True(posts.GetSelectBast(0).Count >= 2);
            Assert.DoesNotContain(posts.GetSelectBast(0), p => p.Id == newPlain);
            List<M_WapForum_Post> latest = posts.GetSelectNew(1);
            Assert.Equal(new int[] { newPlain }, latest.ConvertAll(p => p.Id).ToArray());
            // A negative count is likewise expected to return every post, at least the three
            // inserted here.
            Assert.True(posts.GetSelectNew(-1).Count >= 3);
        }

        [Fact]
        public void Lookups_ThatFindNothing_GiveEmptyModels()
        {
            Assert.Equal(0, new B_WapForum_Class().GetSelectByName(null).Id);
            Assert.Empty(new B_WapForum_Class().GetSelectByclassId(-1));
            Assert.Equal(0, new B_WapForum_Post().GetSelectByid(-1).Id);
            Assert.Empty(new B_WapForum_Replies().GetSelectByPostId(-1));
            Assert.False(new B_WapForum_Replies().GetDelect(-1));
        }
    }
}
