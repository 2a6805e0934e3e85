/*
 * Drives the guild business classes end to end. A founder creates two guilds, and one of them gets
 * members, office classes, offices, devotion scores and finance records, which are all removed
 * again. The second test covers member checks and key-list searches, and the third covers
 * last-login times, friend links and online presence. Each test draws ids from its own random
 * range (100–200 million, 200–300 million, 300–400 million) so that its filters do not pick up
 * another test's rows. Inside a test the steps must stay in order, because later calls look up ids
 * that earlier inserts produced.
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
    public class GameGuildsTests
    {
        /// <summary>
        /// Every time column gets this one fixed value, so values read back can be compared
        /// exactly.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 3, 8, 20, 0, 0);

        public GameGuildsTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Builds a member row for uid in guild gid, with ExitTime one year after Day. The tests
        /// treat Authority 2 as a manager: every row GetManageByGid returns is expected to carry
        /// it.
        /// </summary>
        private static M_Game_GHUser Member(int uid, int gid, int dedicative, int authority)
        {
            return new M_Game_GHUser { UID = uid, GID = gid, AddTime = Day, ExitTime = Day.AddYears(1), Grade = 1, Dedicative = dedicative, Medal = "铜牌", GCheck = 1, Authority = authority };
        }

        [Fact]
        public void Guild_FoundMembersOfficesAndRecords()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The random founder id is used as the creator of both guilds and as the first
            // member's UID. The other two members are founder+1 and founder+2.
            int founder = new Random().Next(100000000, 200000000);
            B_Game_Gh guilds = new B_Game_Gh();
            M_Game_Gh gh = new M_Game_Gh { Gname = "逍遥派" + tag, Gmail = "xy@example.com", GameClass = "3", Glevel = 1, bloc = "江湖逍遥", Gmoney = 1500.5m, GCreateUserID = founder, CreateTime = Day, Describe = "天山童姥", Province = "浙江", City = "杭州" };
            Assert.True(guilds.AddGameGh(gh));
            gh.Gname = "星宿派" + tag;
            // The model object is reused, so the second guild has the same creator and differs
            // only in name and BelongsGH.
            gh.BelongsGH = 1;
            Assert.True(guilds.AddGameGh(gh));
            DataTable mine = guilds.GetGameGhGCreateUserId(founder);
            Assert.Equal(2, mine.Rows.Count);
            // AddGameGh returns only a bool, so the new Gid is found by filtering the creator's
            // guilds by the tagged name.
            int gid = Convert.ToInt32(mine.Select("Gname='逍遥派" + tag + "'")[0]["Gid"]);
            gh = guilds.GetGameGhById(gid);
            Assert.Equal(1500.5m, gh.Gmoney);
            // A freshly added guild is expected to have GCheck 0. UpdateGameGhCheck below changes
            // it to 1.
            Assert.Equal(0, gh.GCheck);
            gh.Glevel = 2;
            Assert.True(guilds.UpdateGameGh(gh));
            Assert.True(guilds.UpdateGameGhCheck(gid));
            Assert.True(guilds.UpdateGameGhClass("13", gid));
            gh = guilds.GetGameGhById(gid);
            Assert.Equal(2, gh.Glevel);
            Assert.Equal(1, gh.GCheck);
            Assert.Single(guilds.GetGameGhByKeys("逍遥派" + tag, 3).Rows);
            Assert.Empty(guilds.GetGameGhByKeys("星宿派" + tag, 13).Rows);
            // A class of 0 returns both tagged guilds, so in this call 0 does not narrow the
            // results by class.
            Assert.Equal(2, guilds.GetGameGhByKeys(tag, 0).Rows.Count);

            B_Game_GHUser members = new B_Game_GHUser();
            Assert.True(members.AddGameGHUser(Member(founder, gid, 90, 2)));
            Assert.True(members.AddGameGHUser(Member(founder + 1, gid, 30, 0)));
            // AddGameGHUsers adds founder+2 with GCheck 0. That is the one row GetGhUser(0, gid)
            // returns further down.
            Assert.True(members.AddGameGHUsers(new M_Game_GHUser { UID = founder + 2, GID = gid, AddTime = Day, ExitTime = Day, GCheck = 0 }));
            DataTable roster = members.GetGameGHs(gid);
            Assert.Equal(3, roster.Rows.Count);
            // The roster is expected to list the highest Dedicative first. The founder (90) beats
            // founder+1 (30) here, and at the later check founder+1 moves to the top once raised
            // to 120.
            Assert.Equal(founder, Convert.ToInt32(roster.Rows[0]["UID"]));
            Assert.Equal(3, Convert.ToInt32(members.GetGameGHCount(gid).Rows[0][0]));
            Assert.Single(members.GetGhUser(0, gid).Rows);
            // GetGameGhByID finds the founder's guild but nothing for the unchecked member
            // founder+2, while GetGameGhUID does find founder+2.
            Assert.Single(guilds.GetGameGhByID(founder).Rows);
            Assert.Empty(guilds.GetGameGhByID(founder + 2).Rows);
            Assert.Single(guilds.GetGameGhUID(founder + 2).Rows);
            // SetUserJod sets the Job value, read back as 5 through GetGameGhByUGID.
            Assert.True(members.SetUserJod(gid, founder + 1, 5));
            M_Game_GHUser second = members.GetGameGhByUGID(founder + 1, gid);
            Assert.Equal(5, second.Job);
            second.Dedicative = 120;
            Assert.True(members.UpdateGameGHUser(second));
            Assert.Equal(founder + 1, Convert.ToInt32(members.GetGameGHs(gid).Rows[0]["UID"]));
            Assert.True(members.DeleteGameGhUGID(founder + 2, gid));
            // Both delete paths are used here: DeleteGameGhUGID works by user and guild, and
            // DeleteGameGHUserByID works by row id. Afterwards GetGhUserByID returns a model with
            // ID 0.
            Assert.True(members.DeleteGameGHUserByID(second.ID));
            Assert.Equal(0, members.GetGhUserByID(second.ID).ID);
            // Only the founder is left, so GetGameLogByKeys(0, gid) returns a single row.
            Assert.Single(members.GetGameLogByKeys(0, gid).Rows);

            B_Game_OfficeClass classes = new B_Game_OfficeClass();
            // GetInsert returns the new class id. The office below still uses it as OClass, even
            // though the class itself is deleted first.
            int elder = classes.GetInsert(new M_Game_OfficeClass { CName = "长老", GID = gid, Permissions = "1,2", OfficeNum = 4 });
            classes.GetInsert(new M_Game_OfficeClass { CName = "护法", GID = gid, OfficeNum = 2 });
            Assert.Equal(2, classes.GetClassByID(gid).Rows.Count);
            M_Game_OfficeClass oc = classes.GetSelect(elder);
            oc.OfficeNum = 6;
            Assert.True(classes.GetUpdate(oc));
            Assert.Equal(6, classes.GetSelect(elder).OfficeNum);
            Assert.True(classes.DeleteByGroupID(elder));

            B_Game_Office offices = new B_Game_Office();
            Assert.True(offices.AddGameOffice(new M_Game_Office { OClass = elder, OUserID = founder, Olevel = 1, Gid = gid, Permissions = "全部", CreateTime = Day }));
            // AddGameOffice returns only a bool, so the office's Oid is found by filtering every
            // office on OUserID.
            DataRow[] held = offices.GameOfficeAll().Select("OUserID=" + founder);
            M_Game_Office office = offices.GetGameOfficeByOid(Convert.ToInt32(held[0]["Oid"]));
            office.Olevel = 3;
            Assert.True(offices.UpdateGameOffice(office));
            Assert.Equal(3, offices.GetGameOfficeByOid(office.Oid).Olevel);
            // GameofficeNameAll takes the class id as a string.
            Assert.NotEmpty(offices.GameofficeNameAll(elder.ToString()).Select("Oid=" + office.Oid));
            Assert.True(offices.delGameOffice(office.Oid));

            B_Game_Devote devotes = new B_Game_Devote();
            devotes.GetInsert(new M_Game_Devote { UID = founder, GID = gid, Reason = "攻城战首杀", PusTime = Day, Score = 50 });
            // The devotion insert's return value is not kept, so its ID comes from
            // GetDevoteByUidGid.
            M_Game_Devote devote = devotes.GetSelect(Convert.ToInt32(devotes.GetDevoteByUidGid(founder, gid).Rows[0]["ID"]));
            devote.Score = 80;
            Assert.True(devotes.GetUpdate(devote));
            Assert.Equal(80, devotes.GetSelect(devote.ID).Score);
            Assert.True(devotes.DeleteByGroupID(devote.ID));

            B_Game_Finance finance = new B_Game_Finance();
            Assert.True(finance.AddGameFinance(new M_Game_Finance { Gid = gid, Uid = founder, LTitle = "三月账目", FinanContent = "收入 300 金" + tag, CreateTime = Day }));
            // The finance id is found by filtering all records on the tagged content text.
            M_Game_Finance account = finance.GetGameFinanceById(Convert.ToInt32(finance.GetGameFinanceAll().Select("FinanContent='收入 300 金" + tag + "'")[0]["FinanceId"]));
            account.FinanContent = "支出 120 金" + tag;
            account.LTitle = "四月账目";
            Assert.True(finance.UpdateGameFinance(account));
            // UpdaeGameFIsAudtitng sets IsAuditing to 1. The asserts below confirm that the title
            // and content changed just before it are left intact.
            Assert.True(finance.UpdaeGameFIsAudtitng(account.FinanceId));
            account = finance.GetGameFinanceById(account.FinanceId);
            Assert.Equal(1, account.IsAuditing);
            Assert.Equal("支出 120 金" + tag, account.FinanContent);
            Assert.Equal("四月账目", account.LTitle);
            Assert.True(finance.delGameFinance(account.FinanceId));
            // The guild is deleted last, after its members, offices and records. A later read of
            // its id gives Gid 0.
            Assert.True(guilds.delGameGh(gid));
            Assert.Equal(0, guilds.GetGameGhById(gid).Gid);
        }

        [Fact]
        public void Members_CheckUserAndKeyLists()
        {
            int uid = new Random().Next(200000000, 300000000);
            // gid reuses the random uid, so members are attached to an id that no other test in
            // this class draws, without a guild row being created.
            int gid = uid;
            B_Game_GHUser members = new B_Game_GHUser();
            members.AddGameGHUser(Member(uid, gid, 10, 2));
            members.AddGameGHUser(Member(uid + 1, gid, 10, 0));
            members.AddGameGHUsers(new M_Game_GHUser { UID = uid + 2, GID = gid, AddTime = Day, ExitTime = Day });
            // CheckUser is expected to be true for the Authority 2 member and for the member added
            // through AddGameGHUsers, and false for the Authority 0 member and for a non-member.
            Assert.True(members.CheckUser(uid, gid));
            Assert.False(members.CheckUser(uid + 1, gid));
            Assert.True(members.CheckUser(uid + 2, gid));
            Assert.False(members.CheckUser(uid + 3, gid));
            // The key list mixes padding spaces, a non-numeric item and a trailing comma. Two of
            // its entries are member uids, so two rows are expected.
            Assert.Equal(2, members.GetGameByKey(" " + uid + ",x, " + (uid + 2) + ",", gid).Rows.Count);
            Assert.Empty(members.GetGameByKey("张三", gid).Rows);
            DataTable managers = members.GetManageByGid(gid);
            Assert.InRange(managers.Rows.Count, 1, 4);
            Assert.All(managers.Select(), r => Assert.Equal(2, Convert.ToInt32(r["Authority"])));
            // GetNewUserByGid may include rows from other guilds, so its result is filtered by GID
            // before counting the three members.
            Assert.Equal(3, members.GetNewUserByGid(gid).Select("GID=" + gid).Length);
        }

        [Fact]
        public void Players_LoginsFriendsAndPresence()
        {
            int uid = new Random().Next(300000000, 400000000);
            B_Game_LastLogin logins = new B_Game_LastLogin();
            // Only the first insert's id is kept. The second row has the same Gid but belongs to
            // uid+1, and its LoginTime is two hours earlier.
            int first = logins.GetInsert(new M_Game_LastLogin { UserID = uid, Gid = uid, LoginTime = Day });
            logins.GetInsert(new M_Game_LastLogin { UserID = uid + 1, Gid = uid, LoginTime = Day.AddHours(-2) });
            DataTable list = logins.GetLastLogin(uid);
            Assert.Equal(uid + 1, Convert.ToInt32(list.Rows[0]["UserID"]));
            // UpdateTime finds its row by UserID and Gid rather than by id. GetSelect(first) then
            // sees the new time.
            Assert.True(logins.UpdateTime(new M_Game_LastLogin { UserID = uid, Gid = uid, LoginTime = Day.AddDays(1) }));
            Assert.Equal(Day.AddDays(1), logins.GetSelect(first).LoginTime);
            Assert.Single(logins.GetLastLoginByUserID(uid, uid).Rows);
            Assert.True(logins.DeleteByGroupID(first));
            Assert.Empty(logins.GetLastLoginByUserID(uid, uid).Rows);

            B_Game_Hailfellow friends = new B_Game_Hailfellow();
            Assert.True(friends.GetInsert(new M_Game_Hailfellow { UID = uid, hailUID = uid + 1, hail = 0 }));
            Assert.True(friends.GetInsert(new M_Game_Hailfellow { UID = uid, hailUID = uid + 2, hail = 0 }));
            Assert.Equal(2, friends.GetSelecFid(uid).Rows.Count);
            Assert.True(friends.GetUpdatehail(new M_Game_Hailfellow { UID = uid, hailUID = uid + 1, hail = 1 }));
            // Two friend rows were inserted for uid, but only one is expected back through
            // Select_All after uid+1 was set to hail 1. That row's id leads to hailUID uid+1.
            DataRow[] accepted = friends.Select_All().Select("UID=" + uid);
            Assert.Single(accepted);
            Assert.Equal(uid + 1, friends.GetSelect(Convert.ToInt32(accepted[0]["id"])).hailUID);
            Assert.True(friends.DeleteByGroupName(uid, uid + 2));
            // A repeated delete of the same friend pair returns false.
            Assert.False(friends.DeleteByGroupName(uid, uid + 2));

            B_Game_Online online = new B_Game_Online();
            Assert.True(online.AddGameOnline(new M_Game_Online { Gid = uid, UserID = uid, OnlineTime = Day, Location = "帮会大厅", InTime = Day }));
            // AddGameOnline returns only a bool, so the new Oid is read straight from
            // ZL_Game_Online with a parameterised query.
            int oid = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, "select Oid from ZL_Game_Online where UserID=@u", new SqlParameter("@u", uid)));
            Assert.True(online.UpdateGameOnline(new M_Game_Online { Oid = oid, Gid = uid, Location = "议事厅", OnlineTime = Day, InTime = Day.AddMinutes(5) }));
            Assert.True(online.delGameOnline(oid));
            // A second delete of the same Oid is expected to fail.
            Assert.False(online.delGameOnline(oid));
        }
    }
}
