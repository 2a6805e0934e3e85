/*
 * Checks the bid application and bid rank business classes against the shared test database by
 * inserting, reading, updating, listing and deleting rows. [Collection("Database")] puts the class
 * in xUnit's Database collection, so it shares that collection's DatabaseFixture and never runs in
 * parallel with other classes in it. Some rows are left behind, so random keys keep one run's rows
 * apart from another's.
 */
using System;
using System.Collections.Generic;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class BidRankingTests
    {
        private static readonly Random random = new Random();

        public BidRankingTests(DatabaseFixture fixture)
        {
        }

        private static M_Bid_Rank NewRank(string name, int min, int max, string price)
        {
            M_Bid_Rank rank = new M_Bid_Rank();
            rank.Bname = name;
            rank.MinQuali = min;
            rank.MaxQuali = max;
            rank.Price = price;
            rank.Remark = "按资质排名";
            rank.Offers = "首页推荐";
            return rank;
        }

        [Fact]
        public void Applications_AddReadChangeListDelete()
        {
            // A random user id lets the final FindAll count only the two applications inserted
            // here.
            int userId = random.Next(100000, 900000);
            B_Bid_Application apps = new B_Bid_Application();
            M_Bid_Application app = new M_Bid_Application();
            app.KeyWord = "二手车";
            app.Qualify = 80;
            app.Website = 1;
            app.Life = 30;
            app.PayTime = new DateTime(2024, 6, 1, 10, 0, 0);
            app.Payment = "支付宝";
            app.UserID = userId;
            int firstId = apps.GetInsert(app);
            app.KeyWord = "新房";
            int secondId = apps.GetInsert(app);
            // Both inserts reuse the same model object, and the second gets a larger ID.
            Assert.True(secondId > firstId);

            app = apps.GetAppliById(firstId);
            Assert.Equal("二手车", app.KeyWord);
            Assert.Equal(new DateTime(2024, 6, 1, 10, 0, 0), app.PayTime);
            app.KeyWord = "二手车交易";
            app.Life = 60;
            // UserID is changed here, yet the read-back below expects the old value, so GetUpdate
            // must leave UserID as it was.
            app.UserID = userId + 1;
            Assert.True(apps.GetUpdate(app));
            app = apps.GetAppliById(firstId);
            Assert.Equal("二手车交易", app.KeyWord);
            Assert.Equal(60, app.Life);
            Assert.Equal(userId, app.UserID);

            Assert.Equal(2, apps.GetAppliAll().FindAll(a => a.UserID == userId).Count);
            Assert.True(apps.GetDetele(secondId));
            // A deleted application reads back as a model with ID 0, not null.
            Assert.Equal(0, apps.GetAppliById(secondId).ID);
        }

        [Fact]
        public void Ranks_QualifyBoundsAreStrictAndRemarkIsShared()
        {
            // min is a multiple of 100, so each run's ranks stay inside their own block of 100.
            // For example, min 500000 uses 500000 to 500099.
            int min = random.Next(1000, 100000) * 100;
            B_Bid_Rank ranks = new B_Bid_Rank();
            // Rank 1 must exist for the checks near the end, which read it back but expect
            // GetBidRanks to leave it out.
            if (ranks.GetBidRankById(1).ID == 0)
            {
                ranks.GetInsert(NewRank("默认", 0, int.MaxValue, "0"));
            }
            int lowId = ranks.GetInsert(NewRank("银牌", min, min + 50, "100"));
            int highId = ranks.GetInsert(NewRank("金牌", min + 50, min + 99, "300"));

            Assert.Equal(lowId, ranks.GetBidRankByQualify(min + 1).ID);
            Assert.Equal(highId, ranks.GetBidRankByQualify(min + 98).ID);
            // Both bounds are exclusive, so min and min + 50 match no rank. Rank 1, which spans 0
            // to int.MaxValue, is not matched either.
            Assert.Equal(0, ranks.GetBidRankByQualify(min).ID);
            Assert.Equal(0, ranks.GetBidRankByQualify(min + 50).ID);

            M_Bid_Rank high = ranks.GetBidRankById(highId);
            Assert.Equal("金牌", high.Bname);
            high.Price = "350";
            high.Remark = "不会保存";
            // Saving the whole model stores Price but not Remark. Remark changes only through the
            // string overload below, which sets it on every rank.
            Assert.True(ranks.GetUpdate(high));
            high = ranks.GetBidRankById(highId);
            Assert.Equal("350", high.Price);
            Assert.Equal("按资质排名", high.Remark);

            Assert.True(ranks.GetUpdate("竞价规则：价高者得"));
            Assert.Equal("竞价规则：价高者得", ranks.GetBidRankById(lowId).Remark);
            Assert.Equal("竞价规则：价高者得", ranks.GetBidRankById(highId).Remark);

            List<M_Bid_Rank> listed = ranks.GetBidRanks();
            Assert.DoesNotContain(listed, r => r.ID == 1);
            Assert.Equal(1, ranks.GetBidRankById(1).ID);
            Assert.Contains(listed, r => r.ID == highId);
            Assert.True(ranks.GetDelete(highId));
            Assert.Equal(0, ranks.GetBidRankById(highId).ID);
            // A second delete of the same ID returns false.
            Assert.False(ranks.GetDelete(highId));
        }
    }
}
