/*
 * Runs the forum advertising classes through insert, read, update, list and delete: advert bodies,
 * custom ads, ad styles and ad types. Adverts and custom ads return rising identity ids from
 * GetInsert. Ad styles take a key chosen by the caller. Ad types are only read, so their row is
 * written with raw SQL first.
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
    public class ForumAdsTests
    {
        public ForumAdsTests(DatabaseFixture fixture)
        {
        }

        [Fact]
        public void AdvertsAndCustomAds_AddReadChangeListDelete()
        {
            B_BBS_Advertisements adverts = new B_BBS_Advertisements();
            // Whole minutes and zero seconds, so the expiry round trips exactly.
            DateTime expire = new DateTime(2030, 1, 31, 23, 59, 0);
            int a1 = adverts.GetInsert(new M_BBS_Advertisements { Body = "<a href='/shop'>新品上市</a>", ExpireDate = expire });
            int a2 = adverts.GetInsert(new M_BBS_Advertisements { Body = "暑期促销", ExpireDate = expire });
            // Ids rise with each insert, so the second advert's id is larger.
            Assert.True(a1 > 0 && a2 > a1);
            M_BBS_Advertisements a = adverts.GetSelect(a1);
            Assert.Equal("<a href='/shop'>新品上市</a>", a.Body);
            Assert.Equal(expire, a.ExpireDate);
            a.Body = "新品八折";
            Assert.True(adverts.GetUpdate(a));
            Assert.Equal("新品八折", adverts.GetSelect(a1).Body);
            // The IN filter on the two ids counts only this test's adverts, and both are still
            // present.
            Assert.Equal(2, adverts.Select_All().Select("AdvertisementID IN (" + a1 + "," + a2 + ")").Length);
            Assert.True(adverts.DeleteByGroupID(a2));
            // A deleted advert reads back as a model with id 0.
            Assert.Equal(0, adverts.GetSelect(a2).AdvertisementID);

            B_BBS_CustomAds ads = new B_BBS_CustomAds();
            DateTime begin = new DateTime(2025, 1, 1);
            int c1 = ads.GetInsert(new M_BBS_CustomAds { DisplayOrder = 1, IsUse = 1, TypeID = 2, Title = "首页横幅", StyleID = 1, BeginTime = begin, EndTime = begin.AddMonths(6), RunningRangeIDs = "1,2,3", HtmlString = "<img src='banner.png'/>", Location = 1 });
            // This ad leaves StyleID, RunningRangeIDs and HtmlString unset, and the insert still
            // succeeds.
            int c2 = ads.GetInsert(new M_BBS_CustomAds { DisplayOrder = 2, IsUse = 0, TypeID = 2, Title = "帖内广告", BeginTime = begin, EndTime = begin.AddMonths(1), Location = 2 });
            Assert.True(c1 > 0 && c2 > c1);
            M_BBS_CustomAds c = ads.GetSelect(c1);
            Assert.Equal("首页横幅", c.Title);
            Assert.Equal(begin.AddMonths(6), c.EndTime);
            c.IsUse = 0;
            c.Title = "首页横幅(停用)";
            Assert.True(ads.GetUpdate(c));
            // IsUse goes from 1 to 0 and reads back as 0, so GetUpdate writes it.
            Assert.Equal(0, ads.GetSelect(c1).IsUse);
            // Single depends on this being the only ad with that title in the table.
            Assert.Single(ads.Select_All().Select("Title='帖内广告'"));
            Assert.True(ads.DeleteByGroupID(c1));
            Assert.Equal(0, ads.GetSelect(c1).AdsID);
        }

        [Fact]
        public void StylesAndTypes_KeyedLookups()
        {
            // the style key is given by the caller, so the insert has no identity to give back
            B_BBS_AdvStyle styles = new B_BBS_AdvStyle();
            Assert.Equal(0, styles.GetInsert(new M_BBS_AdvStyle { AdvStyleID = 9501, AdvStyleName = "图片" }));
            styles.GetInsert(new M_BBS_AdvStyle { AdvStyleID = 9502, AdvStyleName = "文字" });
            M_BBS_AdvStyle s = styles.GetSelect(9502);
            Assert.Equal("文字", s.AdvStyleName);
            s.AdvStyleName = "纯文字";
            Assert.True(styles.GetUpdate(s));
            Assert.Equal("纯文字", styles.GetSelect(9502).AdvStyleName);
            // Both fixed style keys are present before one is deleted.
            Assert.Equal(2, styles.Select_All().Select("AdvStyleID IN (9501,9502)").Length);
            Assert.True(styles.DeleteByGroupID(9501));
            Assert.Equal(0, styles.GetSelect(9501).AdvStyleID);

            // advert types are read-only here; the rows are laid down as an administrator would
            SqlHelper.ExecuteSql("INSERT INTO ZL_BBS_AdvType (AdvTypeName, AdvTypeIntro) VALUES (@n, @i)", new SqlParameter("@n", "J05页头广告"), new SqlParameter("@i", "显示在页面顶部"));
            B_BBS_AdvType types = new B_BBS_AdvType();
            // Assert.Single returns the one matching row, and its AdvTypeID is the generated key.
            int typeId = Convert.ToInt32(Assert.Single(types.Select_All().Select("AdvTypeName='J05页头广告'"))["AdvTypeID"]);
            M_BBS_AdvType t = types.GetByID(typeId);
            Assert.Equal("显示在页面顶部", t.AdvTypeIntro);
            // A type id that does not exist gives a model with AdvTypeID 0.
            Assert.Equal(0, types.GetByID(-1).AdvTypeID);
        }
    }
}
