/*
 * Inserts two site-settings rows and two event-log rows (GetInsert returns 1), finds the id by
 * filtering Select_All on a field unique to the row, then reads, updates and deletes it. Once a
 * row is deleted, GetSelect gives key 0 and a further delete or update of it returns false, while
 * the other inserted row is left.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class ForumSettingsTests
    {
        public ForumSettingsTests(DatabaseFixture fixture)
        {
        }

        [Fact]
        public void SiteSettings_AddReadChangeListDelete()
        {
            B_BBS_SiteSettings settings = new B_BBS_SiteSettings();
            DateTime best = new DateTime(2024, 5, 1, 20, 30, 0);
            // The BBSVersion values mark the two rows so the filters below can tell them apart.
            Assert.Equal(1, settings.GetInsert(new M_BBS_SiteSettings { SiteSettingsXML = "<settings><name>测试论坛</name></settings>", CreateUserAgreement = "请遵守论坛规则", BestOnline = 120, BestOnlineTime = best, BBSVersion = "J02-v1" }));
            Assert.Equal(1, settings.GetInsert(new M_BBS_SiteSettings { SiteSettingsXML = "<settings/>", BestOnline = 5, BestOnlineTime = best, BBSVersion = "J02-v2" }));
            DataTable all = settings.Select_All();
            int id = Convert.ToInt32(Assert.Single(all.Select("BBSVersion='J02-v1'"))["SiteSettingsID"]);
            Assert.Single(all.Select("BBSVersion='J02-v2'"));

            M_BBS_SiteSettings s = settings.GetSelect(id);
            Assert.Equal("请遵守论坛规则", s.CreateUserAgreement);
            Assert.Equal(120, s.BestOnline);
            Assert.Equal(best, s.BestOnlineTime);
            s.BestOnline = 300;
            s.AdminNotes = "在线人数新高";
            // AdminNotes was empty at insert and the update writes it; SiteSettingsXML keeps its
            // first value.
            Assert.True(settings.GetUpdate(s));
            s = settings.GetSelect(id);
            Assert.Equal(300, s.BestOnline);
            Assert.Equal("在线人数新高", s.AdminNotes);
            Assert.Equal("<settings><name>测试论坛</name></settings>", s.SiteSettingsXML);

            Assert.True(settings.DeleteByGroupID(id));
            Assert.Equal(0, settings.GetSelect(id).SiteSettingsID);
            // A second delete, and an update of the removed row, both return false.
            Assert.False(settings.DeleteByGroupID(id));
            Assert.False(settings.GetUpdate(s));
        }

        [Fact]
        public void EventLog_AddReadChangeListDelete()
        {
            B_BBS_EventLog log = new B_BBS_EventLog();
            DateTime when = new DateTime(2024, 6, 2, 8, 0, 0);
            Assert.Equal(1, log.GetInsert(new M_BBS_EventLog { UserName = "管理员", ErrNumber = 40401, EventDate = when, MessageXML = "<msg>页面不存在</msg>" }));
            Assert.Equal(1, log.GetInsert(new M_BBS_EventLog { UserName = "管理员", ErrNumber = 50001, EventDate = when, MessageXML = "<msg>服务器错误</msg>" }));
            DataTable all = log.Select_All();
            // The error numbers serve as markers for the two log rows.
            int id = Convert.ToInt32(Assert.Single(all.Select("ErrNumber=40401"))["EventLogID"]);

            M_BBS_EventLog e = log.GetSelect(id);
            Assert.Equal("管理员", e.UserName);
            Assert.Equal(when, e.EventDate);
            e.MessageXML = "<msg>已处理</msg>";
            Assert.True(log.GetUpdate(e));
            Assert.Equal("<msg>已处理</msg>", log.GetSelect(id).MessageXML);

            Assert.True(log.DeleteByGroupID(id));
            // Only the deleted entry is gone; the 50001 entry remains.
            Assert.Empty(log.Select_All().Select("ErrNumber=40401"));
            Assert.Single(log.Select_All().Select("ErrNumber=50001"));
            Assert.Equal(0, log.GetSelect(id).EventLogID);
        }
    }
}
