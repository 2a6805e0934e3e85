/*
 * Integration tests that drive the guild business classes against a SQL Server database. One test
 * covers site columns, downloads, links, music, photos and videos; the other covers announcements,
 * meetings, messages, polls and poll records. Each test draws a random guild id and stores it on
 * the guild rows it creates, so later queries can be narrowed to that test's rows. A typical
 * section inserts a row, reads it back by id, changes a field, checks the change through a list or
 * search call, then deletes the row and checks what a later read returns. Where an add call
 * returns only a bool, LastId recovers the new key from the table.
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
    public class GuildContentTests
    {
        /// <summary>
        /// A fixed time used for every date field, so values read back can be compared with
        /// Assert.Equal against the same constant.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 4, 12, 9, 30, 0);

        /// <summary>
        /// Takes the DatabaseFixture that xUnit supplies to the collection; the body keeps no
        /// reference to it.
        /// </summary>
        public GuildContentTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// Returns max(key) over the rows of table whose Gid equals gid. Because each test uses its
        /// own random gid, this is the key of the row it just added. AddGameContent and
        /// AddGameMessage report only success, so this is how their new ids are found.
        /// </summary>
        private static int LastId(string table, string key, int gid)
        {
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, "select max(" + key + ") from " + table + " where Gid=@g", new SqlParameter("@g", gid)));
        }

        [Fact]
        public void GuildSite_ColumnsDownloadsLinksAndMedia()
        {
            // Draws from a range that does not overlap the ranges used by the other tests, which
            // makes it unlikely to collide with rows from another test or an earlier run.
            int gid = new Random().Next(400000000, 500000000);
            B_Game_Column columns = new B_Game_Column();
            int news = columns.GetInsert(new M_Game_Column { ColumnTitle = "帮会新闻", ColumnAttribute = 1, ColumnState = 1, GID = gid });
            int guide = columns.GetInsert(new M_Game_Column { ColumnTitle = "攻略", ColumnAttribute = 2, ColumnState = 1, GID = gid });
            // GetInsert returns the new identity, and the second insert must get a larger one.
            Assert.True(news > 0 && guide > news);
            M_Game_Column column = columns.GetSelect(guide);
            column.ColumnTitle = "副本攻略";
            Assert.True(columns.GetUpdate(column));
            // GetColumnsByAttribute filters by attribute and guild, so only the renamed guide
            // column comes back.
            Assert.Equal("副本攻略", columns.GetColumnsByAttribute(2, gid).Rows[0]["ColumnTitle"].ToString());
            // Given the id returned by GetInsert, this removes that single column; the empty
            // attribute-1 list at the next line confirms it.
            Assert.True(columns.DeleteByGroupID(news));
            Assert.Empty(columns.GetColumnsByAttribute(1, gid).Rows);

            B_Game_Download downloads = new B_Game_Download();
            int client = downloads.GetInsert(new M_Game_Download { GID = gid, DownloadTitle = "O'Hara 客户端" + gid, DownloadType = 1, DownloadURL = "http://dl.example.com/c.exe", DownloadContent = "完整客户端", DownloadTime = Day });
            downloads.GetInsert(new M_Game_Download { GID = gid, DownloadTitle = "补丁" + gid, DownloadType = 2, DownloadTime = Day });
            // Both downloads belong to this gid, so GetDownloadByGid returns two rows, including
            // the one with only a title, type and time set.
            Assert.Equal(2, downloads.GetDownloadByGid(gid).Rows.Count);
            Assert.Single(downloads.GetDownloadSearch("O'Hara 客户端" + gid).Rows);
            M_Game_Download download = downloads.GetSelect(client);
            Assert.Equal(Day, download.DownloadTime);
            download.DownloadContent = "精简客户端";
            Assert.True(downloads.GetUpdate(download));
            Assert.Equal("精简客户端", downloads.GetSelect(client).DownloadContent);
            Assert.True(downloads.DeleteByGroupID(client));

            B_Game_Link links = new B_Game_Link();
            int official = links.GetInsert(new M_Game_Link { Linkname = "官网", LinkUrl = "http://www.example.com", Gid = gid, LinkType = 1, Addtime = Day, ExTime = Day.AddYears(1) });
            links.GetInsert(new M_Game_Link { Linkname = "友情帮会", Gid = gid, LinkType = 2, Addtime = Day, ExTime = Day });
            M_Game_Link link = links.GetSelect(official);
            link.ShowLocation = 3;
            Assert.True(links.GetUpdate(link));
            DataTable typeOne = links.GetLinkByGid(gid, 1);
            Assert.Single(typeOne.Rows);
            Assert.Equal(3, Convert.ToInt32(typeOne.Rows[0]["ShowLocation"]));
            Assert.True(links.DeleteByGroupID(official));

            B_Game_Music music = new B_Game_Music();
            int song = music.GetInsert(new M_Game_Music { MusicName = "沧海一声笑", Singer = "许冠杰", MusicUrl = "http://m.example.com/1.mp3", GID = gid });
            music.GetInsert(new M_Game_Music { MusicName = "笑傲江湖", Singer = "刘欢", GID = gid });
            M_Game_Music track = music.GetSelect(song);
            track.Lyrics = "沧海一声笑 滔滔两岸潮";
            Assert.True(music.GetUpdate(track));
            // GetMusicByID is called with the guild id here and returns both tracks of that guild.
            Assert.Equal(2, music.GetMusicByID(gid).Rows.Count);
            // SelectWhere takes the column list, the filter and the ordering. Sorting by "ID desc"
            // puts the second insert first, so its Singer value is read.
            Assert.Equal("刘欢", music.SelectWhere("Singer", "GID=" + gid, "ID desc").Rows[0][0].ToString());
            Assert.True(music.DeleteByGroupID(song));

            B_Game_Photo photos = new B_Game_Photo();
            photos.GetInsert(new M_Game_Photo { UID = 7, GID = gid, PhotoURL = "/p/1.jpg", PTime = Day, GCheck = 0, CTime = Day, PhotoTitle = "攻城合影" });
            photos.GetInsert(new M_Game_Photo { UID = 7, GID = gid, PhotoURL = "/p/2.jpg", PTime = Day, GCheck = 1, CTime = Day, PhotoTitle = "帮主" });
            Assert.Equal(2, photos.GetGHPhotoByGID(gid).Rows.Count);
            // The photo's id is not returned by GetInsert here, so it is taken from the PID column
            // of the only unchecked photo.
            M_Game_Photo photo = photos.GetSelect(Convert.ToInt32(photos.GetPhByCheck(0, gid).Rows[0]["PID"]));
            photo.GCheck = 1;
            Assert.True(photos.GetUpdate(photo));
            Assert.Equal(2, photos.GetPhByCheck(1, gid).Rows.Count);
            Assert.True(photos.DeleteByGroupID(photo.PID));

            B_Game_Video videos = new B_Game_Video();
            int video = videos.GetInsert(new M_Game_Video { UID = 7, GID = gid, VideoTitle = "团战录像", VideoURL = "/v/1.flv", PushTime = Day });
            M_Game_Video clip = videos.GetSelect(video);
            clip.VideoPic = "/v/1.jpg";
            Assert.True(videos.GetUpdate(clip));
            Assert.Equal("/v/1.jpg", videos.GetVideoByGid(gid).Rows[0]["VideoPic"].ToString());
            Assert.True(videos.DeleteByGroupID(video));
            // After deletion GetSelect returns a model whose ID is 0, not null.
            Assert.Equal(0, videos.GetSelect(video).ID);
        }

        [Fact]
        public void GuildHall_AnnouncementsMeetingsMessagesAndPolls()
        {
            // A range separate from the other guild tests keeps this test's rows apart from
            // theirs.
            int gid = new Random().Next(500000000, 600000000);
            B_Game_Content contents = new B_Game_Content();
            Assert.True(contents.AddGameContent(new M_Game_Content { Gid = gid, ATitle = "周末攻城公告", AContent = "周六晚八点集合", Aaddtime = Day, Aadduser = "帮主" }));
            // A new model is built with the recovered Cid instead of being read back. The update
            // therefore writes exactly these fields to that row.
            M_Game_Content content = new M_Game_Content { Cid = LastId("ZL_Game_Content", "Cid", gid), Gid = gid, ATitle = "攻城改期", AContent = "改为周日", Aaddtime = Day };
            Assert.True(contents.UpdaGameContent(content));
            Assert.True(contents.delGameContent(content.Cid));
            // Deleting the same Cid again returns false, so delGameContent reports whether a row
            // was removed.
            Assert.False(contents.delGameContent(content.Cid));

            B_Game_Meeting meetings = new B_Game_Meeting();
            Assert.True(meetings.AddGameMeeting(new M_Game_Meeting { Gid = gid, State = "开放", Music = "/m/bg.mp3", CreateTime = Day }));
            M_Game_Meeting meeting = meetings.GetMeetingByMid(gid);
            meeting.State = "关闭";
            Assert.True(meetings.UpdateGameMeeting(meeting));
            Assert.Equal("关闭", meetings.GetMeetingByMid(gid).State);
            // GetMeetingAll returns meetings for all guilds; DataTable.Select narrows them to this
            // gid, and exactly one must match.
            Assert.Single(meetings.GetMeetingAll().Select("Gid=" + gid));
            Assert.True(meetings.delGameMeeting(meeting.Mid));
            // Once deleted, the lookup returns a meeting whose Mid is 0.
            Assert.Equal(0, meetings.GetMeetingByMid(gid).Mid);

            B_Game_Message messages = new B_Game_Message();
            Assert.True(messages.AddGameMessage(new M_Game_Message { MeTitle = "集合", MeContent = "今晚八点", SendUser = 1, Gid = gid, AcepUser = "2,3", SendTime = Day }));
            int msId = LastId("ZL_Game_Message", "MsId", gid);
            // The update sends a complete model with the recovered MsId, a new content and IsRead
            // set to 1.
            Assert.True(messages.UpdateGameMessage(new M_Game_Message { MsId = msId, MeTitle = "集合", MeContent = "今晚九点", SendUser = 1, Gid = gid, AcepUser = "2,3", IsRead = 1, SendTime = Day }));
            Assert.True(messages.delGameMessage(msId));

            B_Game_Vote votes = new B_Game_Vote();
            // AddGameVote returns the new Vid. The newer poll is created one day later than the
            // older one.
            int older = votes.AddGameVote(new M_Game_Vote { Gid = gid, Vtitle = "下个副本", VOption = "冰封王座|熔火之心", CreateTime = Day, ExpiredTime = Day.AddDays(7) });
            int newer = votes.AddGameVote(new M_Game_Vote { Gid = gid, Vtitle = "帮会活动时间", VOption = "周六|周日", CreateTime = Day.AddDays(1), ExpiredTime = Day.AddDays(8) });
            M_Game_Vote vote = votes.GetGameVoteByVid(older);
            Assert.Equal("冰封王座|熔火之心", vote.VOption);
            Assert.Equal(newer, Convert.ToInt32(votes.GetNewVoteByGid(gid).Rows[0]["Vid"]));
            vote.CreateTime = Day.AddDays(2);
            Assert.True(votes.UpdateGameVote(vote));
            Assert.Equal(older, Convert.ToInt32(votes.GetNewVoteByGid(gid).Rows[0]["Vid"]));
            Assert.Equal(2, votes.GetGameVoteGid(gid).Rows.Count);

            B_Game_VoteRecord records = new B_Game_VoteRecord();
            // Three records from the same user pick options 1, 2 and 1. All three adds must
            // succeed, so repeated votes by one user are accepted here.
            foreach (string option in new string[] { "1", "2", "1" })
            {
                Assert.True(records.AddGameVoteRecord(new M_Game_VoteRecord { Vid = older, UserID = 5, RContent = "支持", SelectOption = option, RTime = Day }));
            }
            DataTable all = records.GetGameVoteRecordCount(older);
            // GetGameVoteRecordCount returns one row per record, so there are three rows.
            Assert.Equal(3, all.Rows.Count);
            // GetGameVoteRecord groups by option with a spCount column, so option '1' shows a
            // count of 2.
            DataRow[] firstOption = records.GetGameVoteRecord(older).Select("SelectOption='1'");
            Assert.Equal(2, Convert.ToInt32(firstOption[0]["spCount"]));
            // This overload narrows the result to a single option; option 2 has one record.
            Assert.Equal(1, Convert.ToInt32(records.GetGameVoteRecord(older, 2).Rows[0]["spCount"]));
            M_Game_VoteRecord record = records.GetGameVoteRecordByRid(Convert.ToInt32(all.Rows[0]["Rid"]));
            record.SelectOption = "2";
            Assert.True(records.UpdateGameVoteRecord(record));
            // Moving the record at Rows[0] to option 2 raises option 2's count from 1 to 2, so
            // that record had been on option 1.
            Assert.Equal(2, Convert.ToInt32(records.GetGameVoteRecord(older, 2).Rows[0]["spCount"]));
            Assert.True(records.DeleteGameVoteRecord(record.Rid));
            Assert.Equal(0, records.GetGameVoteRecordByRid(record.Rid).Rid);
            Assert.True(votes.DeleteGameVote(newer));
            Assert.Equal(0, votes.GetGameVoteByVid(newer).Vid);
        }
    }
}
