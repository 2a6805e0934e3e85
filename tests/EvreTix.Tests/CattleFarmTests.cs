/*
 * Inserts, reads back, changes, lists and deletes rows for each cattle-farm data class through its
 * B_ class against the shared database: a configuration row, experience levels, fertilizers, grass
 * growth stages, cattle kinds, player profiles and planted plots. The "Database" collection means
 * the fixture has already loaded the schema and set SqlHelper's connection before any call here.
 * Earlier runs leave rows behind, so each run marks its rows with a random tag or id and filters
 * Select_All on that mark. The last test fixes what lookups, deletes and updates return when no
 * row matches.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>
    /// Joining this collection makes xUnit build one DatabaseFixture first and run these tests one
    /// at a time alongside the other members.
    /// </summary>
    [Collection("Database")]
    public class CattleFarmTests
    {
        /// <summary>
        /// Shared random source for uids and grass keys; values from 100000 to 899999 make clashes
        /// between runs unlikely, though not impossible.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>
        /// The fixture argument goes unused; requesting it is what ties the class to the started
        /// database.
        /// </summary>
        public CattleFarmTests(DatabaseFixture fixture)
        {
        }

        [Fact]
        public void FarmCatalogue_ConfigLevelsFertilizerGrassAndCattle()
        {
            // The first 8 hex digits of a new GUID, appended to names so the LIKE and equality
            // filters below match only this run's rows.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            B_Bull_Config configs = new B_Bull_Config();
            M_Bull_Config config = new M_Bull_Config();
            config.landconfig = "草地:6块|扩建:2000金币";
            config.PetsConfig = "小牛|壮牛";
            config.Damage = "干旱-10";
            config.Weather = "春节双倍经验";
            // GetInsert returns the new row's id, and the later read, update and delete all key on
            // it.
            int configId = configs.GetInsert(config);
            config = configs.GetSelect(configId);
            Assert.Equal("小牛|壮牛", config.PetsConfig);
            config.Weather = "中秋双倍金币";
            Assert.True(configs.GetUpdate(config));
            Assert.Equal("中秋双倍金币", configs.GetSelect(configId).Weather);
            Assert.True(configs.DeleteByGroupID(configId));
            // A lookup of a deleted id still returns a model, not null, with id 0; the test treats
            // that 0 as "not found".
            Assert.Equal(0, configs.GetSelect(configId).id);

            B_Bull_Exp levels = new B_Bull_Exp();
            M_Bull_Exp level = new M_Bull_Exp();
            level.Levelnum = 1;
            level.ExpNum = 100;
            level.LevelName = "牧童" + tag;
            int firstLevel = levels.GetInsert(level);
            level.Levelnum = 2;
            level.ExpNum = 300;
            level.LevelName = "牧民" + tag;
            // The same model object is inserted a second time with changed fields, and the insert
            // yields a second, distinct id.
            int secondLevel = levels.GetInsert(level);
            level = levels.GetSelectbyLevelName("牧民" + tag);
            Assert.Equal(secondLevel, level.ID);
            level.ExpNum = 350;
            Assert.True(levels.GetUpdate(level));
            Assert.Equal(350, levels.GetSelect(secondLevel).ExpNum);
            // The count runs before the first level is deleted, so both tagged levels must match;
            // the second level stays in the table.
            Assert.Equal(2, levels.Select_All().Select("LevelName LIKE '%" + tag + "'").Length);
            Assert.True(levels.DeleteByGroupID(firstLevel));

            B_Bull_Fertilizer fertilizers = new B_Bull_Fertilizer();
            M_Bull_Fertilizer fertilizer = new M_Bull_Fertilizer();
            fertilizer.FertilizerName = "有机肥" + tag;
            fertilizer.Reduction = 2;
            fertilizer.Price = 12.5;
            fertilizer.SmallImg = "img/feiliao.gif";
            fertilizer.ShowSwf = "swf/feiliao.swf";
            int fertilizerId = fertilizers.GetInsert(fertilizer);
            fertilizer = fertilizers.GetSelect(fertilizerId);
            // 12.5 and 15.25 are exact in binary, so the double Price can be compared without a
            // tolerance.
            Assert.Equal(12.5, fertilizer.Price);
            fertilizer.Price = 15.25;
            Assert.True(fertilizers.GetUpdate(fertilizer));
            Assert.Equal(15.25, fertilizers.GetSelect(fertilizerId).Price);
            // Assert.Single fails on zero or on several matches, so the tagged name must be unique
            // in the table.
            Assert.Single(fertilizers.Select_All().Select("FertilizerName='有机肥" + tag + "'"));
            Assert.True(fertilizers.DeleteByGroupID(fertilizerId));

            int grassId = random.Next(100000, 900000);
            B_Bull_GrassQuarterly grasses = new B_Bull_GrassQuarterly();
            M_Bull_GrassQuarterly grass = new M_Bull_GrassQuarterly();
            // The key is stored as a string, while GetSelectGid below looks it up by the int
            // value.
            grass.GrassID = grassId.ToString();
            grass.inClass = 1;
            grass.OrderID = 1;
            grass.sprout = 2;
            grass.leaf = 4;
            grass.mature = 8;
            int quarterId = grasses.GetInsert(grass);
            grass = grasses.GetSelectGid(grassId);
            Assert.Equal(quarterId, grass.ID);
            grass.mature = 10;
            Assert.True(grasses.GetUpdate(grass));
            Assert.Equal(10, grasses.GetSelect(quarterId).mature);
            Assert.True(grasses.DeleteByGroupID(quarterId));
            // After the delete, the lookup by grass key also gives the empty model with ID 0.
            Assert.Equal(0, grasses.GetSelectGid(grassId).ID);

            B_Bull_Niu cattle = new B_Bull_Niu();
            M_Bull_Niu niu = new M_Bull_Niu();
            niu.NiuName = "黄牛" + tag;
            niu.NiuType = 1;
            niu.Appetite = 3;
            niu.BuyMoney = 880.5;
            niu.Attack = 12;
            niu.BigImg = "img/niu_big.gif";
            niu.smallImg = "img/niu.gif";
            int niuId = cattle.GetInsert(niu);
            niu.NiuName = "水牛" + tag;
            // Changing only the name and inserting again gives a second tagged cattle row.
            int otherNiuId = cattle.GetInsert(niu);
            niu = cattle.GetSelect(niuId);
            Assert.Equal(880.5, niu.BuyMoney);
            // Fighting was never set before the insert, so reading 99 back shows that GetUpdate
            // writes it.
            niu.Fighting = 99;
            Assert.True(cattle.GetUpdate(niu));
            Assert.Equal(99, cattle.GetSelect(niuId).Fighting);
            Assert.Equal("水牛" + tag, cattle.GetSelect(otherNiuId).NiuName);
            Assert.True(cattle.DeleteByGroupID(otherNiuId));
            // After the second row is deleted, exactly one tagged row remains; the first cattle
            // row is left in place.
            Assert.Single(cattle.Select_All().Select("NiuName LIKE '%" + tag + "'"));
        }

        [Fact]
        public void Player_ProfileAnswersAndPlots()
        {
            // Both uid and uid + 1 are used; the range keeps uid + 1 at or below 900000.
            int uid = random.Next(100000, 900000);
            B_Game_GuserInfo players = new B_Game_GuserInfo();
            M_Game_GuserInfo answers = new M_Game_GuserInfo();
            answers.Uid = uid;
            answers.QuestionOne = "我的出生地";
            answers.AnswerOne = "杭州";
            answers.Questiontwo = "我的小学";
            answers.AnswerOnetwo = "实验小学";
            // AddAnswer returns a bool rather than an id, so the row is found afterwards through
            // its Uid.
            Assert.True(players.AddAnswer(answers));
            M_Game_GuserInfo player = players.GetSelectByUserID(uid);
            Assert.True(player.id > 0);
            Assert.Equal("杭州", player.AnswerOne);
            // AddAnswer does not set Aurum, so it reads back as 0.
            Assert.Equal(0, player.Aurum);

            player.Aurum = 500;
            player.Money = 20;
            player.Warehouse = "牧草:3";
            player.RegTime = new DateTime(2024, 3, 8, 9, 0, 0);
            Assert.True(players.GetUpdate(player));
            player = players.GetSelect(player.id);
            Assert.Equal(500, player.Aurum);
            Assert.Equal("牧草:3", player.Warehouse);
            // The answer fields were read back with the row and are sent with the whole model on
            // update, so they survive it.
            Assert.Equal("实验小学", player.AnswerOnetwo);

            M_Game_GuserInfo second = new M_Game_GuserInfo();
            second.Uid = uid + 1;
            second.RegTime = DateTime.Now;
            int secondId = players.GetInsert(second);
            // The IN filter picks out exactly this test's two player rows.
            Assert.Equal(2, players.Select_All().Select("Uid IN (" + uid + "," + (uid + 1) + ")").Length);
            Assert.True(players.DeleteByGroupID(secondId));
            Assert.Equal(0, players.GetSelectByUserID(uid + 1).id);

            B_Bull_InfoList plots = new B_Bull_InfoList();
            M_Bull_InfoList plot = new M_Bull_InfoList();
            plot.Gid = 1;
            plot.UserID = uid;
            plot.Grassland = 3;
            plot.Stage = 1;
            plot.PlantTime = new DateTime(2024, 3, 9, 8, 30, 0);
            int plotId = plots.GetInsert(plot);
            plot = plots.GetSelect(plotId);
            // PlantTime has whole seconds, so an exact round trip is expected.
            Assert.Equal(new DateTime(2024, 3, 9, 8, 30, 0), plot.PlantTime);
            plot.Stage = 3;
            Assert.True(plots.GetUpdate(plot));
            Assert.Equal(3, plots.GetSelect(plotId).Stage);
            // Only one plot exists for this uid, which is unique to the run.
            Assert.Single(plots.Select_All().Select("UserID=" + uid));
            // The plot is removed, but the first player row stays in the table.
            Assert.True(plots.DeleteByGroupID(plotId));
        }

        [Fact]
        public void Lookups_ThatFindNothing_GiveEmptyModels()
        {
            // Lookups that miss give models whose key is 0, and a delete or update aimed at id -1
            // returns false instead of throwing.
            Assert.Equal(0, new B_Bull_Exp().GetSelectbyLevelName("不存在的等级").ID);
            Assert.Equal(0, new B_Bull_GrassQuarterly().GetSelectGid(-1).ID);
            Assert.Equal(0, new B_Game_GuserInfo().GetSelectByUserID(-1).id);
            Assert.Equal(0, new B_Bull_Niu().GetSelect(-1).id);
            Assert.False(new B_Bull_Fertilizer().DeleteByGroupID(-1));
            M_Bull_InfoList plot = new M_Bull_InfoList();
            plot.id = -1;
            plot.PlantTime = DateTime.Now;
            Assert.False(new B_Bull_InfoList().GetUpdate(plot));
        }
    }
}
