/*
 * Exercises the business classes for applicant records and plate number records against the shared
 * test database, covering insert, read, update, listing and deletion. Each test marks its rows
 * with a random SNID or number fragment, so they can be found and removed without touching rows
 * from other runs. Each test also deletes what it added.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class PlateNumbersTests
    {
        private static readonly Random random = new Random();
        private static readonly DateTime day = new DateTime(2024, 3, 8, 10, 0, 0);

        /// <summary>
        /// Taking the collection fixture makes xUnit create the shared DatabaseFixture before these
        /// tests run; the instance itself is not used.
        /// </summary>
        public PlateNumbersTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Builds an unsaved applicant with every column filled, so the round-trip checks cover
        /// dates and Chinese text; su_id is left unset for the database to assign.
        /// </summary>
        private static M_SUser NewApplicant(int snid, string name, string vin)
        {
            M_SUser user = new M_SUser();
            user.SNID = snid;
            user.Uname = name;
            user.IDType = 1;
            user.IDnum = "440106199001011234";
            user.VinNum = vin;
            user.Invoice = 1;
            user.InvoiceTime = day.AddDays(-3);
            user.tel = "020-87654321";
            user.motel = "13800138000";
            user.adress = "广州市天河区体育西路1号";
            user.adressgo = "广州市天河区体育西路1号";
            user.postcode = "510620";
            user.addtime = day;
            user.endtime = day.AddDays(15);
            return user;
        }

        [Fact]
        public void Applicants_AddReadChangeListDelete()
        {
            int snid = random.Next(100000, 900000);
            B_SUser users = new B_SUser();
            int firstId = users.GetInsert(NewApplicant(snid, "陈大文", "LSVAA4180E2123456"));
            int secondId = users.GetInsert(NewApplicant(snid, "黄小明", "LSVAA4180E2654321"));
            Assert.True(secondId > firstId);

            M_SUser user = users.GetSelect(firstId);
            Assert.Equal("陈大文", user.Uname);
            Assert.Equal("广州市天河区体育西路1号", user.adress);
            Assert.Equal(day.AddDays(-3), user.InvoiceTime);
            user.jinkou = 1;
            user.motel = "13900139000";
            Assert.True(users.GetUpdate(user));
            user = users.GetSelect(firstId);
            Assert.Equal(1, user.jinkou);
            Assert.Equal("13900139000", user.motel);

            // Select_Where takes a filter, a column list and an ordering; with "su_id desc" the
            // later insert comes first.
            DataTable list = users.Select_Where("SNID=" + snid, "su_id,Uname", "su_id desc");
            Assert.Equal(2, list.Rows.Count);
            Assert.Equal("黄小明", list.Rows[0]["Uname"].ToString());
            // Select_All returns the whole table, and DataTable.Select narrows it in memory to
            // this run's SNID.
            Assert.Equal(2, users.Select_All().Select("SNID=" + snid).Length);

            Assert.True(users.GetDelete(secondId));
            // After deletion GetSelect returns an empty model with su_id 0 rather than null, and a
            // second delete reports false.
            Assert.Equal(0, users.GetSelect(secondId).su_id);
            Assert.False(users.GetDelete(secondId));
        }

        [Fact]
        public void Numbers_AddFindChangeDelete()
        {
            string tag = random.Next(10000, 99999).ToString();
            B_SNum numbers = new B_SNum();
            M_SNum number = new M_SNum();
            number.Num = "粤A" + tag + "8";
            int firstId = numbers.GetInsert(number);
            number.Num = "粤A" + tag + "6";
            // InsertUpdate adds a second row here, as the count of two below shows, while on a
            // model read back with GetSelect it changes the existing row.
            Assert.True(numbers.InsertUpdate(number));
            DataTable mine = numbers.LikeSelect_All("A" + tag);
            Assert.Equal(2, mine.Rows.Count);
            Assert.Equal("粤A" + tag + "8", numbers.GetSelect(firstId).Num);

            number = numbers.GetSelect(firstId);
            number.Num = "粤B" + tag + "8";
            Assert.True(numbers.InsertUpdate(number));
            Assert.Equal("粤B" + tag + "8", numbers.Select_Where("SNID=" + firstId, "Num", "").Rows[0][0].ToString());
            // After the rename to the B prefix, only the second number still matches "A" plus the
            // tag, but both still match the tag alone.
            Assert.Single(numbers.LikeSelect_All("A" + tag).Rows);
            Assert.Equal(2, numbers.Select_All().Select("Num like '%" + tag + "%'").Length);

            Assert.True(numbers.GetDelete(firstId));
            Assert.Equal(0, numbers.GetSelect(firstId).SNID);
            // Delete_Where takes a raw filter; removing the remaining number leaves nothing that
            // matches the tag.
            Assert.True(numbers.Delete_Where("Num='粤A" + tag + "6'"));
            Assert.Empty(numbers.LikeSelect_All(tag).Rows);
        }

        [Fact]
        public void InsertUpdate_ChangesByKeyOrAdds()
        {
            int snid = random.Next(100000, 900000);
            B_SUser users = new B_SUser();
            M_SUser user = NewApplicant(snid, "林一", "LFV2A21K5C3000001");
            Assert.True(users.InsertUpdate(user));
            // The key is looked up through Select_Where because InsertUpdate returns only a bool,
            // not the new su_id.
            user = users.GetSelect(Convert.ToInt32(users.Select_Where("SNID=" + snid, "su_id", "").Rows[0][0]));
            user.VinNum = "LFV2A21K5C3000002";
            Assert.True(users.InsertUpdate(user));
            DataTable rows = users.Select_Where("SNID=" + snid, "*", "");
            Assert.Single(rows.Rows);
            Assert.Equal("LFV2A21K5C3000002", rows.Rows[0]["VinNum"].ToString());
            Assert.True(users.Delete_Where("SNID=" + snid));
            // Delete_Where reports false once no row matches the filter.
            Assert.False(users.Delete_Where("SNID=" + snid));
        }
    }
}
