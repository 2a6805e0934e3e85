/*
 * Runs the zone gift, present and vote classes against a real database. Each fact picks a random
 * number and uses it as the present type or user id, so lookups by that number see only the rows
 * it inserted. Presents and gifts are added, read, re-dated and deleted, and the by-sender and
 * by-recipient lists are checked for newest-first order. Votes and their records are checked per
 * vote and per option, and GetMaxVote is checked to list only votes that have records, the one
 * with most records first.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class ZoneGiftsVotesTests
    {
        public ZoneGiftsVotesTests(DatabaseFixture fixture)
        {
        }

        [Fact]
        public void Gifts_CatalogueAndSendingBetweenMembers()
        {
            // The random type also serves as the giver's user id below, so both lookups see only
            // this fact's rows.
            int type = new Random().Next(100000, 900000);
            B_Zone_Present presents = new B_Zone_Present();
            M_Zone_Present rose = new M_Zone_Present { PresentName = "玫瑰花", PresentType = type, PresentWorth = 9.9, PresentImg = "/gift/rose.gif", AddTime = new DateTime(2024, 2, 14, 0, 0, 0) };
            int roseId = presents.GetInsert(rose);
            int cakeId = presents.GetInsert(new M_Zone_Present { PresentName = "生日蛋糕", PresentType = type, PresentWorth = 25.5, PresentImg = "/gift/cake.gif", AddTime = new DateTime(2024, 2, 14, 0, 0, 0) });
            rose = presents.GetSelect(roseId);
            Assert.Equal(9.9, rose.PresentWorth);
            rose.PresentWorth = 19.9;
            Assert.True(presents.GetUpdate(rose));
            DataTable ofType = presents.GetPresentByTypeid(type);
            Assert.Equal(2, ofType.Rows.Count);
            // The list reflects the updated worth of 19.9, not the inserted 9.9.
            Assert.Equal(19.9, Convert.ToDouble(ofType.Select("ID=" + roseId)[0]["PresentWorth"]));
            Assert.Empty(presents.GetPresentByTypeid(type + 1).Rows);

            // These user ids need no user rows; gifts only store them.
            int giver = type, friend = type + 1;
            B_Zone_Gift gifts = new B_Zone_Gift();
            int g1 = gifts.GetInsert(new M_Zone_Gift { PID = roseId, GiftUserID = giver, AcceptedUserID = friend, GiftTime = new DateTime(2024, 2, 14, 9, 0, 0), GiftContent = "情人节快乐" });
            int g2 = gifts.GetInsert(new M_Zone_Gift { PID = cakeId, GiftUserID = giver, AcceptedUserID = friend, GiftTime = new DateTime(2024, 3, 1, 9, 0, 0), GiftContent = "生日快乐" });
            int g3 = gifts.GetInsert(new M_Zone_Gift { PID = roseId, GiftUserID = friend, AcceptedUserID = giver, GiftTime = new DateTime(2024, 2, 15, 9, 0, 0), GiftContent = "谢谢你的花" });
            DataTable sent = gifts.GetGiftByGiftUID(giver);
            Assert.Equal(2, sent.Rows.Count);
            // The giver's list is newest first, so g2 (1 March) comes before g1 (14 February).
            Assert.Equal(g2, Convert.ToInt32(sent.Rows[0]["GID"]));
            Assert.Equal(g3, Convert.ToInt32(gifts.GetGiftByAcceptedUID(giver).Rows[0]["GID"]));
            M_Zone_Gift gift = gifts.GetSelect(g1);
            Assert.Equal("情人节快乐", gift.GiftContent);
            gift.GiftTime = new DateTime(2024, 3, 2, 9, 0, 0);
            Assert.True(gifts.GetUpdate(gift));
            // Moving g1 to 2 March puts it ahead of g2 (1 March) in the friend's received list.
            Assert.Equal(g1, Convert.ToInt32(gifts.GetGiftByAcceptedUID(friend).Rows[0]["GID"]));
            Assert.True(gifts.DeleteByGroupID(g2));
            Assert.Single(gifts.GetGiftByGiftUID(giver).Rows);
            Assert.True(presents.DeleteByGroupID(cakeId));
            Assert.Single(presents.GetPresentByTypeid(type).Rows);
        }

        private static M_Zone_Vote NewVote(string title, int uid)
        {
            // VoteResults holds one zero count for each of the three options in VoteXML.
            return new M_Zone_Vote { VoteTitle = title, EndTime = new DateTime(2024, 12, 31, 0, 0, 0), VoteType = 1, VoteResults = "0,0,0", VoteXML = "<options><o>红</o><o>绿</o><o>蓝</o></options>", VoteDescription = "选一个", UserID = uid, AddTime = new DateTime(2024, 6, 1, 0, 0, 0) };
        }

        [Fact]
        public void Votes_RecordsPerVoteAndVotesWithRecords()
        {
            int uid = new Random().Next(100000, 900000);
            B_Zone_Vote votes = new B_Zone_Vote();
            int colour = votes.GetInsert(NewVote("最喜欢的颜色", uid));
            int food = votes.GetInsert(NewVote("最喜欢的菜系", uid));
            int empty = votes.GetInsert(NewVote("没人投的", uid));
            M_Zone_Vote vote = votes.GetSelect(food);
            vote.VoteXML = "<options><o>川菜</o><o>粤菜</o></options>";
            Assert.True(votes.GetUpdate(vote));
            Assert.Equal(3, votes.GetAllVotes(uid).Rows.Count);
            // SelectWhere takes the column list, WHERE text and ORDER BY text as raw SQL
            // fragments. Sorted by VID desc, the last vote inserted comes first.
            DataTable open = votes.SelectWhere("VID,VoteTitle", "UserID=" + uid + " and EndTime>AddTime", "VID desc");
            Assert.Equal(empty, Convert.ToInt32(open.Rows[0]["VID"]));

            B_Zone_VoteRecord records = new B_Zone_VoteRecord();
            int r1 = records.GetInsert(new M_Zone_VoteRecord { UserID = uid + 1, VID = colour, RID = 2, AddTime = new DateTime(2024, 6, 2, 0, 0, 0), RContent = "绿" });
            records.GetInsert(new M_Zone_VoteRecord { UserID = uid + 2, VID = colour, RID = 3, AddTime = new DateTime(2024, 6, 2, 0, 0, 0), RContent = "蓝" });
            records.GetInsert(new M_Zone_VoteRecord { UserID = uid + 2, VID = food, RID = 1, AddTime = new DateTime(2024, 6, 3, 0, 0, 0), RContent = "川菜" });
            Assert.Equal(2, records.GetVoteRecordByVid(colour).Rows.Count);
            // The second argument filters by option RID, so only the 蓝 record with RID 3 matches.
            Assert.Equal("蓝", records.GetVoteRecordByVid(colour, 3).Rows[0]["RContent"].ToString());
            M_Zone_VoteRecord record = records.GetSelect(r1);
            record.RID = 3;
            Assert.True(records.GetUpdate(record));
            // Moving r1 to RID 3 gives that option two records.
            Assert.Equal(2, records.GetVoteRecordByVid(colour, 3).Rows.Count);

            records.GetInsert(new M_Zone_VoteRecord { UserID = uid + 3, VID = food, RID = 2, AddTime = new DateTime(2024, 6, 3, 0, 0, 0), RContent = "粤菜" });
            records.GetInsert(new M_Zone_VoteRecord { UserID = uid + 4, VID = food, RID = 2, AddTime = new DateTime(2024, 6, 3, 0, 0, 0), RContent = "粤菜" });
            // After these inserts, food has three records and colour two. food comes first, and
            // the vote with no records is absent.
            DataTable withRecords = votes.GetMaxVote();
            Assert.Equal(food, Convert.ToInt32(withRecords.Rows[0]["VID"]));
            Assert.Single(withRecords.Select("VID=" + colour));
            Assert.Single(withRecords.Select("VID=" + food));
            Assert.Empty(withRecords.Select("VID=" + empty));

            Assert.True(records.DeleteByGroupID(r1));
            Assert.Single(records.GetVoteRecordByVid(colour, 3).Rows);
            Assert.True(votes.DeleteByGroupID(empty));
            Assert.Equal(0, votes.GetSelect(empty).VID);
            // Deleting a vote leaves no records for it, and it had none to begin with.
            Assert.Empty(records.GetVoteRecordByVid(empty).Rows);
        }
    }
}
