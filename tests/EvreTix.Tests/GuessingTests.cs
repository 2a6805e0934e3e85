/*
 * Exercises the guessing business classes: categories, matches and bets, each through insert,
 * read, update, filtered select and delete. A second test checks what the classes return for ids
 * that do not exist. Category and match names carry a GUID tag so that Select_Where filters see
 * only this run's rows. Bets refer to a match through betGameID, so the test removes the bets
 * before the matches.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class GuessingTests
    {
        public GuessingTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Every match gets the same kickoff, end time and odds strings and starts with IsOver "0".
        /// Only the tag and the team names differ.
        /// </summary>
        private static M_GuessGame NewGame(string tag, string first, string second)
        {
            M_GuessGame game = new M_GuessGame();
            game.matchType = "中超" + tag;
            game.matchTime = new DateTime(2024, 5, 1, 19, 35, 0);
            game.firstTeam = first;
            game.secondTeam = second;
            game.concedePoints = "0.5";
            game.firstReturn = "1.95";
            game.secondReturn = "1.85";
            game.bsPoints = "2.5";
            game.bigPReturn = "1.90";
            game.sPReturn = "1.90";
            game.IsOver = "0";
            game.OverTime = new DateTime(2024, 5, 1, 21, 30, 0);
            return game;
        }

        [Fact]
        public void MatchDay_CategoriesGamesAndBets()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            B_GuessGameCate cates = new B_GuessGameCate();
            M_GuessGameCate cate = new M_GuessGameCate();
            cate.GuessCateName = "足球" + tag;
            cate.GuessCateColor = "#FF0000";
            cate.OrderID = 1;
            // The same category object is inserted twice with a new name and OrderID, and each
            // GetInsert returns that row's id.
            int footballId = cates.GetInsert(cate);
            cate.GuessCateName = "篮球" + tag;
            cate.OrderID = 2;
            int basketballId = cates.GetInsert(cate);
            Assert.True(footballId > 0 && basketballId > footballId);

            M_GuessGameCate read = cates.GetSelect(basketballId);
            Assert.Equal("篮球" + tag, read.GuessCateName);
            read.GuessCateColor = "#0000FF";
            Assert.True(cates.GetUpdate(read));
            // Select_Where takes a SQL condition, so '%' is the wildcard here. Sorting by OrderID
            // descending puts the second category (OrderID 2) first, and that is the one whose
            // colour was changed.
            DataTable found = cates.Select_Where("GuessCateName LIKE '%" + tag + "'", "*", "OrderID desc");
            Assert.Equal(2, found.Rows.Count);
            Assert.Equal("#0000FF", found.Rows[0]["GuessCateColor"].ToString());
            Assert.True(cates.GetDelete(footballId));
            Assert.Equal(0, cates.GetSelect(footballId).ID);

            B_GuessGame games = new B_GuessGame();
            int gameId = games.GetInsert(NewGame(tag, "上海申花", "北京国安"));
            // A fresh model passed to InsertUpdate adds a second match. Passing the model read
            // back by id, as a few lines later, updates that match's score instead.
            Assert.True(games.InsertUpdate(NewGame(tag, "广州队", "山东泰山")));
            M_GuessGame game = games.GetSelect(gameId);
            Assert.Equal("北京国安", game.secondTeam);
            Assert.Equal(new DateTime(2024, 5, 1, 19, 35, 0), game.matchTime);
            game.score = "2:1";
            game.concedeResult = "1";
            Assert.True(games.InsertUpdate(game));
            // GetUpdateStatus returns the number of rows changed, here 1, and the next read shows
            // IsOver set to "1".
            Assert.Equal(1, games.GetUpdateStatus(gameId, "1"));
            game = games.GetSelect(gameId);
            Assert.Equal("2:1", game.score);
            Assert.Equal("1", game.IsOver);
            Assert.Equal(2, games.Select_Where("matchType='中超" + tag + "'", "ID,firstTeam", "ID").Rows.Count);

            B_GuessBet bets = new B_GuessBet();
            M_GuessBet bet = new M_GuessBet();
            bet.userName = "张三" + tag;
            bet.betTime = new DateTime(2024, 5, 1, 18, 0, 0);
            bet.betGameID = gameId;
            bet.betType = 1;
            bet.betTeam = 1;
            bet.betMoney = 100;
            bet.betWin = 1.95;
            bet.betRemark = "让球主胜";
            int betId = bets.GetInsert(bet);
            bet.userName = "李四" + tag;
            bet.betTeam = 2;
            // The same bet object is inserted again for another user and team, giving a second bet
            // on the same match.
            int otherBetId = bets.GetInsert(bet);
            bet = bets.GetSelect(betId);
            Assert.Equal("让球主胜", bet.betRemark);
            bet.betWin = 195.5;
            Assert.True(bets.GetUpdate(bet));
            Assert.Equal(195.5, bets.GetSelect(betId).betWin);
            DataTable onGame = bets.Select_Where("betGameID=" + gameId, "*", "ID");
            Assert.Equal(2, onGame.Rows.Count);
            // In ID order, the second bet is at index 1.
            Assert.Equal("李四" + tag, onGame.Rows[1]["userName"].ToString());
            Assert.True(bets.GetDelete(otherBetId));
            // Bet otherBetId was removed by id just above, so Delete_Where takes out the remaining
            // bet on this match.
            Assert.True(bets.Delete_Where("betGameID=" + gameId));
            Assert.Equal(0, bets.Select_Where("betGameID=" + gameId, "*", "").Rows.Count);
            Assert.True(games.Delete_Where("matchType='中超" + tag + "'"));
            Assert.True(games.Select_All().Select("ID=" + gameId).Length == 0);
        }

        [Fact]
        public void UnknownRecords_GiveEmptyModelsAndNoChange()
        {
            // The three classes give a model with ID 0 for a missing id, and false or 0 from
            // writes that touch no row.
            Assert.Equal(0, new B_GuessGameCate().GetSelect(-5).ID);
            Assert.False(new B_GuessGameCate().GetDelete(-5));
            B_GuessGame games = new B_GuessGame();
            Assert.Equal(0, games.GetSelect(-5).ID);
            Assert.Equal(0, games.GetUpdateStatus(-5, "1"));
            Assert.False(games.GetDelete(-5));
            B_GuessBet bets = new B_GuessBet();
            Assert.Equal(0, bets.GetSelect(-5).ID);
            // Updating a bet id that does not exist reports false, even though the model has its
            // other required values filled.
            Assert.False(bets.GetUpdate(new M_GuessBet { ID = -5, betTime = DateTime.Now, userName = "无" }));
            Assert.False(bets.Delete_Where("ID=-5"));
        }
    }
}
