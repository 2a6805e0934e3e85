-- Game guilds: guild site columns, announcements, downloads, links, meetings, messages, music, photos, videos, polls and poll records
CREATE TABLE [dbo].[ZL_Game_Column] (
    [CID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ColumnTitle] nvarchar(50) NULL,
    [ColumnAttribute] int NULL,
    [ColumnState] int NULL,
    [GID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Content] (
    [Cid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Gid] int NULL,
    [Sid] int NULL,
    [ATitle] nvarchar(255) NULL,
    [AContent] ntext NULL,
    [Aaddtime] datetime NULL,
    [Aadduser] nvarchar(50) NULL,
    [Aisdel] int NULL,
    [Aisgood] int NULL,
    [Atitlecolor] nvarchar(50) NULL,
    [Atitleico] nvarchar(255) NULL,
    [Aclass] int NULL,
    [Atype] int NULL,
    [Weather] int NULL,
    [Mood] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Download] (
    [DID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GID] int NULL,
    [DownloadTitle] nvarchar(255) NULL,
    [DownloadType] int NULL,
    [DownloadURL] nvarchar(500) NULL,
    [DownloadContent] nvarchar(1000) NULL,
    [DownloadTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Link] (
    [Lid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Linkname] nvarchar(500) NULL,
    [LinkUrl] nvarchar(500) NULL,
    [LinkLogo] nvarchar(500) NULL,
    [IsDel] int NULL,
    [Gid] int NULL,
    [Sid] int NULL,
    [Addtime] datetime NULL,
    [ExTime] datetime NULL,
    [LinkInfo] nvarchar(1000) NULL,
    [LinkType] int NULL,
    [ShowLocation] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Meeting] (
    [Mid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Gid] int NULL,
    [State] nvarchar(255) NULL,
    [Music] nvarchar(255) NULL,
    [CreateTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Message] (
    [MsId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MeTitle] nvarchar(255) NULL,
    [MeContent] nvarchar(max) NULL,
    [SendUser] int NULL,
    [Gid] int NULL,
    [AcepUser] ntext NULL,
    [IsRead] int NULL,
    [SendDel] int NULL,
    [AcepDel] int NULL,
    [SendTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Music] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MusicName] nvarchar(255) NULL,
    [Singer] nvarchar(255) NULL,
    [MusicUrl] nvarchar(255) NULL,
    [Lyrics] nvarchar(1000) NULL,
    [GID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Photo] (
    [PID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UID] int NULL,
    [GID] int NULL,
    [PhotoURL] nvarchar(255) NULL,
    [PTime] datetime NULL,
    [GCheck] int NULL,
    [CID] int NULL,
    [CTime] datetime NULL,
    [Browse] int NULL,
    [PhotoTitle] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Video] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UID] int NULL,
    [GID] int NULL,
    [VideoTitle] nvarchar(255) NULL,
    [VideoURL] nvarchar(255) NULL,
    [VideoPic] nvarchar(255) NULL,
    [PushTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_VoteRecord] (
    [Rid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Mid] int NULL,
    [Vid] int NULL,
    [UserID] int NULL,
    [RContent] nvarchar(2000) NULL,
    [SelectOption] nvarchar(255) NULL,
    [RTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Vote] (
    [Vid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Gid] int NULL,
    [Mid] int NULL,
    [Vtitle] nvarchar(255) NULL,
    [VOption] ntext NULL,
    [VConfig] ntext NULL,
    [CreateTime] datetime NULL,
    [ExpiredTime] datetime NULL,
    [IsNew] int NULL
)
GO
