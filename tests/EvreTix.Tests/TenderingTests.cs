/*
 * Exercises the bidding and bid-price business classes against the database. Each test inserts
 * rows under a random item id, reads them back through the lookups and checks that the update
 * methods report how many rows they changed. The random id keeps rows from earlier runs or other
 * tests out of the counts. Lookups that match nothing are expected to give an empty list or a
 * model whose id is 0.
 */
using System;
using System.Collections.Generic;
using EvreTix.BLL.Content;
using EvreTix.Model.Content;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class TenderingTests
    {
        private static readonly Random random = new Random();

        public TenderingTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Builds a bid with fixed text and dates so the values read back can be compared exactly.
        /// </summary>
        private static M_Bidding NewBid(int generalId, int userId, float price)
        {
            M_Bidding bid = new M_Bidding();
            bid.FK_GeneralID = generalId;
            bid.FK_UserID = userId;
            bid.UserDescription = "十年施工经验";
            bid.BidPrices = price;
            bid.User_QQ = "10001";
            bid.User_Tel = "13800138000";
            bid.Adjunct = "files/plan.doc";
            bid.OverTime = new DateTime(2024, 7, 1);
            bid.CreateTime = new DateTime(2024, 6, 20, 9, 30, 0);
            bid.BidingDays = 10;
            return bid;
        }

        [Fact]
        public void Bids_OnOneItem_CountedPerUserAndWon()
        {
            int generalId = random.Next(100000, 900000);
            B_Bidding bidding = new B_Bidding();
            bidding.GetInsertBidding(NewBid(generalId, 5, 1200.5f));
            bidding.GetInsertBidding(NewBid(generalId, 5, 1100f));
            bidding.GetInsertBidding(NewBid(generalId, 9, 1050f));

            List<M_Bidding> bids = bidding.GetContentList(generalId);
            Assert.Equal(3, bids.Count);
            // The three bids come from users 5, 5 and 9, so the expected 2 shows that
            // GetBiddingAll counts distinct bidders, not bids.
            Assert.Equal(2, bidding.GetBiddingAll(generalId));
            Assert.Equal(0, bidding.GetBiddingAll(generalId + 1));
            List<M_Bidding> mine = bidding.GetBidFlagg(5, generalId);
            Assert.Equal(2, mine.Count);
            Assert.Contains(mine, b => b.BidPrices == 1200.5f);
            Assert.Empty(bidding.GetBidFlagg(9, generalId + 1));

            M_Bidding winner = bids.Find(b => b.FK_UserID == 9);
            Assert.Equal("十年施工经验", winner.UserDescription);
            Assert.Equal(new DateTime(2024, 6, 20, 9, 30, 0), winner.CreateTime);
            // UpdateGetBidFlag returns the affected row count: 1 for the real bid, and 0 for the
            // id -1 below.
            Assert.Equal(1, bidding.UpdateGetBidFlag(winner.BiddingPlatformID, 1));
            M_Bidding read = bidding.GetContentListBid(winner.BiddingPlatformID)[0];
            Assert.Equal(1, read.GetBidFlag);
            Assert.Equal(0, bidding.UpdateGetBidFlag(-1, 1));
            Assert.Empty(bidding.GetContentListBid(-1));
        }

        [Fact]
        public void Prices_NewPriceRefundAndLookups()
        {
            int generalId = random.Next(100000, 900000);
            B_GetBiddingPrice prices = new B_GetBiddingPrice();
            M_GetBiddingPrice price = new M_GetBiddingPrice();
            price.FK_GeneralID = generalId;
            price.FK_UserListID = 7;
            price.BiddingPrice = 20.5f;
            price.FK_BiddingPlatformID = 31;
            // The same model is reused with a new user and price, so the second call adds a second
            // row.
            int firstId = prices.GetInsertBiddingPrice(price);
            price.FK_UserListID = 8;
            price.BiddingPrice = 22f;
            prices.GetInsertBiddingPrice(price);

            // The argument orders differ: PennyManagement takes item, user and platform;
            // GetBiddingPriceUpdate takes user, platform, item and price; GetMoneySend and
            // GetMoneyBtn take item, platform and the user id as a string.
            M_GetBiddingPrice found = prices.PennyManagement(generalId, 7, 31);
            Assert.Equal(firstId, found.GetBiddingPriceID);
            Assert.Equal(20.5f, found.BiddingPrice);
            Assert.Equal(0, found.GetMoneyFlag);
            Assert.Equal(1, prices.GetBiddingPriceUpdate(7, 31, generalId, 25.5f));
            Assert.Equal(25.5f, prices.PennyManagement(generalId, 7, 31).BiddingPrice);
            // User 8 keeps 22, so the price update touched only user 7's row.
            Assert.Equal(22f, prices.PennyManagement(generalId, 8, 31).BiddingPrice);

            Assert.Equal(1, prices.GetMoneyFlagUpdate(8, 31, generalId));
            M_GetBiddingPrice refund = prices.GetMoneySend(generalId, 31, "8");
            Assert.Equal(1, refund.GetMoneyFlag);
            Assert.Equal(found.GetBiddingPriceID, prices.GetMoneyBtn(generalId, 31, "7").GetBiddingPriceID);

            // Each lookup below differs from a stored row in one key (platform, user or a null
            // user) and must give an empty model.
            Assert.Equal(0, prices.PennyManagement(generalId, 7, 32).GetBiddingPriceID);
            Assert.Equal(0, prices.GetMoneyBtn(generalId, 31, "6").GetBiddingPriceID);
            // a bid on another platform is neither refunded nor counted
            Assert.Equal(0, prices.GetMoneySend(generalId, 32, "8").GetBiddingPriceID);
            Assert.Equal(0, prices.GetMoneyBtn(generalId, 32, "7").GetBiddingPriceID);
            Assert.Equal(0, prices.GetMoneySend(generalId, 31, null).GetBiddingPriceID);
            Assert.Equal(0, prices.GetMoneyFlagUpdate(7, 32, generalId));
        }
    }
}
