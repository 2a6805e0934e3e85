/*
 * Covers the merchant-side money tables: the merchant user, game areas and links from games to
 * areas, payment orders, balances, payouts, platform cards, and a queue of SQL text kept per id.
 * Several checks read GM_User directly through SqlHelper to confirm what the user methods wrote.
 * Many methods take strings as arguments: where clauses, quoted number lists, column lists and
 * order clauses. The tests build these from the random or tagged ids so that only their own rows
 * are counted. The area and link methods return the success-message strings asserted below, while
 * most other methods return a bool or a new id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.SQLDAL;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class GameMoneyTests
    {
        /// <summary>
        /// Fixed base time that the orders' PayTime values are offset from.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 7, 20, 15, 0, 0);

        public GameMoneyTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Every order has the same amount (50.5) and points (5050). Only the payment number,
        /// merchant, area, hidden flag and time vary.
        /// </summary>
        private static M_GM_Pay Order(string pmn, int gmid, int areaId, int hidden, DateTime time)
        {
            return new M_GM_Pay { paymentNum = pmn, payPlatID = 1, GameID = 3, AreaID = areaId, CardNum = "CZ-" + pmn, Money = 50.5, GameUser = "侠客行", GMID = gmid, Points = 5050, PayTime = time, IsHidden = hidden };
        }

        [Fact]
        public void Merchant_AreasLinksAndOrders()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            B_GM_User users = new B_GM_User();
            users.addUser(new M_GM_User { tradeName = "商户" + tag, password = "a1", tradeBank = "工商银行", bankAccount = "6222", tradeGName = "江湖游戏", TrueName = "王五", phone = "13800000000" });
            // updatePwd and updateUser both find the merchant by tradeName. The asserts show that
            // tradeBank keeps its inserted value, even though the update model left it unset.
            users.updatePwd("b2", "商户" + tag);
            users.updateUser(new M_GM_User { tradeName = "商户" + tag, tradeGName = "武林游戏", TrueName = "王五", QQNum = "10001" });
            DataRow user = SqlHelper.ExecuteTable(CommandType.Text, "select * from GM_User where tradeName=@n", new SqlParameter("@n", "商户" + tag)).Rows[0];
            Assert.Equal("b2", user["password"].ToString());
            Assert.Equal("武林游戏", user["tradeGName"].ToString());
            Assert.Equal("工商银行", user["tradeBank"].ToString());
            int gmid = Convert.ToInt32(user["ID"]);

            B_Game_Area areas = new B_Game_Area();
            M_Game_Area area = new M_Game_Area { gID = 3, AreaName = "电信一区", ServerIP = "10.0.0.1", CommPort = "8001", CommPwd = "p", ExchangeScale = 100, Reward = "首充双倍", GMID = gmid, Sqlstr = "update t set p=p+{0}", Rules = "1元=100点", coinName = "元宝", PointMax = 9999, Condition = 1 };
            // The same area model is added twice, the second time with a new name and gID 4, so
            // the merchant owns two areas.
            Assert.Equal("添加成功！", areas.addGArea(area));
            area.AreaName = "网通二区";
            area.gID = 4;
            areas.addGArea(area);
            DataTable mine = areas.searchAreaByGMID(gmid);
            Assert.Equal(2, mine.Rows.Count);
            int areaId = Convert.ToInt32(mine.Select("areaName='电信一区'")[0]["ID"]);
            area = areas.searchGArea(areaId);
            Assert.Equal("首充双倍", area.Reward);
            Assert.Equal(9999, area.PointMax);
            area.ExchangeScale = 120;
            Assert.Equal("更新成功！", areas.updateGArea(area));
            // Only the gID 3 area matches searchAreaByUser(gmid, 3), and it shows the updated
            // scale of 120.
            Assert.Equal(120, Convert.ToInt32(areas.searchAreaByUser(gmid, 3).Rows[0]["exchangeScale"]));
            Assert.NotEmpty(areas.searchAreaBygID(4).Select("areaName='网通二区'"));
            Assert.Equal(gmid, areas.getGMIDByAreaID(areaId));
            // For an unknown area id, getGMIDByAreaID returns 0 and searchGArea returns a model
            // whose ID is 0.
            Assert.Equal(0, areas.getGMIDByAreaID(-1));
            Assert.Equal(0, areas.searchGArea(-1).ID);

            B_GameToArea links = new B_GameToArea();
            Assert.Equal("添加成功！", links.addGameToArea(new M_GameToArea { aID = areaId, gID = 3 }));
            int linkId = Convert.ToInt32(links.searchGameToArea().Select("aID=" + areaId)[0]["ID"]);
            // The return value of updateGameToArea is ignored. The change is checked by reading
            // back gID 5 and the joined areaName.
            links.updateGameToArea(new M_GameToArea { ID = linkId, aID = areaId, gID = 5 });
            DataTable linked = links.searchGameToArea(linkId);
            Assert.Equal(5, Convert.ToInt32(linked.Rows[0]["gID"]));
            Assert.Equal("电信一区", linked.Rows[0]["areaName"].ToString());
            Assert.Equal("商户" + tag, areas.searchAllGM().Select("ID=" + linkId)[0]["tradeName"].ToString());
            Assert.Equal("删除成功！", links.delGameToArea(linkId));
            Assert.Empty(links.searchGameToArea(linkId).Rows);

            B_GM_Pay pays = new B_GM_Pay();
            // GetInsert returns the new PayID, while InsertUpdate returns only a bool. Orders A
            // and B are hidden (IsHidden 1) and C is not.
            int first = pays.GetInsert(Order("A" + tag, gmid, areaId, 1, Day));
            Assert.True(first > 0);
            Assert.True(pays.InsertUpdate(Order("B" + tag, gmid, areaId, 1, Day.AddHours(2))));
            Assert.True(pays.InsertUpdate(Order("C" + tag, gmid, areaId, 0, Day.AddHours(1))));
            M_GM_Pay pay = pays.GetSelect(first);
            Assert.Equal(50.5, pay.Money);
            pay.IsSend = 1;
            Assert.True(pays.GetUpdate(pay));
            Assert.Equal(1, pays.GetPayBypmn("A" + tag).IsSend);
            Assert.Equal(0, pays.GetPayBypmn("Z" + tag).PayID);
            // UpdateStatus takes a comma list of quoted payment numbers. Marking A and C with
            // status 1 is what makes success(gmid, areaId) count 2.
            Assert.True(pays.UpdateStatus("'A" + tag + "','C" + tag + "'", "1"));
            Assert.Equal(2, pays.success(gmid, areaId));
            Assert.Equal(2, pays.isHidden(gmid, areaId));
            // The latest hidden order is B at Day+2h. C, at Day+1h, is later than A but not
            // hidden. A merchant id that does not exist yields DateTime.MinValue.
            Assert.Equal(Day.AddHours(2), pays.maxPaytime_hidden(gmid));
            Assert.Equal(DateTime.MinValue, pays.maxPaytime_hidden(-gmid));
            Assert.Equal("电信一区", pays.SelectOther().Select("paymentNum='B" + tag + "'")[0]["areaName"].ToString());
            // SelectOrder takes the whole clause, including "where" and "order by". Sorting by
            // PayTime descending puts B, at Day+2h, first.
            DataTable orders = pays.SelectOrder("where GMID=" + gmid + " order by PayTime desc");
            Assert.Equal(3, orders.Rows.Count);
            Assert.Equal("B" + tag, orders.Rows[0]["paymentNum"].ToString());
            Assert.Equal(2, pays.Select_Where("GMID=" + gmid + " and Status=1", "PayID,paymentNum", "PayID").Rows.Count);
            Assert.True(pays.GetDelete(first));
            // A was already deleted by id, so Delete_Where removes the remaining B and C.
            Assert.True(pays.Delete_Where("GMID=" + gmid));
            Assert.Empty(pays.Select_All().Select("GMID=" + gmid));
            Assert.Equal("删除成功！", areas.delGArea(areaId));
            // Only the second area is expected to remain for this merchant after the first is
            // deleted.
            Assert.Single(areas.searchAllArea().Select("GMID=" + gmid));
        }

        [Fact]
        public void Balances_PayoutsCardsAndServerSql()
        {
            // One random id serves as the balance and payout userID, the card platClass and the
            // queue's ExecuteGid, so every filter below sees only this run's rows.
            int uid = new Random().Next(700000000, 800000000);
            B_GM_Balance balances = new B_GM_Balance();
            M_GM_Balance balance = new M_GM_Balance(0, uid, "结算户", 1200.75, Day, "七月结算", 3);
            int balanceId = balances.GetInsert(balance);
            Assert.True(balanceId > 0);
            balance = balances.GetSelect(balanceId);
            Assert.Equal(1200.75, balance.BalMoney);
            Assert.Equal("七月结算", balance.BalRemark);
            balance.BalCount = 4;
            Assert.True(balances.GetUpdate(balance));
            balance.BalMoney = 99;
            // balance now carries the id read back from the database, so InsertUpdate updates that
            // row. The model with id 0 on the next line adds a second row. The filter therefore
            // returns two rows, and the lower B_ID has BalMoney 99 and BalCount 4.
            Assert.True(balances.InsertUpdate(balance));
            Assert.True(balances.InsertUpdate(new M_GM_Balance(0, uid, "结算户", 10, Day, "补录", 1)));
            DataTable mine = balances.Select_Where("userID=" + uid, "B_ID,BalMoney,BalCount", "B_ID");
            Assert.Equal(2, mine.Rows.Count);
            Assert.Equal(99m, Convert.ToDecimal(mine.Rows[0]["BalMoney"]));
            Assert.Equal(4, Convert.ToInt32(mine.Rows[0]["BalCount"]));
            Assert.Equal(2, balances.Select_All().Select("userID=" + uid).Length);
            Assert.True(balances.GetDelete(balanceId));
            // The id is already gone, so deleting it again returns false.
            Assert.False(balances.GetDelete(balanceId));
            Assert.True(balances.Delete_Where("userID=" + uid));
            Assert.Equal(0, balances.GetSelect(balanceId).B_ID);

            B_GM_PayToGM payouts = new B_GM_PayToGM();
            int payoutId = payouts.GetInsert(new M_GM_PayToGM(0, uid, "商户甲", 800, 200.5, Day));
            M_GM_PayToGM payout = payouts.GetSelect(payoutId);
            Assert.Equal(200.5, payout.nonemoney);
            payout.almoney = 1000;
            Assert.True(payouts.GetUpdate(payout));
            // As with balances, a model with id 0 passed to InsertUpdate adds a second payout
            // rather than changing the first.
            Assert.True(payouts.InsertUpdate(new M_GM_PayToGM(0, uid, "商户乙", 1, 0, Day)));
            Assert.Equal(2, payouts.Select_Where("userID=" + uid, "*", "PT_ID desc").Rows.Count);
            Assert.Equal(1000, payouts.GetSelect(payoutId).almoney);
            Assert.True(payouts.GetDelete(payoutId));
            Assert.True(payouts.Delete_Where("userID=" + uid));
            Assert.Empty(payouts.Select_All().Select("userID=" + uid));

            B_GM_platCard cards = new B_GM_platCard();
            int cardId = cards.GetInsert(new M_GM_platCard(0, uid, "JW" + uid, "骏网一卡通", "10,30,50"));
            M_GM_platCard card = cards.GetSelect(cardId);
            Assert.Equal("骏网一卡通", card.cardName);
            card.faceno = "10,30,50,100";
            Assert.True(cards.GetUpdate(card));
            Assert.True(cards.InsertUpdate(new M_GM_platCard(0, uid, "SD" + uid, "盛大卡", "35")));
            // Sorting by platCardID puts the first card first, so this reads back its updated
            // faceno list.
            Assert.Equal("10,30,50,100", cards.Select_Where("platClass=" + uid, "cardno,faceno", "platCardID").Rows[0]["faceno"].ToString());
            Assert.Equal(2, cards.Select_All().Select("platClass=" + uid).Length);
            Assert.True(cards.GetDelete(cardId));
            Assert.True(cards.Delete_Where("platClass=" + uid));

            B_GmSql queue = new B_GmSql();
            int sqlId = queue.GetInsert(new M_GmSql { ExecuteGid = uid, ExecuteSql = "update u set p=p+100", IsExecute = 0 });
            M_GmSql job = queue.GetSelect(sqlId);
            Assert.Equal("update u set p=p+100", job.ExecuteSql);
            // After this job is marked with IsExecute 1, only the "select 1" entry added next
            // still matches the IsExecute=0 filter.
            job.IsExecute = 1;
            Assert.True(queue.GetUpdate(job));
            Assert.True(queue.InsertUpdate(new M_GmSql { ExecuteGid = uid, ExecuteSql = "select 1", IsExecute = 0 }));
            // An empty order string is accepted by Select_Where.
            DataTable pending = queue.Select_Where("ExecuteGid=" + uid + " and IsExecute=0", "*", "");
            Assert.Single(pending.Rows);
            Assert.Equal(2, queue.Select_All().Select("ExecuteGid=" + uid).Length);
            Assert.True(queue.GetDelete(sqlId));
            Assert.True(queue.Delete_Where("ExecuteGid=" + uid));
            Assert.Equal(0, queue.GetSelect(sqlId).Eid);
        }
    }
}
