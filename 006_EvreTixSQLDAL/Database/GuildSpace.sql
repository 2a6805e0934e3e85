-- Game guilds: space settings, decoration items, space templates, skins and skin classes
CREATE TABLE [dbo].[ZL_Game_Skins] (
    [Sid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SName] nvarchar(255) NULL,
    [GroupID] int NULL,
    [SCount] nvarchar(max) NULL,
    [IsAuditing] int NULL,
    [Thumbnail] nvarchar(255) NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_SkinsClass] (
    [GSID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GName] nvarchar(255) NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Space] (
    [Sid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SpaceClass] int NULL,
    [Gid] int NULL,
    [Sfunction] ntext NULL,
    [Stemplate] int NULL,
    [Dress] int NULL,
    [UserDress] int NULL,
    [MasterID] int NULL,
    [ReadPassword] nvarchar(50) NULL,
    [ManagePassword] nvarchar(50) NULL,
    [SpaceConfig] nvarchar(2000) NULL,
    [CreateTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_SpaceDress] (
    [Did] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Dname] nvarchar(255) NULL,
    [DUserGroup] int NULL,
    [DTemplate] int NULL,
    [Dimg] nvarchar(255) NULL,
    [Dmoney] money NULL,
    [Datetime] datetime NULL,
    [ExTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_SpaceTemplate] (
    [STID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [STitle] nvarchar(255) NULL,
    [Mid] int NULL,
    [Sid] int NULL,
    [SType] int NULL,
    [NotUse] int NULL,
    [Template] ntext NULL
)
GO
