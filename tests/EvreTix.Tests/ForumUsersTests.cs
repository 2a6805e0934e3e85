/*
 * Covers roles with their ranks and forum permissions, reputation comments, activation keys,
 * online sessions and registered users. Most GetInsert calls return 1, so IdOf finds the new ids
 * in a filtered list, while user inserts return the id. One role acts as the parent key for the
 * ranks and permissions created after it. The online test compares counts before and after its
 * inserts, because other rows may already be in the table.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class ForumUsersTests
    {
        public ForumUsersTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// The filter must match exactly one row; that row's id column is returned as an int.
        /// </summary>
        private static int IdOf(DataTable dt, string idColumn, string filter)
        {
            return Convert.ToInt32(Assert.Single(dt.Select(filter))[idColumn]);
        }

        [Fact]
        public void RolesRanksAndPermissions_AddReadChangeListDelete()
        {
            B_BBS_Roles roles = new B_BBS_Roles();
            Assert.Equal(1, roles.GetInsert(new M_BBS_Roles { Name = "J03版主", Description = "管理版块", RoleMaxFileSize = 2048 }));
            Assert.Equal(1, roles.GetInsert(new M_BBS_Roles { Name = "J03会员", Description = "普通会员", RoleMaxFileSize = 512 }));
            int roleId = IdOf(roles.Select_All(), "RoleID", "Name='J03版主'");
            // IsExit gives one row whose ii column is 1 for an existing role name and 0 for a
            // missing one.
            Assert.Equal(1, Convert.ToInt32(roles.IsExit("J03会员").Rows[0]["ii"]));
            Assert.Equal(0, Convert.ToInt32(roles.IsExit("J03游客").Rows[0]["ii"]));
            M_BBS_Roles role = roles.GetSelect(roleId);
            Assert.Equal(2048, role.RoleMaxFileSize);
            role.Description = "管理全部版块";
            Assert.True(roles.GetUpdate(role));
            Assert.Equal("管理全部版块", roles.GetSelect(roleId).Description);

            B_BBS_Ranks ranks = new B_BBS_Ranks();
            // Both ranks hang off roleId, and Select_RoleID lists them.
            Assert.Equal(1, ranks.GetInsert(new M_BBS_Ranks { RoleID = roleId, RankName = "新手上路", PostingCountMin = 0 }));
            Assert.Equal(1, ranks.GetInsert(new M_BBS_Ranks { RoleID = roleId, RankName = "论坛元老", PostingCountMin = 1000 }));
            M_BBS_Ranks rank = ranks.GetSelect(IdOf(ranks.Select_RoleID(roleId), "RankID", "RankName='论坛元老'"));
            rank.PostingCountMin = 2000;
            Assert.True(ranks.GetUpdate(rank));
            Assert.Equal(2000, ranks.GetSelect(rank.RankID).PostingCountMin);
            Assert.True(ranks.DeleteByGroupID(rank.RankID));
            // One rank remains for the role.
            Assert.Single(ranks.Select_RoleID(roleId).Rows);
            Assert.Single(ranks.Select_All().Select("RoleID=" + roleId));

            // GetUpdateByID writes the permission flags only; GetUpdate writes board and role too
            B_BBS_ForumPermissions perms = new B_BBS_ForumPermissions();
            Assert.Equal(1, perms.GetInsert(new M_BBS_ForumPermissions { ForumID = 9301, RoleID = roleId, PermissionView = 1, PermissionRead = 1 }));
            Assert.Equal(1, perms.GetInsert(new M_BBS_ForumPermissions { ForumID = 9302, RoleID = roleId, PermissionView = 1 }));
            // Lists this role's permissions and picks out the one for forum 9301.
            M_BBS_ForumPermissions p = perms.GetSelect(IdOf(perms.GetForumPermissionsByRoleID(roleId), "ForumPermissionsID", "ForumID=9301"));
            p.PermissionManage = 1;
            // Set only to show that GetUpdateByID leaves ForumID alone: 9301 reads back.
            p.ForumID = 9399;
            Assert.True(perms.GetUpdateByID(p));
            p = perms.GetSelect(p.ForumPermissionsID);
            Assert.Equal(1, p.PermissionManage);
            Assert.Equal(9301, p.ForumID);
            p.ForumID = 9303;
            Assert.True(perms.GetUpdate(p));
            Assert.Equal(9303, perms.GetSelect(p.ForumPermissionsID).ForumID);
            Assert.True(perms.DeleteByGroupID(p.ForumPermissionsID));
            Assert.Single(perms.GetForumPermissionsByRoleID(roleId).Rows);
            Assert.Single(perms.Select_All().Select("RoleID=" + roleId));

            // The role is deleted while one rank and one permission still carry its id, and the
            // delete is expected to succeed.
            Assert.True(roles.DeleteByGroupID(roleId));
            Assert.Equal(0, roles.GetSelect(roleId).RoleID);
        }

        [Fact]
        public void ReputationAndActivation_AddReadChangeDelete()
        {
            B_BBS_Reputation reps = new B_BBS_Reputation();
            Assert.Equal(1, reps.GetInsert(new M_BBS_Reputation { Reputation = 5, CommentFor = "赵六", CommentBy = "钱七", Comment = "回答很详细", IPAddress = "10.0.0.3", DateCreated = DateTime.Now }));
            Assert.Equal(1, reps.GetInsert(new M_BBS_Reputation { Reputation = -1, CommentFor = "赵六", CommentBy = "孙八", Comment = "灌水", IPAddress = "10.0.0.4", DateCreated = DateTime.Now }));
            // The second comment is found by the name of the person who wrote it.
            M_BBS_Reputation rep = reps.GetSelect(IdOf(reps.Select_All(), "ReputationID", "CommentBy='孙八'"));
            rep.Reputation = 0;
            Assert.True(reps.GetUpdate(rep));
            Assert.Equal(0, reps.GetSelect(rep.ReputationID).Reputation);
            Assert.True(reps.DeleteByGroupID(rep.ReputationID));
            Assert.Single(reps.Select_All().Select("CommentFor='赵六'"));

            B_BBS_UserActivation acts = new B_BBS_UserActivation();
            Assert.Equal(1, acts.GetInsert(new M_BBS_UserActivation { ActivationKey = "J03-KEY-1", UserName = "赵六", Email = "zhao@example.com", DateCreated = DateTime.Now }));
            Assert.Equal(1, acts.GetInsert(new M_BBS_UserActivation { ActivationKey = "J03-KEY-2", UserName = "钱七", Email = "qian@example.com", DateCreated = DateTime.Now }));
            M_BBS_UserActivation act = acts.GetSelect(IdOf(acts.Select_All(), "UserActivationID", "ActivationKey='J03-KEY-1'"));
            Assert.Equal("赵六", act.UserName);
            act.Email = "zhao6@example.com";
            Assert.True(acts.GetUpdate(act));
            Assert.Equal("zhao6@example.com", acts.GetSelect(act.UserActivationID).Email);
            Assert.True(acts.DeleteByGroupID(act.UserActivationID));
            Assert.Equal(0, acts.GetSelect(act.UserActivationID).UserActivationID);
        }

        [Fact]
        public void UserOnline_SessionsAndCounts()
        {
            B_BBS_UserOnline online = new B_BBS_UserOnline();
            // Baselines taken before the inserts, so that rows already in the table do not matter.
            int all = online.Select_AllCount();
            int registered = online.Select_regOnline();
            DateTime now = DateTime.Now;
            Assert.Equal(1, online.GetInsert(new M_BBS_UserOnline { ForumID = 9311, SessionID = "J03-S1", UserName = "赵六", IPAddress = "10.0.0.3", ForumName = "新手求助", ComeTime = now, LastTime = now }));
            // This session has an empty UserName: it adds to Select_AllCount but not to
            // Select_regOnline.
            Assert.Equal(1, online.GetInsert(new M_BBS_UserOnline { ForumID = 9311, SessionID = "J03-S2", UserName = "", IPAddress = "10.0.0.9", ComeTime = now, LastTime = now }));
            Assert.Equal(all + 2, online.Select_AllCount());
            Assert.Equal(registered + 1, online.Select_regOnline());
            Assert.True(online.FindSessionID("J03-S1"));
            Assert.False(online.FindSessionID("J03-none"));
            // A session id with no row gives a model with UserOnlineID 0.
            Assert.Equal(0, online.FindbySessionID("J03-none").UserOnlineID);

            M_BBS_UserOnline u = online.FindbySessionID("J03-S2");
            u.UserName = "钱七";
            u.Topic = "如何安装";
            Assert.True(online.GetUpdate(u));
            Assert.Equal("如何安装", online.GetSelect(u.UserOnlineID).Topic);
            // Once the name is filled in, this session counts as registered too, raising the count
            // to registered + 2.
            Assert.Equal(registered + 2, online.Select_regOnline());
            Assert.True(online.DeleteByGroupID(u.UserOnlineID));
            Assert.False(online.FindSessionID("J03-S2"));
            Assert.Single(online.Select_All().Select("SessionID='J03-S1'"));
        }
        /// <summary>
        /// Builds a user whose password is "密码" plus the name, with active used for every
        /// registration, post, activity and bank date.
        /// </summary>
        private static M_BBS_Users Member(string name, string email, int role, int status, int posts, DateTime active)
        {
            return new M_BBS_Users { UserName = name, UserPassword = "密码" + name, UserEmail = email, UserRoleID = role, UserAccountStatus = status, TotalPosts = posts, Birthday = new DateTime(1990, 1, 1), UserRegisterTime = active, UserPostTime = active, UserActivityTime = active, BankDate = active };
        }

        [Fact]
        public void Users_RegisterFindFilterAndDelete()
        {
            B_BBS_Users users = new B_BBS_Users();
            DateTime now = DateTime.Now;
            int u1 = users.GetInsert(Member("J03周一", "zhou1@j03.cn", 9321, 1, 50, now.AddDays(-1)));
            // u2 differs from u1 in status (-1 against 1), posts (10 against 50) and activity (30
            // days ago against 1 day).
            int u2 = users.GetInsert(Member("J03周二", "zhou2@j03.cn", 9321, -1, 10, now.AddDays(-30)));
            Assert.True(u1 > 0 && u2 > u1);
            Assert.Equal(u2, users.GetBBsUserByName("J03周二").UserID);
            // A name with no user gives UserID 0.
            Assert.Equal(0, users.GetBBsUserByName("J03无此人").UserID);

            // GetUpdates keeps the password, GetUpdate writes it
            M_BBS_Users u = users.GetSelect(u1);
            u.UserPassword = "新密码";
            u.RealName = "周一";
            Assert.True(users.GetUpdates(u));
            Assert.Equal("密码J03周一", users.GetSelect(u1).UserPassword);
            Assert.Equal("周一", users.GetSelect(u1).RealName);
            Assert.True(users.GetUpdate(u));
            Assert.Equal("新密码", users.GetSelect(u1).UserPassword);

            // The current time, passed in the date positions of calls that are expected not to
            // drop either user.
            DateTime never = DateTime.Now;
            // The name key together with role 9321 returns both users.
            Assert.Equal(2, users.GetUserByKey("J03周", 9321, 0, 0, never, 0, never, 0, 0, 1).Rows.Count);
            // With a 1 in the fourth argument and a date 7 days back, u1, active 1 day ago, comes
            // first, ahead of u2, active 30 days ago.
            Assert.Equal(u1, Convert.ToInt32(users.GetUserByKey("J03周", 0, 0, 1, now.AddDays(-7), 0, never, 0, 0, 1).Rows[0]["UserID"]));
            // The key matches part of u2's e-mail address, and u2 is the first row returned.
            Assert.Equal(u2, Convert.ToInt32(users.GetUserByKey("zhou2@j03", 0, -1, 0, never, 0, never, 1, 1, 2).Rows[0]["UserID"]));
            DataTable byPostsAsc = users.GetUserByKey("J03周", 0, 0, 0, never, 0, never, 1, 1, 1);
            // u2 has 10 posts against u1's 50, so it is first in this ascending order.
            Assert.Equal(u2, Convert.ToInt32(byPostsAsc.Rows[0]["UserID"]));
            Assert.Equal(2, users.GetUserByKeys("9321", 1).Rows.Count);
            // Of role 9321 only one user comes back, and -1 is u2's account status.
            Assert.Single(users.GetUserByKeys("-1", 2).Select("UserRoleID=9321"));
            Assert.Equal(2, users.GetUserByPosts().Select("UserRoleID=9321").Length);

            Assert.True(users.DeleteByGroupID(u2));
            Assert.Equal(0, users.GetSelect(u2).UserID);
            // u1 stays in the table after u2 is deleted.
            Assert.Single(users.Select_All().Select("UserRoleID=9321"));
        }
    }
}
