/*
 * Covers four record kinds of the video-room area: chat users, room items, video resumes and room
 * visits. The tests write rows under a random tag, room, company or id, read one back, change a
 * field, list with a filter and delete. A deleted row is expected to read back as a model whose id
 * is 0. For users and visits, a second delete of the same id is expected to report false.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class VideoRoomsTests
    {
        private static readonly Random random = new Random();
        private static readonly DateTime day = new DateTime(2024, 7, 2, 20, 15, 0);

        public VideoRoomsTests(DatabaseFixture fixture)
        {
        }

        [Fact]
        public void ChatUsers_AddReadChangeListDelete()
        {
            string tag = random.Next(100000, 900000).ToString();
            B_CUser users = new B_CUser();
            M_CUser user = new M_CUser();
            user.UserName = "张三" + tag;
            user.ChatName = "小张";
            user.isOnline = true;
            user.sex = "男";
            user.loginTime = day;
            // The same model is inserted twice with a changed name and sex, giving two rows whose
            // ids must increase.
            int firstId = users.GetInsert(user);
            user.UserName = "李四" + tag;
            user.sex = "女";
            int secondId = users.GetInsert(user);
            Assert.True(secondId > firstId);

            user = users.GetSelect(firstId);
            Assert.Equal("张三" + tag, user.UserName);
            Assert.Equal("男", user.sex);
            Assert.True(user.isOnline);
            // The login time is read back unchanged, including its time of day.
            Assert.Equal(day, user.loginTime);
            user.isOnline = false;
            Assert.True(users.GetUpdate(user));
            Assert.False(users.GetSelect(firstId).isOnline);

            DataRow[] mine = users.Select_All().Select("UserName like '%" + tag + "'");
            Assert.Equal(2, mine.Length);
            Assert.True(users.DeleteByGroupID(secondId));
            Assert.Equal(0, users.GetSelect(secondId).id);
            // Deleting an id that is already gone returns false.
            Assert.False(users.DeleteByGroupID(secondId));
        }

        [Fact]
        public void RoomItems_KeepTheIdTheCallerGives()
        {
            int id = random.Next(100000, 900000);
            B_Room_Object items = new B_Room_Object();
            // Room items are stored under the id passed to the constructor, so the test picks a
            // random id and its neighbour.
            items.GetInsert(new M_Room_Object(id, 7, "王五", 3, day, 0, day.AddDays(30)));
            items.GetInsert(new M_Room_Object(id + 1, 7, "王五", 4, day, 0, day.AddDays(30)));
            M_Room_Object item = items.GetSelect(id);
            Assert.Equal(3, item.ItemsID);
            Assert.Equal(day.AddDays(30), item.OutTime);
            item.IsUse = 1;
            Assert.True(items.GetUpdate(item));
            Assert.Equal(1, items.GetSelect(id).IsUse);
            Assert.Equal(2, items.Select_All().Select("ID in (" + id + "," + (id + 1) + ")").Length);
            Assert.True(items.DeleteByGroupID(id + 1));
            Assert.Equal(0, items.GetSelect(id + 1).ID);
        }

        [Fact]
        public void VideoResumes_AddReadChangeListDelete()
        {
            int company = random.Next(100000, 900000);
            B_VResume resumes = new B_VResume();
            // Passing 0 as the first constructor argument lets the database assign the id, which
            // GetInsert returns.
            int firstId = resumes.GetInsert(new M_VResume(0, 11, company, 0, "/video/求职者11.flv", 5, day));
            int secondId = resumes.GetInsert(new M_VResume(0, 12, company, 0, "/video/求职者12.flv", 5, day));
            Assert.True(secondId > firstId);

            M_VResume resume = resumes.GetSelect(firstId);
            Assert.Equal("/video/求职者11.flv", resume.SendVideoUrl);
            resume.Start = 1;
            Assert.True(resumes.GetUpdate(resume));
            Assert.Equal(1, resumes.GetSelect(firstId).Start);
            resume.Start = 2;
            // InsertUpdate on a resume with a nonzero Mid updates it in place, leaving two rows
            // with Start now 2. With Mid 0 on the next call, it inserts a third row.
            Assert.True(resumes.InsertUpdate(resume));
            // Select_Where takes a filter, a column list and an ORDER BY clause, which may be
            // empty.
            Assert.Equal(2, resumes.Select_Where("ComapnyID=" + company, "*", "Mid").Rows.Count);
            Assert.True(resumes.InsertUpdate(new M_VResume(0, 13, company, 0, "/video/求职者13.flv", 6, day)));
            Assert.Equal(3, resumes.Select_Where("ComapnyID=" + company, "*", "").Rows.Count);
            Assert.Equal(2, resumes.GetSelect(firstId).Start);

            Assert.True(resumes.GetDelete(secondId));
            Assert.Equal(0, resumes.GetSelect(secondId).Mid);
            Assert.True(resumes.Delete_Where("ComapnyID=" + company));
            Assert.Empty(resumes.Select_Where("ComapnyID=" + company, "*", "").Rows);
        }

        [Fact]
        public void RoomVisitors_AddReadChangeListDelete()
        {
            int room = random.Next(100000, 900000);
            B_VRoom visits = new B_VRoom();
            M_VRoom visit = new M_VRoom();
            visit.RID = room;
            visit.UserID = 21;
            visit.ComeTime = day;
            visit.ActionTiem = day;
            int firstId = visits.GetInsert(visit);
            visit.UserID = 22;
            int secondId = visits.GetInsert(visit);
            Assert.True(secondId > firstId);

            visit = visits.GetSelect(firstId);
            Assert.Equal(21, visit.UserID);
            visit.IsOut = 1;
            visit.ActionTiem = day.AddMinutes(45);
            Assert.True(visits.GetUpdate(visit));
            Assert.Equal(day.AddMinutes(45), visits.GetSelect(firstId).ActionTiem);
            // Only the second visit is still in the room, since the first was marked out.
            Assert.Single(visits.Select_Where("RID=" + room + " and IsOut=0", "*", "").Rows);
            Assert.True(visits.GetDelete(secondId));
            Assert.False(visits.GetDelete(secondId));
            // Delete_Where removes the remaining visit of this room in one call.
            Assert.True(visits.Delete_Where("RID=" + room));
            Assert.Equal(0, visits.GetSelect(firstId).ID);
        }
    }
}
