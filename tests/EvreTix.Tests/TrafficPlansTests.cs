/*
 * Drives the tariff-class and tariff business classes through insert, read, update, list and
 * delete against the database. Names carry a random six-digit tag, so the DataTable.Select filters
 * on the full-table lists count only this run's rows. A lookup of a deleted row is expected to
 * return a model whose ID is 0. The second test checks that the name and type searches return
 * everything when given an empty name or type 0.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class TrafficPlansTests
    {
        private static readonly Random random = new Random();
        private static readonly DateTime day = new DateTime(2024, 9, 1, 8, 0, 0);

        public TrafficPlansTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Derives the booking and festival prices from the base price, so a read-back value such
        /// as 88.5 * 0.8 = 70.8 can be checked.
        /// </summary>
        private static M_S_Flolar NewTariff(string name, int type, int classId, double price)
        {
            M_S_Flolar tariff = new M_S_Flolar();
            tariff.Flo_Name = name;
            tariff.Flo_Price = price;
            tariff.AddTime = day;
            tariff.Flo_Type = type;
            tariff.UpdateTimeSet = 1.5;
            tariff.Flo_ClassId = classId;
            tariff.Flo_Unit = "元/月";
            tariff.Flo_BookPrice = price * 0.9;
            tariff.Flo_bookDay = 3;
            tariff.Flo_UserPrice = "会员价";
            tariff.Flo_FestlPrice = price * 0.8;
            tariff.Flo_FestPeriod = "春节";
            return tariff;
        }

        [Fact]
        public void ClassesAndTariffs_AddReadChangeListDelete()
        {
            string tag = random.Next(100000, 900000).ToString();
            B_S_FloClass classes = new B_S_FloClass();
            M_S_FloClass cls = new M_S_FloClass();
            cls.ClassName = "手机流量" + tag;
            int classId = classes.GetInsert(cls);
            cls.ClassName = "宽带流量" + tag;
            int otherId = classes.GetInsert(cls);
            // Ids are expected to grow with each insert.
            Assert.True(otherId > classId);
            Assert.Equal(classId, classes.GetSelect("手机流量" + tag).ID);
            cls = classes.GetSelect(otherId);
            cls.ClassName = "家庭宽带" + tag;
            Assert.True(classes.GetUpdate(cls));
            Assert.Equal("家庭宽带" + tag, classes.GetSelect(otherId).ClassName);
            // LIKE '%tag' keeps only names ending in this run's tag, so rows from other runs don't
            // change the count of 2.
            Assert.Equal(2, classes.Select_All().Select("ClassName like '%" + tag + "'").Length);
            Assert.True(classes.DeleteByGroupID(otherId));
            Assert.Equal(0, classes.GetSelect("家庭宽带" + tag).ID);

            B_S_Flolar tariffs = new B_S_Flolar();
            int firstId = tariffs.GetInsert(NewTariff("畅享套餐" + tag, 1, classId, 58));
            int secondId = tariffs.GetInsert(NewTariff("畅享套餐Plus" + tag, 2, classId, 88.5));
            M_S_Flolar tariff = tariffs.GetSelect(secondId);
            Assert.Equal(88.5, tariff.Flo_Price);
            // Compared to two decimal places, since the product is a floating-point value.
            Assert.Equal(88.5 * 0.8, tariff.Flo_FestlPrice, 2);
            Assert.Equal(1.5, tariff.UpdateTimeSet);
            Assert.Equal("元/月", tariff.Flo_Unit);
            tariff.Flo_Price = 99;
            Assert.True(tariffs.GetUpdate(tariff));
            Assert.Equal(99, tariffs.GetSelect(secondId).Flo_Price);
            Assert.Equal(2, tariffs.Select_All().Select("Flo_ClassId=" + classId).Length);
            Assert.True(tariffs.DeleteByGroupID(firstId));
            Assert.Equal(0, tariffs.GetSelect(firstId).ID);
        }

        [Fact]
        public void SelectByNameAndType_FilterOnlyWhenGiven()
        {
            string tag = random.Next(100000, 900000).ToString();
            B_S_Flolar tariffs = new B_S_Flolar();
            tariffs.GetInsert(NewTariff("夜间包" + tag, 3, 0, 10));
            tariffs.GetInsert(NewTariff("周末包" + tag, 4, 0, 20));

            DataTable byName = tariffs.SelectByName("间包" + tag);
            Assert.Single(byName.Rows);
            Assert.Equal("夜间包" + tag, byName.Rows[0]["Flo_Name"].ToString());
            // The search term carries an apostrophe that the stored name lacks, yet exactly one
            // match is expected.
            Assert.Single(tariffs.SelectByName("周末'包" + tag).Rows);
            // An empty name is expected to apply no name filter, so both tagged rows come back.
            Assert.Equal(2, tariffs.SelectByName("").Select("Flo_Name like '%" + tag + "'").Length);

            foreach (DataRow row in tariffs.SelectByType(3).Rows)
            {
                Assert.Equal(3, Convert.ToInt32(row["Flo_Type"]));
            }
            // Type 0 likewise means no type filter, while type 4 keeps only the second tariff.
            Assert.Equal(2, tariffs.SelectByType(0).Select("Flo_Name like '%" + tag + "'").Length);
            Assert.Single(tariffs.SelectByType(4).Select("Flo_Name like '%" + tag + "'"));
        }
    }
}
