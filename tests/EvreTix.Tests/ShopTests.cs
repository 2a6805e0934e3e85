/*
 * Exercises three business classes against the shared database: attribute classes with parent and
 * child levels, dealer region applications with approval, ratios and sales totals, and SMS check
 * records. Every test tags its rows with a random number, so lookups by title, user or region find
 * only its own data. Each test deletes those rows at the end.
 */
using System;
using System.Data;
using EvreTix.BLL.Component;
using EvreTix.BLL.Shop;
using EvreTix.Model.Component;
using EvreTix.Model.Shop;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class ShopTests
    {
        private static readonly Random random = new Random();
        private static readonly DateTime day = new DateTime(2024, 11, 11, 10, 0, 0);

        public ShopTests(DatabaseFixture fixture)
        {
        }

        private static M_ComClassManage NewClass(string title, int parentId, int order)
        {
            M_ComClassManage cls = new M_ComClassManage();
            cls.ClassTitle = title;
            cls.ParentID = parentId;
            cls.explain = title + "说明";
            cls.OrderNum = order;
            return cls;
        }

        /// <summary>
        /// Finds the first row whose column equals value and returns its ClassID; with no match,
        /// indexing the empty result throws.
        /// </summary>
        private static int IdOf(DataTable table, string column, string value)
        {
            return Convert.ToInt32(table.Select(column + "='" + value + "'")[0]["ClassID"]);
        }

        [Fact]
        public void AttributeClasses_AddReadChangeListDelete()
        {
            string tag = random.Next(100000, 900000).ToString();
            B_ComClassManage classes = new B_ComClassManage();
            Assert.True(classes.ComParentInsert(NewClass("颜色" + tag, 0, 1)));
            // The second class is given ParentID 99, yet ComParentInsert still stores it, and it
            // is then found through GetComManageBLL and GetComNodeList.
            Assert.True(classes.ComParentInsert(NewClass("尺码" + tag, 99, 2)));
            int colour = IdOf(classes.Select_All(), "ClassTitle", "颜色" + tag);
            int size = IdOf(classes.GetComManageBLL(), "ClassTitle", "尺码" + tag);
            Assert.True(classes.GetComManageMax() >= size);
            Assert.Contains(classes.GetComNodeList(), c => c.ClassID == size);

            Assert.True(classes.ComChildInsert(NewClass("红色" + tag, colour, 1)));
            Assert.True(classes.ComChildInsert(NewClass("蓝色" + tag, colour, 2)));
            // GetParentCount counts the children under a class: two under the colour and none
            // under the size.
            Assert.Equal(2, classes.GetParentCount(colour));
            Assert.Equal(0, classes.GetParentCount(size));
            int red = IdOf(classes.Select_AllByID(colour), "ClassTitle", "红色" + tag);
            Assert.Equal("红色" + tag, classes.GetComChildID(red).ClassTitle);
            Assert.Contains(classes.GetComChild(), c => c.ClassID == red);
            Assert.True(classes.GetComChildMax() >= 2);
            // GetdataNode returns a DataSet whose first table holds the node, with the colour as
            // its ParentID.
            Assert.Equal(colour, Convert.ToInt32(classes.GetdataNode(red).Tables[0].Rows[0]["ParentID"]));

            M_ComClassManage cls = classes.GetComChildSelect(red);
            cls.ClassTitle = "大红" + tag;
            Assert.True(classes.GetComClassUpdate(cls));
            Assert.Equal("大红" + tag, classes.GetComChildSelect(red).ClassTitle);

            Assert.True(classes.DeleteComChildCh(red));
            // For a removed child, GetComChildID gives null while GetComChildSelect gives a blank
            // model with ClassID 0.
            Assert.Null(classes.GetComChildID(red));
            Assert.Equal(0, classes.GetComChildSelect(red).ClassID);
            // DeleteComChild is passed the parent's ID and removes the remaining child under it,
            // which brings the count to zero.
            Assert.True(classes.DeleteComChild(colour));
            Assert.Equal(0, classes.GetParentCount(colour));
            Assert.True(classes.DeleteComParent(colour));
            Assert.True(classes.DeleteComParent(size));
        }

        [Fact]
        public void DealerRegions_ApplyApproveSellSumDelete()
        {
            int user = random.Next(100000, 900000);
            string province = "粤" + user, city = "穗" + user;
            B_IntoPage dealers = new B_IntoPage();
            M_IntoPage apply = new M_IntoPage();
            apply.UserID = user;
            apply.GroupID = 7;
            apply.Dicname = province;
            apply.Image = "营业执照.jpg";
            Assert.True(dealers.AddDaiLiResult(apply));
            // The model is reused, so the second application (group 6, with the city name) still
            // carries the province name as well, and lookups by province name find both rows.
            apply.UserID = user + 1;
            apply.GroupID = 6;
            apply.Shi = city;
            Assert.True(dealers.AddDaiLiResult(apply));
            Assert.Equal(1, dealers.userid(user));
            Assert.Equal(6, dealers.GetGroupID(user + 1));

            // AddDaiLiResult returns no row IDs, so they are read back from GetInpageState by
            // UserID.
            int provinceId = Convert.ToInt32(dealers.GetInpageState().Select("UserID=" + user)[0]["ID"]);
            int cityId = Convert.ToInt32(dealers.GetInpageState().Select("UserID=" + (user + 1))[0]["ID"]);
            Assert.Equal("营业执照.jpg", dealers.GetImage(provinceId).Image);
            Assert.Equal(user, dealers.GetUserID(provinceId));

            M_IntoPage approve = new M_IntoPage();
            approve.ID = provinceId;
            approve.Ratio = 0.1;
            approve.State = 1;
            // The province row is approved with ratio 0.1 and state 1; the city row is approved by
            // its ID and then given ratio 0.05 through its city name.
            Assert.True(dealers.UpdateID(approve));
            Assert.True(dealers.updatestate(1, cityId));
            approve.Ratio = 0.05;
            Assert.True(dealers.UpdateShi(approve, city));
            // Once approved, the province row is no longer found by GetImage, which yields a blank
            // model with ID 0.
            Assert.Equal(0, dealers.GetImage(provinceId).ID);
            Assert.Equal(0.1, dealers.GetDicname(province, 7).Ratio);
            Assert.Equal(0.05, dealers.GetShi(city, 6).Ratio);
            Assert.Single(dealers.GetInpage(province).Rows);
            Assert.Single(dealers.GetInpageShi(province, 7).Rows);
            Assert.Equal(2, dealers.GetListDicname(province, 1).Count);
            Assert.Single(dealers.GetListDicname(province, 6));
            Assert.Equal(1, dealers.getid(6, province, city, ""));
            Assert.Equal(province, dealers.GetMF(user, 7).Dicname);

            M_IntoPage sale = new M_IntoPage();
            sale.Time = day;
            sale.DicnameSale = 1000;
            // Sales of 1000 are set under the province name and 300 under the city name. SumShen
            // totals the rows with the province name, 1000 + 300 = 1300, and an unknown name gives
            // 0.
            Assert.True(dealers.UpdateFenCShen(sale, province));
            sale.DicnameSale = 300;
            Assert.True(dealers.UpdateFenCShi(sale, city));
            Assert.Equal(1300, dealers.SumShen(province));
            Assert.Equal(0, dealers.SumShen(province + "无"));
            // sumShi and sumXian total one group under one name: 1000 for group 7, 300 for the
            // city in group 6, and 0 for a group with no rows.
            Assert.Equal(1000, dealers.sumShi(province, 7));
            Assert.Equal(300, dealers.sumXian(city, 6));
            Assert.Equal(0, dealers.sumShi(province, 15));
            // Other rows of group 7 may already exist, so only a lower bound is checked.
            Assert.True(dealers.sum(7) >= 1000);
            Assert.True(dealers.UpSales());
            Assert.False(dealers.Up_Divide());

            // DeleteIDByUserID is passed the row ID; the province row goes while the city row
            // stays readable.
            Assert.True(dealers.DeleteIDByUserID(provinceId));
            Assert.Equal(0, dealers.GetIntopage(provinceId).ID);
            Assert.Equal(city, dealers.GetIntopage(cityId).Shi);
            Assert.True(dealers.DeleteIDByUserID(cityId));
        }

        [Fact]
        public void SmsChecks_AddReadChangeFindSameDayDelete()
        {
            int user = random.Next(100000, 900000);
            B_MobileSMS sms = new B_MobileSMS();
            M_MobileSMS record = new M_MobileSMS();
            record.UserId = user;
            record.OrderListID = "42";
            record.SendMessageTime = day;
            // The second insert reuses the model, so the two records differ only in their order
            // number.
            int firstId = sms.GetInsert(record);
            record.OrderListID = "43";
            int secondId = sms.GetInsert(record);
            Assert.True(secondId > firstId);
            Assert.Equal("42", sms.GetSelect(firstId).OrderListID);
            Assert.Equal(user, sms.GetSelectByuserId(user).UserId);

            // SelectSmsInfo matches records sent on the same calendar day. A query at 23:00 on
            // that day finds the 10:00 record, and a query on the next day does not. After the
            // second record is moved a day on, a query at 01:00 on that new day finds it.
            Assert.Single(sms.SelectSmsInfo(user, 42, day.AddHours(13)).Rows);
            Assert.Empty(sms.SelectSmsInfo(user, 42, day.AddDays(1)).Rows);
            record = sms.GetSelect(secondId);
            record.SendMessageTime = day.AddDays(1);
            Assert.True(sms.GetUpdate(record));
            Assert.Single(sms.SelectSmsInfo(user, 43, day.AddDays(1).AddHours(-9)).Rows);

            Assert.True(sms.DeleteByMessageId(firstId));
            // A second delete of the same ID reports false, and GetSelect returns a blank model
            // with MessageId 0.
            Assert.False(sms.DeleteByMessageId(firstId));
            Assert.Equal(0, sms.GetSelect(firstId).MessageId);
        }
    }
}
