/*
 * Exercises three catalogue business classes against a shared database: game classes, regions and
 * feedback types, each put through insert, read, update, search and delete in turn. Each name
 * carries an eight-character tag cut from a fresh GUID, so the name searches and the DataTable
 * filters match only rows made by this run, even when the tables hold other data. After each
 * delete, the test expects a read of the removed id to return a model whose id is 0 rather than to
 * throw.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>
    /// Putting the class in the "Database" xUnit collection makes it share DatabaseFixture, and
    /// xUnit does not run it in parallel with the other classes in that collection.
    /// </summary>
    [Collection("Database")]
    public class GameCatalogueTests
    {
        public GameCatalogueTests(DatabaseFixture fixture)
        {
        }

        [Fact]
        public void Catalogue_GamesRegionsAndFeedbackTypes()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            B_Game_Class games = new B_Game_Class();
            M_Game_Class game = new M_Game_Class(0, "天龙八部" + tag, 1, "武侠", "http://v.example.com/tl.flv", "畅游" + tag,
                "角色扮演", new DateTime(2007, 5, 9), "已发行", "金庸武侠题材网游");
            // The same model instance is inserted twice, with a new name and maker in between.
            // GetInsert returns the new id, and the assertion below expects the second id to be
            // larger than the first.
            int tlId = games.GetInsert(game);
            game.GClassName = "梦幻西游" + tag;
            game.G_Makers = "网易" + tag;
            int mhId = games.GetInsert(game);
            Assert.True(tlId > 0 && mhId > tlId);

            game = games.GetSelect(mhId);
            Assert.Equal("梦幻西游" + tag, game.GClassName);
            Assert.Equal(new DateTime(2007, 5, 9), game.G_Availability);
            Assert.Equal("金庸武侠题材网游", game.G_Info);
            game.G_Class = "回合制";
            Assert.True(games.GetUpdate(game));
            Assert.Equal("回合制", games.GetSelect(mhId).G_Class);

            // GameClassIsName needs the full name, so the shorter prefix plus the tag finds
            // nothing. SouchByGameName matches part of a name, so the tag alone finds both games.
            Assert.Single(games.GameClassIsName("天龙八部" + tag).Rows);
            Assert.Empty(games.GameClassIsName("天龙" + tag).Rows);
            Assert.Equal(2, games.SouchByGameName(tag).Rows.Count);
            DataTable makers = games.SelectDistinct();
            Assert.Single(makers.Select("G_Makers='畅游" + tag + "'"));
            Assert.Single(makers.Select("G_Makers='网易" + tag + "'"));
            // DataTable.Select uses '*' as its LIKE wildcard, not SQL's '%'.
            Assert.Equal(2, games.Select_All().Select("GClassName LIKE '*" + tag + "'").Length);
            Assert.True(games.DeleteByGroupID(tlId));
            Assert.Equal(0, games.GetSelect(tlId).GCID);

            B_Game_Bourn bourns = new B_Game_Bourn();
            Assert.True(bourns.AddBourn(new M_Game_Bourn { BournName = "华东" + tag, Bourncount = 12 }));
            Assert.True(bourns.AddBourn(new M_Game_Bourn { BournName = "华南" + tag, Bourncount = 8 }));
            DataRow[] rows = bourns.GetBournAll().Select("BournName='华南" + tag + "'");
            Assert.Single(rows);
            M_Game_Bourn bourn = bourns.GetBournById(Convert.ToInt32(rows[0]["BournId"]));
            Assert.Equal(8, bourn.Bourncount);
            bourn.Bourncount = 9;
            Assert.True(bourns.UpdateBourn(bourn));
            Assert.Equal(9, bourns.GetBournById(bourn.BournId).Bourncount);
            Assert.True(bourns.DeleteBourn(bourn.BournId));
            Assert.Equal(0, bourns.GetBournById(bourn.BournId).BournId);
            // Only the first tagged region should remain, because the second was deleted just
            // above.
            Assert.Single(bourns.GetBournAll().Select("BournName LIKE '*" + tag + "'"));

            B_Game_FeedbackType types = new B_Game_FeedbackType();
            Assert.True(types.AddFeeBackType(new M_Game_FeedBackType { TypeName = "充值问题" + tag }));
            Assert.True(types.AddFeeBackType(new M_Game_FeedBackType { TypeName = "外挂举报" + tag }));
            rows = types.GetFeeBackTypeAll().Select("TypeName='外挂举报" + tag + "'");
            Assert.Single(rows);
            // Rows from GetFeeBackTypeAll expose the key as "Id", while the model exposes it as
            // TypeId.
            M_Game_FeedBackType type = types.GetFeeBackType(Convert.ToInt32(rows[0]["Id"]));
            type.TypeName = "账号被盗" + tag;
            Assert.True(types.UpdateFeeBackType(type));
            Assert.Equal("账号被盗" + tag, types.GetFeeBackType(type.TypeId).TypeName);
            Assert.True(types.DelFeeBackType(type.TypeId));
            Assert.Equal(0, types.GetFeeBackType(type.TypeId).TypeId);
            // Deleting the same id a second time returns false, so DelFeeBackType's result shows
            // whether a row was actually removed.
            Assert.False(types.DelFeeBackType(type.TypeId));
        }
    }
}
