-- Personal zone: music and music albums, photos and photo albums, videos
CREATE TABLE [dbo].[ZL_Zone_Music] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MusicName] nvarchar(255) NULL,
    [MusicUrl] nvarchar(500) NULL,
    [MusicAlbums] int NULL,
    [MusicTime] datetime NULL,
    [Singer] nvarchar(500) NULL,
    [Lyrics] nvarchar(1000) NULL,
    [Notes] nvarchar(1000) NULL,
    [UserID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Zone_MusicAlbums] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AlbumsName] nvarchar(50) NULL,
    [AlbumsUserID] int NULL,
    [AlbumsTime] datetime NULL,
    [AlbumsType] int NULL,
    [Privacy] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Zone_Photos] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PhotosTitle] nvarchar(255) NULL,
    [PhotosAlbumsID] int NULL,
    [PhotosUserID] int NULL,
    [AddTime] datetime NULL,
    [PhotoContent] nvarchar(2000) NULL,
    [PhotoUrl] nvarchar(2000) NULL
)
GO
CREATE TABLE [dbo].[ZL_Zone_PhotosAlbums] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AlbumsName] nvarchar(500) NULL,
    [AlbumsType] int NULL,
    [AlbumsTime] datetime NULL,
    [UserID] int NULL,
    [Privacy] int NULL,
    [CoverPID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Zone_Video] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [VideoName] nvarchar(500) NULL,
    [VideoType] int NULL,
    [VideoCover] nvarchar(500) NULL,
    [VideoUrl] nvarchar(1000) NULL,
    [Notes] nvarchar(2000) NULL,
    [UserID] int NULL,
    [AddTime] datetime NULL
)
GO
