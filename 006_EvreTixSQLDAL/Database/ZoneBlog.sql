-- Personal zone: blog posts, blog categories, blog replies, status updates
CREATE TABLE [dbo].[ZL_Zone_Log] (
    [GID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GTitle] nvarchar(225) NULL,
    [TitleColor] nvarchar(50) NULL,
    [GContent] ntext NULL,
    [AddTime] datetime NULL,
    [UpdateTime] datetime NULL,
    [GroupID] int NULL,
    [Permissions] int NULL,
    [UserID] int NULL,
    [ClickNum] int NULL,
    [Tags] nvarchar(225) NULL,
    [LogUser] nvarchar(225) NULL
)
GO
CREATE TABLE [dbo].[ZL_Zone_LogCategories] (
    [GID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GName] nvarchar(50) NULL,
    [GUserID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Zone_LogReply] (
    [RID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RTitle] nvarchar(500) NULL,
    [RContent] ntext NULL,
    [AddTime] datetime NULL,
    [UserName] nvarchar(50) NULL,
    [UserID] int NULL,
    [RLID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Zone_State] (
    [MID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserID] int NULL,
    [StateContent] nvarchar(1000) NULL,
    [AddTime] datetime NULL,
    [ReplyID] int NULL,
    [ConType] int NULL
)
GO
