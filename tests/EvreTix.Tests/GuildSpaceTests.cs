/*
 * Integration tests for guild skin classes, skins, guild spaces, space dresses and space templates
 * against the database. Many of the add methods return only a bool, so the tests find the new row
 * again by a unique name or id and take its key from there. Each section then updates a field,
 * reads it back and deletes the row, often checking that a second delete returns false or that a
 * later read returns a model with key 0. Unique values come from a random guild id or a short
 * Guid-based tag.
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
    /// <summary>
    /// Classes in the "Database" collection run one after another rather than in parallel, so their
    /// database work does not interleave.
    /// </summary>
    [Collection("Database")]
    public class GuildSpaceTests
    {
        private static readonly DateTime Day = new DateTime(2024, 6, 1, 10, 0, 0);

        /// <summary>
        /// Takes the collection's DatabaseFixture; the body keeps no reference to it.
        /// </summary>
        public GuildSpaceTests(DatabaseFixture fixture)
        {
        }

        private static DataRow Row(string table, string where, object value)
        {
            return SqlHelper.ExecuteTable(CommandType.Text, "select * from " + table + " where " + where, new SqlParameter("@v", value)).Rows[0];
        }

        [Fact]
        public void SkinsAndSkinClasses()
        {
            // Skin classes and skins carry no guild id, so an 8-character tag taken from a new
            // Guid makes their names unique to this run.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            B_Game_SkinsClass classes = new B_Game_SkinsClass();
            Assert.True(classes.AddGameSkinsClass(new M_Game_SkinsClass { GName = "古风" + tag }));
            Assert.True(classes.AddGameSkinsClass(new M_Game_SkinsClass { GName = "科幻" + tag }));
            // AddGameSkinsClass returns only a bool, so the new GSID is found by filtering all
            // classes on the tagged name.
            int classId = Convert.ToInt32(classes.GameSkinsClassAll().Select("GName='古风" + tag + "'")[0]["GSID"]);
            M_Game_SkinsClass skinClass = classes.GameSkinsClass(classId);
            skinClass.GName = "水墨" + tag;
            Assert.True(classes.UpdateGameSkinClass(skinClass));
            Assert.Equal("水墨" + tag, classes.GameSkinsClass(classId).GName);

            B_Game_Skins skins = new B_Game_Skins();
            Assert.True(skins.AddGameSkin(new M_Game_Skins { SName = "江南烟雨" + tag, GroupID = classId, SCount = "body{background:#eef;}", Thumbnail = "/skin/1.jpg" }));
            Assert.True(skins.AddGameSkin(new M_Game_Skins { SName = "大漠孤烟" + tag, GroupID = classId, SCount = "body{}" }));
            DataTable ofClass = skins.GetSkinByTypeID(classId);
            Assert.Equal(2, ofClass.Rows.Count);
            // The Sid of the first skin is looked up by its name among the skins of this class.
            M_Game_Skins skin = skins.GetGameSkin(Convert.ToInt32(ofClass.Select("SName='江南烟雨" + tag + "'")[0]["Sid"]));
            Assert.Equal("body{background:#eef;}", skin.SCount);
            skin.IsAuditing = 1;
            Assert.True(skins.UpdateGameSkin(skin));
            Assert.Equal(1, skins.GetGameSkin(skin.Sid).IsAuditing);
            // In a DataTable expression, '*' is a wildcard, so this counts all skins whose names
            // end in the tag, which is both skins.
            Assert.Equal(2, skins.GetGameSkinAll().Select("SName LIKE '*" + tag + "'").Length);
            Assert.True(skins.DelGameSkin(skin.Sid));
            Assert.Equal(0, skins.GetGameSkin(skin.Sid).Sid);
            Assert.True(classes.DelGameSkinClass(classId));
            Assert.Equal(0, classes.GameSkinsClass(classId).GSID);
            // Deleting the class a second time returns false.
            Assert.False(classes.DelGameSkinClass(classId));
        }

        [Fact]
        public void SpaceDressAndTemplates()
        {
            // A range that does not overlap the other guild tests' ranges.
            int gid = new Random().Next(600000000, 700000000);
            B_Game_Space spaces = new B_Game_Space();
            M_Game_Space space = new M_Game_Space { SpaceClass = 1, Gid = gid, Sfunction = "公告,相册,留言板,帮会论坛,成员列表,活动日历", Stemplate = 2, Dress = 1, UserDress = "3", MasterID = 9, ReadPassword = "", ManagePassword = "mgr", SpaceConfig = "<cfg/>", CreateTime = Day };
            Assert.True(spaces.AddGameSpace(space));
            // Adding the same model twice succeeds both times, so two rows share this Gid. Row
            // takes the first match, and the rest of the section works on that row's Sid only.
            Assert.True(spaces.AddGameSpace(space));
            DataRow row = Row("ZL_Game_Space", "Gid=@v", gid);
            Assert.Equal("公告,相册,留言板,帮会论坛,成员列表,活动日历", row["Sfunction"].ToString());
            Assert.Equal(3, Convert.ToInt32(row["UserDress"]));
            // AddGameSpace does not return the new Sid, so it is copied from the stored row before
            // the update.
            space.Sid = Convert.ToInt32(row["Sid"]);
            space.SpaceConfig = "<cfg skin=\"2\"/>";
            Assert.True(spaces.UpdateGameSpace(space));
            Assert.Equal("<cfg skin=\"2\"/>", Row("ZL_Game_Space", "Sid=@v", space.Sid)["SpaceConfig"].ToString());
            Assert.True(spaces.DeleteGameSpace(space.Sid));
            // The second delete of the same Sid returns false.
            Assert.False(spaces.DeleteGameSpace(space.Sid));

            B_Game_SpaceDress dresses = new B_Game_SpaceDress();
            string name = "红灯笼" + gid;
            // The price is passed as text. The stored value is compared as a decimal, so "12.50"
            // must read back as 12.5 and "20" as 20.
            M_Game_SpaceDress dress = new M_Game_SpaceDress { Dname = name, DUserGroup = 1, DTemplate = "2", Dimg = "/d/1.png", Dmoney = "12.50", Datetime = Day, ExTime = Day.AddMonths(1) };
            Assert.True(dresses.AddGameSpaceDress(dress));
            row = Row("ZL_Game_SpaceDress", "Dname=@v", name);
            Assert.Equal(12.5m, Convert.ToDecimal(row["Dmoney"]));
            dress.Did = Convert.ToInt32(row["Did"]);
            dress.Dmoney = "20";
            Assert.True(dresses.UpdateGameSpaceDress(dress));
            Assert.Equal(20m, Convert.ToDecimal(Row("ZL_Game_SpaceDress", "Did=@v", dress.Did)["Dmoney"]));
            Assert.True(dresses.DeleteGameSpaceDressByDid(dress.Did));

            B_Game_SpaceTemplate templates = new B_Game_SpaceTemplate();
            M_Game_SpaceTemplate template = new M_Game_SpaceTemplate { STitle = "节日模板", Mid = 1, Sid = gid, Stype = 2, NotUse = 0, Template = "<div class=\"festival\">{$Content}</div>" };
            Assert.True(templates.AddGameSpaceTemplate(template));
            row = Row("ZL_Game_SpaceTemplate", "Sid=@v", gid);
            Assert.Equal(2, Convert.ToInt32(row["SType"]));
            Assert.Equal(template.Template, row["Template"].ToString());
            template.STID = Convert.ToInt32(row["STID"]);
            template.NotUse = 1;
            // The update is checked by reading NotUse back as 1.
            Assert.True(templates.updateGameSpaceTemplate(template));
            Assert.Equal(1, Convert.ToInt32(Row("ZL_Game_SpaceTemplate", "STID=@v", template.STID)["NotUse"]));
            Assert.True(templates.DeleteGameSpaceTemplateByID(template.STID));
            Assert.False(templates.DeleteGameSpaceTemplateByID(template.STID));
        }
    }
}
