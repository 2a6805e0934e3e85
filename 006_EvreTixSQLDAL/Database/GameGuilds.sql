-- Game guilds: guilds, members, contribution, finance log, offices and office classes, logins, online presence, friends
CREATE TABLE [dbo].[ZL_Game_Gh] (
    [Gid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Gname] nvarchar(255) NULL,
    [Gmail] nvarchar(255) NULL,
    [GameClass] nvarchar(255) NULL,
    [Glevel] int NULL,
    [Devote] int NULL,
    [bloc] ntext NULL,
    [Gmoney] money NULL,
    [RegUserNum] int NULL,
    [Template] int NULL,
    [Skins] nvarchar(255) NULL,
    [GLogo] nvarchar(255) NULL,
    [Gbanner] nvarchar(255) NULL,
    [GCreateUserID] int NULL,
    [GCheck] int NULL,
    [CreateTime] datetime NULL,
    [FamilyName] nvarchar(255) NULL,
    [Visualize] nvarchar(255) NULL,
    [BelongsGH] int NULL,
    [Describe] nvarchar(1000) NULL,
    [Province] nvarchar(50) NULL,
    [City] nvarchar(50) NULL,
    [Condition] nvarchar(255) NULL,
    [Visit] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_GHUser] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UID] int NULL,
    [AddTime] datetime NULL,
    [GID] int NULL,
    [ExitTime] datetime NULL,
    [Grade] int NULL,
    [Job] int NULL,
    [Dedicative] int NULL,
    [Medal] nvarchar(255) NULL,
    [GCheck] int NULL,
    [Authority] int NULL,
    [GroupID] int NULL,
    [Experiential] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Devote] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UID] int NULL,
    [GID] int NULL,
    [Reason] nvarchar(255) NULL,
    [PusTime] datetime NULL,
    [Score] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Finance] (
    [FinanceId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Gid] int NULL,
    [Sid] int NULL,
    [Uid] int NULL,
    [LTitle] nvarchar(255) NULL,
    [FinanContent] nvarchar(max) NULL,
    [CreateTime] datetime NULL,
    [IsAuditing] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Hailfellow] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UID] int NULL,
    [hailUID] int NULL,
    [hail] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_LastLogin] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserID] int NULL,
    [Gid] int NULL,
    [LoginTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Office] (
    [Oid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OClass] int NULL,
    [OUserID] int NULL,
    [Olevel] int NULL,
    [Gid] int NULL,
    [Permissions] nvarchar(255) NULL,
    [CreateTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_OfficeClass] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CName] nvarchar(50) NULL,
    [CIco] nvarchar(255) NULL,
    [CBackup] nvarchar(500) NULL,
    [GID] int NULL,
    [Permissions] nvarchar(255) NULL,
    [Manageinfo] nvarchar(255) NULL,
    [OfficeNum] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Online] (
    [Oid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Gid] int NULL,
    [Mid] int NULL,
    [UserID] int NULL,
    [OnlineTime] datetime NULL,
    [Location] nvarchar(255) NULL,
    [InTime] datetime NULL
)
GO
