-- Personal zone: gifts between members, gift catalogue, polls and poll records
CREATE TABLE [dbo].[ZL_Zone_Gift] (
    [GID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PID] int NULL,
    [GiftUserID] int NULL,
    [AcceptedUserID] int NULL,
    [GiftTime] datetime NULL,
    [GiftContent] nvarchar(1000) NULL
)
GO
CREATE TABLE [dbo].[ZL_Zone_Present] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PresentName] nvarchar(50) NULL,
    [PresentType] int NULL,
    [PresentWorth] money NULL,
    [PresentImg] nvarchar(255) NULL,
    [AddTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Zone_Vote] (
    [VID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [VoteTitle] nvarchar(500) NULL,
    [EndTime] datetime NULL,
    [VoteType] int NULL,
    [VoteResults] ntext NULL,
    [VoteXML] ntext NULL,
    [VoteDescription] ntext NULL,
    [UserID] int NULL,
    [AddTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Zone_VoteRecord] (
    [VRID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserID] int NULL,
    [VID] int NULL,
    [RID] int NULL,
    [AddTime] datetime NULL,
    [RContent] nvarchar(2000) NULL
)
GO
