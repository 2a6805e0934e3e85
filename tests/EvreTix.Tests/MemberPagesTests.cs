/*
 * Integration tests for a member's page features: page skins, layout modules (B_Cut), page signs,
 * and URL rewrite rules, including the rules created when a member uses a free subdomain. Each
 * test makes its names or ids unique with a random number. Most calls return the number of rows
 * affected, and the tests assert those counts. Several methods take comma-separated id lists, and
 * the tests check that entries which are not numbers are skipped. One test changes the global
 * SiteConfig free-domain setting and restores it in a finally block, so other tests see the
 * original value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.BLL;
using EvreTix.BLL.User;
using EvreTix.Components;
using EvreTix.Model;
using EvreTix.Model.User;
using EvreTix.SQLDAL;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>
    /// Classes in the "Database" collection run one after another rather than in parallel, so their
    /// database work does not interleave.
    /// </summary>
    [Collection("Database")]
    public class MemberPagesTests
    {
        private static readonly Random random = new Random();
        private static readonly DateTime day = new DateTime(2024, 4, 1, 12, 0, 0);

        public MemberPagesTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Builds a visible layout module with a fixed position and size. Only the owner, title,
        /// page, menu and vertical value vary, and the URL is derived from the title.
        /// </summary>
        private static M_Cut NewCut(int uid, string title, int pageId, int menuId, int vertical)
        {
            M_Cut cut = new M_Cut();
            cut.Uid = uid;
            cut.Title = title;
            cut.Url = "/page/" + title + ".aspx";
            cut.PositionTop = 10;
            cut.PositionLeft = 20;
            cut.PositionWidth = 300;
            cut.PositionHeight = 200;
            cut.IsVisble = 1;
            cut.UpdateTime = day;
            cut.PageId = pageId;
            cut.MenuID = menuId;
            cut.LevelCut = 1;
            cut.VerticalCut = vertical;
            return cut;
        }

        [Fact]
        public void Skins_AddReadChangeDefaultDelete()
        {
            string tag = random.Next(100000, 900000).ToString();
            B_PageSkins skins = new B_PageSkins();
            M_PageSkins skin = new M_PageSkins();
            skin.Stylename = "蓝色经典" + tag;
            skin.ShowImg = "/skins/blue.jpg";
            skin.StyleUrl = "/skins/blue.css";
            // The same model object is reused for the second insert, so both skins start with
            // IsDefault set to 1.
            skin.IsDefault = 1;
            int firstId = skins.GetInsert(skin);
            skin.Stylename = "中国红" + tag;
            skin.StyleUrl = "/skins/red.css";
            int secondId = skins.GetInsert(skin);
            Assert.True(secondId > firstId);
            Assert.Equal("/skins/blue.css", skins.GetSelect(firstId).StyleUrl);

            // After GetUpdateDefault, SelectDefaultSkins returns no rows at all, so no skin in the
            // table is left marked as default.
            Assert.True(skins.GetUpdateDefault());
            Assert.Empty(skins.SelectDefaultSkins().Rows);
            skin = skins.GetSelect(secondId);
            skin.IsDefault = 1;
            skin.NodeTemplate = "/template/node.html";
            Assert.True(skins.GetUpdate(skin));
            DataTable defaults = skins.SelectDefaultSkins();
            // Only the second skin was marked default again, so exactly one default row exists and
            // it carries the second name.
            Assert.Single(defaults.Rows);
            Assert.Equal("中国红" + tag, defaults.Rows[0]["Stylename"].ToString());
            Assert.Equal(2, skins.Select_All().Select("Stylename like '%" + tag + "'").Length);
            Assert.True(skins.DeleteByGroupID(firstId));
            Assert.Equal(0, skins.GetSelect(firstId).id);
        }

        [Fact]
        public void LayoutModules_AddReadChangeListDelete()
        {
            int uid = random.Next(100000, 900000);
            B_Cut cuts = new B_Cut();
            // AddCut returns the number of rows added. Two modules go on page 1 with menu 7, and
            // one goes on page 2 with menu 8.
            Assert.Equal(1, cuts.AddCut(NewCut(uid, "公告栏", 1, 7, 40)));
            Assert.Equal(1, cuts.AddCut(NewCut(uid, "相册", 1, 7, 60)));
            Assert.Equal(1, cuts.AddCut(NewCut(uid, "留言板", 2, 8, 80)));
            IList<M_Cut> mine = cuts.SeachCutAll(uid, " order by Id");
            Assert.Equal(3, mine.Count);
            int first = mine[0].Id, second = mine[1].Id, third = mine[2].Id;
            Assert.Equal("相册", cuts.SeachByID(second).Title);
            // This overload narrows the list to page 1, which holds two modules.
            Assert.Equal(2, cuts.SeachCutAll(uid, 1, "order by Id desc").Count);
            Assert.Equal(3, cuts.SeachCountByUid(uid));
            Assert.Equal(1, cuts.SeachCountByUid(uid, 2));
            Assert.True(cuts.IsExist(first));

            M_Cut cut = cuts.SeachByID(first);
            cut.Title = "最新公告";
            cut.MenuID = 9;
            M_Cut changed;
            Assert.Equal(1, cuts.Update(cut, out changed));
            Assert.Equal("最新公告", changed.Title);
            Assert.Equal(7, changed.MenuID);
            Assert.Equal(1, cuts.Update(cut));
            Assert.Equal(9, cuts.SeachByID(first).MenuID);

            // The list "first, x,second" hides two modules. The " x" entry is skipped, so the
            // count is 2.
            Assert.Equal(2, cuts.Update(0, first + ", x," + second));
            Assert.Equal(0, cuts.SeachByID(second).IsVisble);
            Assert.Equal(1, cuts.UpdateMove(second, 5, 15));
            Assert.Equal(2, cuts.UpdateIds(second + "," + third, 25));
            Assert.Equal(40, cuts.SeachByID(second).VerticalCut);
            // Traced: the third module goes from 80 to 80 + 25 = 105. The second module reaches 40
            // only if UpdateMove left it at 15 before the same +25 from UpdateIds.
            Assert.Equal(105, cuts.SeachByID(third).VerticalCut);
            Assert.Equal(1, cuts.UpdatePage("联系我们", 3, third.ToString()));
            Assert.Equal("联系我们", cuts.SeachByID(third).Title);
            Assert.Equal(2, cuts.UpdatePage(2, first + "," + second));
            Assert.Equal(2, cuts.SeachCountByUid(uid, 2));

            Assert.Equal(1, cuts.DeleteCut(first));
            Assert.False(cuts.IsExist(first));
            // Unlike the other classes, SeachByID returns null for a missing module.
            Assert.Null(cuts.SeachByID(first));
            Assert.Equal(1, cuts.DeleteCutByUid(uid, 3));
            // The only module left is the second, whose MenuID is still 7, so deleting by menu 7
            // removes one row.
            Assert.Equal(1, cuts.DeleteCutJQ(7));
            // With no modules left, SeachCutAll returns null rather than an empty list.
            Assert.Null(cuts.SeachCutAll(uid, ""));
            Assert.Equal(0, cuts.DeleteCutByUid(uid));
        }

        [Fact]
        public void LayoutModules_FirstByUserNameAndBulkDeleteByNumbers()
        {
            string name = "page" + random.Next(100000, 900000);
            // A real member row is needed because SeachCutByUserName starts from a user name.
            // SCOPE_IDENTITY returns the new UserID.
            int uid = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text,
                "INSERT INTO [dbo].[ZL_User] ([UserName]) VALUES (@UserName);SELECT SCOPE_IDENTITY()", new SqlParameter("@UserName", name)));
            B_Cut cuts = new B_Cut();
            M_Cut later = NewCut(uid, "甲", 1, 0, 1);
            later.UpdateTime = day.AddDays(1);
            cuts.AddCut(later);
            cuts.AddCut(NewCut(uid, "乙", 1, 0, 2));
            // The first item returned is the module added second, even though the module added
            // first has the later UpdateTime.
            Assert.Equal("乙", cuts.SeachCutByUserName(name)[0].Title);
            Assert.Null(cuts.SeachCutByUserName("无此会员" + name));
            // The text passed as the ordering is not an ordering clause. The call still returns
            // the member's two modules, which the next line needs.
            IList<M_Cut> mine = cuts.SeachCutAll(uid, "; delete from ZL_cut");
            // The middle entry is not a number and is skipped, so exactly the member's two modules
            // are deleted.
            Assert.Equal(2, cuts.DeleteCut(mine[0].Id + ",1 or 1=1," + mine[1].Id));
            Assert.Equal(0, cuts.SeachCountByUid(uid));
        }

        [Fact]
        public void PageSigns_AddReadChangeListDelete()
        {
            int uid = random.Next(100000, 900000);
            B_PageSign signs = new B_PageSign();
            M_PageSign sign = new M_PageSign();
            sign.Uid = uid;
            sign.Type = 2;
            sign.PageSign = "欢迎光临小店";
            Assert.False(signs.IsExit(uid));
            Assert.Equal(1, signs.AddPsign(sign));
            sign.PageSign = "新品上架";
            // AddPsign returns the row count, while AddPsignID returns the new id.
            int secondId = signs.AddPsignID(sign);
            int firstId = signs.SeachIdByUid(uid);
            Assert.True(secondId > firstId);
            Assert.True(signs.IsExit(uid));
            Assert.Equal("欢迎光临小店", signs.SeachById(firstId).PageSign);
            Assert.Equal(2, signs.SeachByUid(uid).Count);

            Assert.Equal(1, signs.Update(firstId, "全场八折"));
            sign = signs.SeachById(secondId);
            // Setting Type to the member id gives a value that only this sign uses, so
            // SearchByIdType(uid) returns just this sign.
            sign.Type = uid;
            Assert.Equal(1, signs.Update(sign));
            Assert.Equal("新品上架", signs.SearchByIdType(uid)[0].PageSign);
            Assert.Contains(signs.SeachById(), s => s.PageSign == "全场八折" && s.Uid == uid);

            Assert.Equal(1, signs.DelPsign(firstId));
            Assert.Equal(0, signs.SeachById(firstId).ID);
            Assert.Equal(secondId, signs.SeachIdByUid(uid));
        }

        [Fact]
        public void FreeDomainRules_MadeOnlyWithAFreeDomainAndKeptPerMember()
        {
            string tag = random.Next(100000, 900000).ToString();
            M_UserInfo member = new M_UserInfo();
            member.UserID = random.Next(100000, 900000);
            member.UserName = "shop" + tag;
            B_URLRewriter rules = new B_URLRewriter();
            string where = "KeyName like '%-shop" + tag + "'";
            // freedomain is a shared static setting, so its value is saved here and put back in
            // the finally block even if an assertion fails.
            string saved = SiteConfig.SiteOption.freedomain;
            try
            {
                // With no free domain configured, inserturl adds no rules for the member.
                SiteConfig.SiteOption.freedomain = "";
                rules.inserturl(member, "5", "shop" + tag);
                Assert.Empty(rules.Select_Where(where, "*", "").Rows);

                SiteConfig.SiteOption.freedomain = "evretix.cn";
                // With a domain set, the member overload returns false. After it and the string
                // overload have both run, four rules end with "-shop" plus the tag.
                Assert.False(rules.inserturl(member, "5", "shop" + tag));
                rules.inserturl("shop" + tag, "5", "shop" + tag);
                Assert.Equal(4, rules.Select_Where(where, "*", "").Rows.Count);
                M_URLRewriter home = rules.GetSelectUid(member.UserID);
                Assert.Equal("Default-shop" + tag, home.KeyName);
                Assert.Equal("~/page/default.aspx?pageid=5", home.Sendto);
                // LookFor is the member's subdomain under the free domain, with the dots escaped
                // for a regular expression.
                Assert.Equal("http://shop" + tag + "\\.evretix\\.cn", home.LookFor);

                // Updateurl points the rules at page 6 without adding any, so the count stays at
                // four. The Pagelist rule passes the captured group on as nodeid.
                Assert.True(rules.Updateurl(member, "6", "shop" + tag));
                Assert.Equal(4, rules.Select_Where(where, "*", "").Rows.Count);
                home = rules.GetSelectUid(member.UserID);
                Assert.Equal("~/page/default.aspx?pageid=6", home.Sendto);
                Assert.Equal("~/page/Pagelist.aspx?pageid=6&nodeid=$1", rules.Select_Where("KeyName='Pagelist-shop" + tag + "'", "Sendto", "").Rows[0][0].ToString());
            }
            finally
            {
                SiteConfig.SiteOption.freedomain = saved;
            }
            rules.Deletekey("Default-shop" + tag);
            // After Default-shop<tag> is deleted, GetSelectUid returns a rule whose Urid is 0.
            Assert.Equal(0, rules.GetSelectUid(member.UserID).Urid);
            Assert.True(rules.Delete_Where(where));
            Assert.Empty(rules.Select_Where(where, "*", "").Rows);
        }

        [Fact]
        public void RewriteRules_ChangeByIdOrByPath()
        {
            string tag = random.Next(100000, 900000).ToString();
            B_URLRewriter rules = new B_URLRewriter();
            // The rule is built with the positional constructor with id 0. InsertUpdate adds it,
            // and its Urid is then found by KeyName.
            M_URLRewriter rule = new M_URLRewriter(0, 3, "~/Item.aspx?id=$1", "~/item/(\\d+)_" + tag + "\\.html", day, "Item-" + tag, 0);
            Assert.True(rules.InsertUpdate(rule));
            int id = Convert.ToInt32(rules.Select_Where("KeyName='Item-" + tag + "'", "Urid", "").Rows[0][0]);
            Assert.Equal(day, rules.GetSelect(id).Addtime);

            rule.Sendto = "~/Mall/Item.aspx?id=$1";
            // The model still carries id 0, yet InsertUpdate2 changes the stored row instead of
            // adding one.
            Assert.True(rules.InsertUpdate2(rule));
            Assert.Equal("~/Mall/Item.aspx?id=$1", rules.GetSelect(id).Sendto);
            // InsertUpdate with id 0 adds another row, so two rows now share this KeyName.
            Assert.True(rules.InsertUpdate(rule));
            Assert.Equal(2, rules.Select_All().Select("KeyName='Item-" + tag + "'").Length);

            Assert.True(rules.GetDelete(id));
            Assert.Equal(0, rules.GetSelect(id).Urid);
            // Delete_Where removes the remaining row that shares this KeyName.
            Assert.True(rules.Delete_Where("KeyName='Item-" + tag + "'"));
        }
    }
}
