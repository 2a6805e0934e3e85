/*
 * Runs round trips through B_Zone_MusicAlbums, B_Zone_Music, B_Zone_PhotosAlbums, B_Zone_Photos
 * and B_Zone_Video: albums and their tracks or photos are inserted, read, updated, listed and
 * deleted, and the results are checked against the values written. Each test uses a random user id
 * and filters the shared tables by it, so other rows don't affect the counts. Model objects are
 * reused for a second insert after a field or two is changed, and the tests rely on that producing
 * a separate row.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class ZoneMediaTests
    {
        public ZoneMediaTests(DatabaseFixture fixture)
        {
        }

        [Fact]
        public void Music_AlbumsAndTracks()
        {
            int uid = new Random().Next(100000, 900000);
            B_Zone_MusicAlbums albums = new B_Zone_MusicAlbums();
            M_Zone_MusicAlbums album = new M_Zone_MusicAlbums { AlbumsName = "华语经典", AlbumsUserID = uid, AlbumsTime = new DateTime(2024, 1, 2, 10, 0, 0), AlbumsType = 1, Privacy = 0 };
            int classics = albums.GetInsert(album);
            album.AlbumsName = "私藏";
            album.Privacy = 2;
            // Reinserting the same object with Privacy 2 gives this user a second album, used
            // later as the move target.
            int hidden = albums.GetInsert(album);
            album = albums.GetSelect(classics);
            Assert.Equal("华语经典", album.AlbumsName);
            album.AlbumsName = "华语经典老歌";
            Assert.True(albums.GetUpdate(album));
            Assert.Equal(2, albums.Select_All().Select("AlbumsUserID=" + uid).Length);

            B_Zone_Music music = new B_Zone_Music();
            M_Zone_Music song = new M_Zone_Music { MusicName = "月亮代表我的心", MusicUrl = "/music/moon.mp3", MusicAlbums = classics, MusicTime = new DateTime(2024, 1, 3, 8, 0, 0), Singer = "邓丽君", Lyrics = "你问我爱你有多深", Notes = "", UserID = uid };
            int moon = music.GetInsert(song);
            song.MusicName = "甜蜜蜜";
            song.MusicUrl = "/music/tianmimi.mp3";
            int sweet = music.GetInsert(song);
            song = music.GetSelect(moon);
            Assert.Equal("邓丽君", song.Singer);
            Assert.Equal(classics, song.MusicAlbums);
            song.Notes = "循环播放";
            // Moving the track to the hidden album through GetUpdate is checked by reading it
            // back.
            song.MusicAlbums = hidden;
            Assert.True(music.GetUpdate(song));
            Assert.Equal(hidden, music.GetSelect(moon).MusicAlbums);
            // Sorted by ID, so index 1 is the second track inserted.
            DataRow[] tracks = music.Select_All().Select("UserID=" + uid, "ID");
            Assert.Equal(2, tracks.Length);
            Assert.Equal("甜蜜蜜", tracks[1]["MusicName"].ToString());
            Assert.True(music.DeleteByGroupID(sweet));
            Assert.True(albums.DeleteByGroupID(classics));
            Assert.Equal(0, albums.GetSelect(classics).ID);
            // The remaining track is the first one, which had already moved to the hidden album,
            // so this count holds whatever deleting an album does to its tracks.
            Assert.Single(music.Select_All().Select("UserID=" + uid));
        }

        [Fact]
        public void Photos_AlbumsAndPhotos_FoundByWhere()
        {
            int uid = new Random().Next(100000, 900000);
            B_Zone_PhotosAlbums albums = new B_Zone_PhotosAlbums();
            M_Zone_PhotosAlbums album = new M_Zone_PhotosAlbums { AlbumsName = "毕业照", AlbumsType = 1, AlbumsTime = new DateTime(2023, 6, 30, 12, 0, 0), UserID = uid, Privacy = 0 };
            int grad = albums.GetInsert(album);
            album.AlbumsName = "家人";
            album.Privacy = 1;
            int family = albums.GetInsert(album);

            B_Zone_Photos photos = new B_Zone_Photos();
            M_Zone_Photos photo = new M_Zone_Photos { PhotosTitle = "学士服合影", PhotosAlbumsID = grad, PhotosUserID = uid, AddTime = new DateTime(2023, 6, 30, 13, 0, 0), PhotoContent = "全班同学", PhotoUrl = "/upload/zone/p1.jpg" };
            // Both photos get the same album, user and AddTime; only the title and URL differ.
            int p1 = photos.GetInsert(photo);
            photo.PhotosTitle = "抛帽子";
            photo.PhotoUrl = "/upload/zone/p2.jpg";
            int p2 = photos.GetInsert(photo);
            photo = photos.GetSelect(p2);
            Assert.Equal("抛帽子", photo.PhotosTitle);
            photo.PhotoContent = "最喜欢这张";
            Assert.True(photos.GetUpdate(photo));

            album = albums.GetSelect(grad);
            album.CoverPID = p2;
            Assert.True(albums.GetUpdate(album));
            // SelectWhere takes a column list, a filter and a sort; with ID desc the album
            // inserted later comes first and the first album comes second, carrying CoverPID p2.
            DataTable mine = albums.SelectWhere("ID,AlbumsName,CoverPID", "UserID=" + uid, "ID desc");
            Assert.Equal(2, mine.Rows.Count);
            Assert.Equal("家人", mine.Rows[0]["AlbumsName"].ToString());
            Assert.Equal(p2, Convert.ToInt32(mine.Rows[1]["CoverPID"]));
            // Both photos share one AddTime, so ID desc breaks the tie and puts p2, whose content
            // was updated, first.
            DataTable inGrad = photos.SelectWhere("*", "PhotosAlbumsID=" + grad, "AddTime desc,ID desc");
            Assert.Equal(2, inGrad.Rows.Count);
            Assert.Equal("最喜欢这张", inGrad.Rows[0]["PhotoContent"].ToString());
            // An empty sort string is accepted and still returns both photos.
            Assert.Equal(2, photos.SelectWhere("ID", "PhotosUserID=" + uid, "").Rows.Count);

            Assert.True(photos.DeleteByGroupID(p1));
            Assert.True(albums.DeleteByGroupID(family));
            Assert.Single(photos.Select_All().Select("PhotosUserID=" + uid));
            // p2 and the first album remain.
            Assert.Single(albums.SelectWhere("*", "UserID=" + uid, "").Rows);
        }

        [Fact]
        public void Videos_AddChangeListDelete()
        {
            int uid = new Random().Next(100000, 900000);
            B_Zone_Video videos = new B_Zone_Video();
            M_Zone_Video video = new M_Zone_Video { VideoName = "黄山日出", VideoType = 1, VideoCover = "/upload/v/hs.jpg", VideoUrl = "/upload/v/hs.flv", Notes = "凌晨五点拍摄", UserID = uid, AddTime = new DateTime(2024, 5, 1, 5, 10, 0) };
            int sunrise = videos.GetInsert(video);
            video.VideoName = "宏村";
            int village = videos.GetInsert(video);
            video = videos.GetSelect(sunrise);
            Assert.Equal("凌晨五点拍摄", video.Notes);
            video.VideoType = 2;
            Assert.True(videos.GetUpdate(video));
            Assert.Equal(2, videos.GetSelect(sunrise).VideoType);
            Assert.Equal(2, videos.Select_All().Select("UserID=" + uid).Length);
            Assert.True(videos.DeleteByGroupID(village));
            // A second delete of the same id returns false, so the result reports whether a row
            // was removed.
            Assert.False(videos.DeleteByGroupID(village));
            // A missing video reads back with ID 0.
            Assert.Equal(0, videos.GetSelect(village).ID);
        }
    }
}
