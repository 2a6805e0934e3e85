/*
 * Covers private messages, favorite forums, favorite users and thread subscriptions. Names begin
 * with J04 so that filters pick out this file's rows. Message and favorite-forum inserts return 1,
 * so IdOf finds their ids by filtering Select_All. Favorite-user and subscription inserts return
 * the new id, and the test checks that the ids rise.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class ForumMemberToolsTests
    {
        public ForumMemberToolsTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// The filter must match exactly one row, or Assert.Single fails; that row's id column is
        /// returned as an int.
        /// </summary>
        private static int IdOf(DataTable dt, string idColumn, string filter)
        {
            return Convert.ToInt32(Assert.Single(dt.Select(filter))[idColumn]);
        }

        [Fact]
        public void PrivateMessages_SendReadDelete()
        {
            B_BBS_PrivateMessages pm = new B_BBS_PrivateMessages();
            DateTime sent = new DateTime(2024, 7, 1, 9, 15, 0);
            // Here GetInsert returns 1 instead of an id.
            Assert.Equal(1, pm.GetInsert(new M_BBS_PrivateMessages { SenderUserName = "J04张三", RecipientUserName = "J04李四", Subject = "周末聚会", Body = "周六下午三点见", CreateTime = sent }));
            Assert.Equal(1, pm.GetInsert(new M_BBS_PrivateMessages { SenderUserName = "J04李四", RecipientUserName = "J04张三", Subject = "回复:周末聚会", Body = "好的", CreateTime = sent.AddHours(1) }));
            DataTable all = pm.Select_All();
            // In DataTable filter syntax '*' is a trailing wildcard, so this counts the two
            // messages sent under J04 names.
            Assert.Equal(2, all.Select("SenderUserName LIKE 'J04*'").Length);
            M_BBS_PrivateMessages m = pm.GetSelect(IdOf(all, "MessageID", "Subject='周末聚会'"));
            Assert.Equal("周六下午三点见", m.Body);
            // IsRead was not set on insert, so it reads back as 0.
            Assert.Equal(0, m.IsRead);
            Assert.Equal(sent, m.CreateTime);
            m.IsRead = 1;
            m.IsRecipientDelete = 1;
            Assert.True(pm.GetUpdate(m));
            M_BBS_PrivateMessages read = pm.GetSelect(m.MessageID);
            Assert.Equal(1, read.IsRead);
            Assert.Equal(1, read.IsRecipientDelete);
            Assert.True(pm.DeleteByGroupID(m.MessageID));
            Assert.Equal(0, pm.GetSelect(m.MessageID).MessageID);
            // An update aimed at the deleted id returns false.
            Assert.False(pm.GetUpdate(m));
        }

        [Fact]
        public void FavoritesAndSubscriptions_AddReadChangeDelete()
        {
            B_BBS_FavoriteForums forums = new B_BBS_FavoriteForums();
            Assert.Equal(1, forums.GetInsert(new M_BBS_FavoriteForums { OwnerUserName = "J04王五", ForumID = 9401 }));
            Assert.Equal(1, forums.GetInsert(new M_BBS_FavoriteForums { OwnerUserName = "J04王五", ForumID = 9402 }));
            // The second favorite is found by its forum id, 9402.
            M_BBS_FavoriteForums ff = forums.GetSelect(IdOf(forums.Select_All(), "FavoriteID", "ForumID=9402"));
            Assert.Equal("J04王五", ff.OwnerUserName);
            ff.ForumID = 9403;
            Assert.True(forums.GetUpdate(ff));
            Assert.Equal(9403, forums.GetSelect(ff.FavoriteID).ForumID);
            Assert.True(forums.DeleteByGroupID(ff.FavoriteID));
            // After the delete, one favorite forum remains for the owner.
            Assert.Single(forums.Select_All().Select("OwnerUserName='J04王五'"));

            B_BBS_FavoriteUsers friends = new B_BBS_FavoriteUsers();
            // Favorite-user inserts return the new id, unlike favorite forums.
            int zhao = friends.GetInsert(new M_BBS_FavoriteUsers { OwnerUserName = "J04王五", FriendUserName = "J04赵六" });
            int qian = friends.GetInsert(new M_BBS_FavoriteUsers { OwnerUserName = "J04王五", FriendUserName = "J04钱七" });
            Assert.True(zhao > 0 && qian > zhao);
            M_BBS_FavoriteUsers fu = friends.GetSelect(IdOf(friends.Select_All(), "FavoriteID", "FriendUserName='J04钱七'"));
            // The id found through the filter matches the one the insert returned.
            Assert.Equal(qian, fu.FavoriteID);
            fu.FriendUserName = "J04孙八";
            Assert.True(friends.GetUpdate(fu));
            Assert.Equal("J04孙八", friends.GetSelect(fu.FavoriteID).FriendUserName);
            Assert.True(friends.DeleteByGroupID(fu.FavoriteID));
            Assert.Single(friends.Select_All().Select("OwnerUserName='J04王五'"));

            B_BBS_Subscriptions subs = new B_BBS_Subscriptions();
            DateTime when = new DateTime(2024, 7, 2, 10, 0, 0);
            int first = subs.GetInsert(new M_BBS_Subscriptions { ThreadID = 9404, UserName = "J04王五", Email = "wang@example.com", SubscriptionDate = when });
            // The second subscription gets a larger id than the first.
            Assert.True(subs.GetInsert(new M_BBS_Subscriptions { ThreadID = 9405, UserName = "J04王五", Email = "wang@example.com", SubscriptionDate = when }) > first);
            M_BBS_Subscriptions s = subs.GetSelect(IdOf(subs.Select_All(), "SubscriptionID", "ThreadID=9404"));
            Assert.Equal(first, s.SubscriptionID);
            Assert.Equal(when, s.SubscriptionDate);
            s.Email = "wang5@example.com";
            Assert.True(subs.GetUpdate(s));
            Assert.Equal("wang5@example.com", subs.GetSelect(s.SubscriptionID).Email);
            Assert.True(subs.DeleteByGroupID(s.SubscriptionID));
            Assert.Single(subs.Select_All().Select("UserName='J04王五'"));
            // A deleted subscription reads back with id 0.
            Assert.Equal(0, subs.GetSelect(s.SubscriptionID).SubscriptionID);
        }
    }
}
