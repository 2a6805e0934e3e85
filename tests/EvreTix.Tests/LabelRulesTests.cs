/*
 * Integration tests for label rule records (B_LabelJude) and per-member plugin records (B_Plugins)
 * against the database. A random label or member id keeps each test's rows separate, and queries
 * are filtered by it. The tests cover insert, read by id, update, list and delete, plus how
 * list-based updates and deletes treat entries that are not numbers.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.BLL.Component;
using EvreTix.Model;
using EvreTix.Model.Component;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class LabelRulesTests
    {
        /// <summary>
        /// One shared generator, so tests created close together still draw different label and
        /// member ids.
        /// </summary>
        private static readonly Random random = new Random();

        public LabelRulesTests(DatabaseFixture fixture)
        {
        }

        [Fact]
        public void LabelRules_AddReadChangeListDelete()
        {
            int label = random.Next(100000, 900000);
            B_LabelJude rules = new B_LabelJude();
            // The rule is built with the positional constructor. The test later reads the third
            // argument back as addroot and the last one as FalseContent.
            Assert.True(rules.GetInsert(new M_LabelJude(0, "文章", "NodeID", "=", "12", "", label, 1, "暂无内容")));
            Assert.True(rules.GetInsert(new M_LabelJude(0, "商品", "Price", ">", "100", "", label, 0, "价格面议")));
            // Select_Where takes the filter, the columns and the ordering. Ordering by JudeID
            // makes Rows[0] the first insert.
            DataTable mine = rules.Select_Where("LabelID=" + label, "*", "JudeID");
            Assert.Equal(2, mine.Rows.Count);
            int firstId = Convert.ToInt32(mine.Rows[0]["JudeID"]);
            int secondId = Convert.ToInt32(mine.Rows[1]["JudeID"]);

            M_LabelJude rule = rules.GetSelect(firstId);
            Assert.Equal("暂无内容", rule.FalseContent);
            Assert.Equal("NodeID", rule.addroot);
            rule.IsOpen = 0;
            rule.Modelvalue = "15";
            Assert.True(rules.GetUpdate(rule));
            Assert.Equal("15", rules.GetSelect(firstId).Modelvalue);
            Assert.Equal(2, rules.Select_All().Select("LabelID=" + label).Length);

            Assert.True(rules.GetDelete(secondId));
            Assert.Equal(0, rules.GetSelect(secondId).JudeID);
            // Deleting an id that is already gone returns false.
            Assert.False(rules.GetDelete(secondId));
        }

        [Fact]
        public void InsertUpdate_ChangesByIdOrAdds()
        {
            int label = random.Next(100000, 900000);
            B_LabelJude rules = new B_LabelJude();
            M_LabelJude rule = new M_LabelJude(0, "图片", "Width", "<", "800", "", label, 1, "");
            Assert.True(rules.InsertUpdate(rule));
            rule = rules.GetSelect(Convert.ToInt32(rules.Select_Where("LabelID=" + label, "JudeID", "").Rows[0][0]));
            rule.setroot = ">=";
            Assert.True(rules.InsertUpdate(rule));
            DataTable mine = rules.Select_Where("LabelID=" + label, "*", "");
            Assert.Single(mine.Rows);
            Assert.Equal(">=", mine.Rows[0]["setroot"].ToString());
            // Delete_Where removes every rule with this label.
            Assert.True(rules.Delete_Where("LabelID=" + label));
            Assert.Empty(rules.Select_Where("LabelID=" + label, "*", "").Rows);
        }

        [Fact]
        public void Plugins_AddReadChangeListPageDelete()
        {
            int uid = random.Next(100000, 900000);
            B_Plugins plugins = new B_Plugins();
            int[] ids = new int[3];
            string[] titles = { "日历", "便签", "计算器" };
            for (int i = 0; i < 3; i++)
            {
                M_Plugins plugin = new M_Plugins();
                plugin.Uid = uid;
                plugin.Title = titles[i];
                plugin.Icon = "/icons/" + i + ".png";
                plugin.Url = "/plugins/" + i + ".aspx";
                plugin.Status = 1;
                plugin.UpdateTime = new DateTime(2024, 6, 1, 8, 0, 0);
                // Add returns the new id, and the ids must rise in insertion order.
                ids[i] = plugins.Add(plugin);
            }
            Assert.True(ids[2] > ids[1] && ids[1] > ids[0]);

            M_Plugins first = plugins.GetModel(ids[0]);
            Assert.Equal("日历", first.Title);
            first.Title = "万年历";
            Assert.Equal(1, plugins.Update(first));
            Assert.Equal("万年历", plugins.GetModel(ids[0]).Title);
            // The id list contains "abc" between the two ids. UpdateStatus returns 2, so the
            // non-numeric entry is skipped and only the two real ids change status.
            Assert.Equal(2, plugins.UpdateStatus(0, ids[1] + ",abc," + ids[2]));
            Assert.Single(plugins.GetTable("Uid=" + uid + " and Status=1").Rows);

            // With this member's three plugins, the arguments 2 and 3 return two rows, and the
            // first of them is the plugin added second.
            DataTable page = plugins.GetTable(2, 3, "Uid=" + uid);
            Assert.Equal(2, page.Rows.Count);
            Assert.Equal("便签", page.Rows[0]["Title"].ToString());

            Assert.Equal(1, plugins.Del(ids[0]));
            Assert.Equal(0, plugins.GetModel(ids[0]).Id);
            Assert.Equal(2, plugins.Del(ids[1] + "," + ids[2]));
            // A list with no number in it deletes nothing and returns 0.
            Assert.Equal(0, plugins.Del("x"));
            Assert.Empty(plugins.GetTable("Uid=" + uid).Rows);
        }
    }
}
