/*
 * Checks the campus post business class against the shared test database. A topic has Pid 0, and
 * its replies store the topic's Id as Pid and are listed by it. Lookups of a missing id give an
 * empty model or an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class CampusPostsTests
    {
        public CampusPostsTests(DatabaseFixture fixture)
        {
        }

        private static M_School_Daren Post(string content, int pid, int uid)
        {
            return new M_School_Daren { Content = content, Pid = pid, UserId = uid, Addtime = new DateTime(2024, 9, 1, 8, 0, 0) };
        }

        [Fact]
        public void Topic_WithReplies_ListedByParent()
        {
            int uid = new Random().Next(100000, 900000);
            B_School_Daren daren = new B_School_Daren();
            int topic = daren.GetInsert(Post("新生报到须知：请带好录取通知书", 0, uid));
            int reply1 = daren.GetInsert(Post("宿舍几点关门？", topic, uid + 1));
            int reply2 = daren.GetInsert(Post("食堂在二号楼旁边", topic, uid + 2));
            // Ids come back in insert order, each one larger than the last.
            Assert.True(reply1 > topic && reply2 > reply1);

            List<M_School_Daren> replies = daren.GetSelectByPid(topic);
            Assert.Equal(2, replies.Count);
            Assert.Contains(replies, r => r.Content == "食堂在二号楼旁边" && r.UserId == uid + 2);

            M_School_Daren first = daren.GetSelectById(reply1);
            Assert.Equal(topic, first.Pid);
            // The fixed Addtime must read back unchanged, down to the second.
            Assert.Equal(new DateTime(2024, 9, 1, 8, 0, 0), first.Addtime);
            first.Content = "宿舍几点关门？晚上十一点吗";
            Assert.True(daren.GetUpdate(first));
            Assert.Equal("宿舍几点关门？晚上十一点吗", daren.GetSelectById(reply1).Content);
            Assert.True(daren.GetSelectAll().Exists(d => d.Id == topic && d.Pid == 0));

            Assert.True(daren.GetDelete(reply2));
            Assert.Single(daren.GetSelectByPid(topic));
            // Deleting a post that was already deleted returns false.
            Assert.False(daren.GetDelete(reply2));
        }

        [Fact]
        public void Missing_GivesEmptyModelAndEmptyList()
        {
            B_School_Daren daren = new B_School_Daren();
            Assert.Equal(0, daren.GetSelectById(-3).Id);
            Assert.NotNull(daren.GetSelectByPid(-3));
            Assert.Empty(daren.GetSelectByPid(-3));
            // A post that was never inserted keeps Id 0, and its update is expected to return
            // false.
            Assert.False(daren.GetUpdate(Post("无", 0, 0)));
        }
    }
}
