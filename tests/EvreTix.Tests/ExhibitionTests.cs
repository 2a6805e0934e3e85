/*
 * Covers the exhibition data classes: exhibitors, showcase positions, announcements, chat
 * messages, the booth hall settings, and the views that join members and booths. Random numbers in
 * names and keys separate each run's rows, and the fixed `day` fills every date so read-back
 * values compare exactly. Most steps go through the BLL classes; the view test writes its member
 * and booth rows straight through SqlHelper so that the joins have something to match.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.BLL;
using EvreTix.SQLDAL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class ExhibitionTests
    {
        private static readonly Random random = new Random();
        /// <summary>
        /// Whole seconds and no fractional part, so dates stored and read back compare equal.
        /// </summary>
        private static readonly DateTime day = new DateTime(2024, 5, 18, 9, 30, 0);

        public ExhibitionTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Builds a filled exhibitor for member key duid; booth goes into DuShow and into the
        /// Dbooth text, so booth 1 gives "A区1号".
        /// </summary>
        private static M_Duser NewExhibitor(int duid, string corp, int booth)
        {
            M_Duser user = new M_Duser();
            user.Duid = duid;
            user.DuShow = booth;
            user.Dcorp = corp;
            user.Dbooth = "A区" + booth + "号";
            user.Dmetier = "电子";
            user.Dphone = "020-88886666";
            user.Dexpiry = day.AddYears(1);
            user.DtopicTime = day;
            user.DendLogtime = day;
            user.DNewInfo = "新品发布";
            return user;
        }

        [Fact]
        public void Exhibitors_AddReadChangeListDelete()
        {
            int duid = random.Next(100000, 900000);
            B_Duser users = new B_Duser();
            // This GetInsert returns a bool, not the id, so the ids are found afterwards with a
            // filter.
            Assert.True(users.GetInsert(NewExhibitor(duid, "华南电子" + duid, 1)));
            Assert.True(users.GetInsert(NewExhibitor(duid + 1, "华北电子" + duid, 2)));

            // The arguments are the condition, the columns and the sort; sorting by Duserid puts
            // the first insert in row 0.
            DataTable found = users.Select_Where("Dcorp like '%电子" + duid + "'", "*", "Duserid");
            Assert.Equal(2, found.Rows.Count);
            int firstId = Convert.ToInt32(found.Rows[0]["Duserid"]);
            M_Duser user = users.GetSelect(firstId);
            Assert.Equal("华南电子" + duid, user.Dcorp);
            Assert.Equal(day.AddYears(1), user.Dexpiry);
            Assert.Equal("新品发布", user.DNewInfo);
            // ConvertMD turns a result table into a model, here for the row whose Duid is duid +
            // 1.
            Assert.Equal("华北电子" + duid, users.ConvertMD(users.Select_Where("Duid=" + (duid + 1), "*", "")).Dcorp);

            user.Dcorp = "华南电子集团" + duid;
            user.Dislogin = 1;
            Assert.True(users.GetUpdate(user));
            // GetSelectname looks up by Duid, not by the Duserid row id.
            Assert.Equal("华南电子集团" + duid, users.GetSelectname(duid).Dcorp);
            // Other tests' exhibitors may also be counted, so only a lower bound is checked.
            Assert.True(users.getnum() >= 2);

            Assert.True(users.GetDelete(firstId));
            Assert.Equal(0, users.GetSelect(firstId).Duserid);
            // GetDeleteDuid returns how many rows were removed: one here.
            Assert.Equal(1, users.GetDeleteDuid(duid + 1));
            Assert.Equal(0, users.GetSelectname(duid + 1).Duserid);
        }

        [Fact]
        public void InsertUpdate_ChangesAnExistingRowAndAddsAMissingOne()
        {
            int duid = random.Next(100000, 900000);
            B_Duser users = new B_Duser();
            M_Duser user = NewExhibitor(duid, "展商" + duid, 3);
            // The first call adds the row because no row for this Duid exists yet; the second
            // call, made with the row read back, changes it instead.
            Assert.True(users.InsertUpdate(user));
            user = users.GetSelectname(duid);
            user.Dphone = "0755-12345678";
            Assert.True(users.InsertUpdate(user));
            // Exactly one row for the Duid shows that the second InsertUpdate did not append a
            // copy.
            Assert.Equal(1, users.Select_Where("Duid=" + duid, "*", "").Rows.Count);
            Assert.Equal("0755-12345678", users.GetSelect(user.Duserid).Dphone);
            Assert.True(users.Delete_Where("Duid=" + duid));
        }

        [Fact]
        public void ShowcaseAnnouncementsAndChat_AddReadChangeDelete()
        {
            int shop = random.Next(100000, 900000);
            B_DShowUser shows = new B_DShowUser();
            // shop is passed twice; the later filter on D_ShopID = shop finds this row, and
            // D_Remark gets the quoted text.
            M_DShowUser show = new M_DShowUser(0, shop, 120, 80, day, "入口左侧", shop);
            int showId = shows.GetInsert(show);
            Assert.True(showId > 0);
            show = shows.GetSelect(showId);
            Assert.Equal("入口左侧", show.D_Remark);
            show.D_ShowX = 300;
            Assert.True(shows.GetUpdate(show));
            // Reads back only the D_ShowX column to show that the update wrote it.
            Assert.Equal(300, Convert.ToInt32(shows.Select_Where("D_ShopID=" + shop, "D_ShowX", "").Rows[0][0]));
            Assert.True(shows.GetDelete(showId));
            // Deleting the same id a second time returns false, because no row is left to remove.
            Assert.False(shows.GetDelete(showId));

            B_Daffiche notices = new B_Daffiche();
            int noticeId = notices.GetInsert(new M_Daffiche(0, "开幕公告" + shop, 1, 0, day, "展会明天开幕", day.AddDays(7)));
            M_Daffiche notice = notices.GetSelect(noticeId);
            Assert.Equal("展会明天开幕", notice.DafficheContent);
            Assert.Equal(day.AddDays(7), notice.DendTime);
            // The notice is removed by its title, after which the lookup by id gives the empty
            // model.
            Assert.True(notices.Delete_Where("DafficheTitle='开幕公告" + shop + "'"));
            Assert.Equal(0, notices.GetSelect(noticeId).Dafficheid);

            B_DChat chats = new B_DChat();
            M_DChat chat = new M_DChat();
            chat.Ctitle = "询价" + shop;
            chat.Ccontent = "请问批发价多少？";
            chat.Caddtime = day;
            chat.Cadduser = "采购商";
            chat.Ctouid = shop;
            chat.Ctouname = "展商";
            Assert.True(chats.GetInsert(chat));
            chat.Ccontent = "另外能否包邮？";
            // The same model is inserted again with new content, giving a second row for the same
            // recipient.
            Assert.True(chats.GetInsert(chat));
            // Sorting by ChatID descending puts the later message in row 0.
            DataTable rows = chats.Select_Where("Ctouid=" + shop, "*", "ChatID desc");
            Assert.Equal(2, rows.Rows.Count);
            M_DChat last = chats.GetSelect(Convert.ToInt32(rows.Rows[0]["ChatID"]));
            Assert.Equal("另外能否包邮？", last.Ccontent);
            Assert.True(chats.GetDelete(last.ChatID));
            // One message remains for this recipient.
            Assert.Single(chats.Select_Where("Ctouid=" + shop, "*", "").Rows);
        }

        [Fact]
        public void BoothHallSettings_KeepOneRow()
        {
            B_Dinformation settings = new B_Dinformation();
            M_Dinformation info = new M_Dinformation();
            info.Boothstart = 1;
            info.Boothnum = 100;
            info.BootNametop = "展位";
            // InsertUpdate keeps the settings to a single row: the second call changes that row,
            // so Select_All has exactly one row.
            Assert.True(settings.InsertUpdate(info));
            info.Boothnum = 250;
            info.BootTopTemp = "/template/booth/top.html";
            Assert.True(settings.InsertUpdate(info));
            DataTable all = settings.Select_All();
            Assert.Single(all.Rows);
            Assert.Equal(250, Convert.ToInt32(all.Rows[0]["Boothnum"]));
            Assert.Equal("/template/booth/top.html", all.Rows[0]["BootTopTemp"].ToString());
        }

        [Fact]
        public void ExhibitorViews_JoinMembersAndBooths()
        {
            string name = "expo" + random.Next(100000, 900000);
            // SCOPE_IDENTITY returns the new member id, which then serves as the exhibitor's Duid.
            int userId = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text,
                "INSERT INTO [dbo].[ZL_User] ([UserName]) VALUES (@UserName);SELECT SCOPE_IDENTITY()", new SqlParameter("@UserName", name)));
            // The new booth id goes into DuShow through NewExhibitor, and GetDbooth joins on it.
            int booth = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text,
                "INSERT INTO [dbo].[ZL_Dbooth] ([DboothName]) VALUES (@DboothName);SELECT SCOPE_IDENTITY()", new SqlParameter("@DboothName", "一号馆" + name)));
            B_Duser users = new B_Duser();
            Assert.True(users.GetInsert(NewExhibitor(userId, "会员展商" + name, booth)));

            // GetDbooth takes a member's user name and gives one booth row for the exhibitor with
            // this test's member id.
            DataTable booths = users.GetDbooth(name);
            Assert.Single(booths.Rows);
            Assert.Equal("一号馆" + name, booths.Rows[0]["dboothName"].ToString());
            Assert.Empty(users.GetDbooth("无此会员" + name).Rows);
            // With argument 0 the view includes the new member; with 1 it leaves the member out.
            Assert.Single(users.GetViewUser(0).Select("UserName='" + name + "'"));
            Assert.Empty(users.GetViewUser(1).Select("UserName='" + name + "'"));
            // Passing 9 gives the same row count as passing 1.
            Assert.Equal(users.GetViewUser(1).Rows.Count, users.GetViewUser(9).Rows.Count);
            // Only the exhibitor is removed; the ZL_User and ZL_Dbooth rows stay.
            Assert.Equal(1, users.GetDeleteDuid(userId));
        }
    }
}
