-- Microblog: categories, comments, posts, member spaces, topics, tags; and the member tables
-- the microblog and WAP pages read (ZL_User, ZL_UserBase, ZL_Frient)
CREATE TABLE [dbo].[ZL_MbClass] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ClassName] nvarchar(255) NULL,
    [Classid] int NULL
)
GO
CREATE TABLE [dbo].[ZL_MbComment] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] int NULL,
    [Content] nvarchar(1000) NULL,
    [ComTime] datetime NULL,
    [TipId] int NULL,
    [Type] int NULL,
    [ToUSerid] int NULL,
    [isRead] int NULL,
    [ParentID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Mbtopic] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ClassID] int NULL,
    [ParentID] int NULL,
    [TopicClass] int NULL,
    [Title] nvarchar(1000) NULL,
    [Inputer] nvarchar(50) NULL,
    [Content] ntext NULL,
    [Recommend] int NULL,
    [Comment] int NULL,
    [Sendto] int NULL,
    [CreateTime] datetime NULL,
    [ChangeTime] datetime NULL,
    [CreateIP] nvarchar(20) NULL,
    [ChangeIP] nvarchar(20) NULL,
    [MbID] int NULL,
    [Start] int NULL,
    [SendType] int NULL,
    [TopicType] int NULL,
    [Elect] int NULL,
    [ForId] int NULL,
    [ForwardTID] int NULL,
    [ImgUrl] nvarchar(500) NULL,
    [isRead] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Microb] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Mbtitle] nvarchar(255) NULL,
    [MbContent] ntext NULL,
    [MbAdd] nvarchar(500) NULL,
    [Keywords] nvarchar(1000) NULL,
    [Record] nvarchar(500) NULL,
    [Description] nvarchar(1000) NULL,
    [Start] int NULL,
    [Attention] int NULL,
    [Comment] int NULL,
    [Reprinted] int NULL,
    [Fans] int NULL,
    [MicroBoUrl] nvarchar(255) NULL,
    [BlogURL] nvarchar(255) NULL,
    [Certification] int NULL,
    [Elect] int NULL,
    [AddTime] datetime NULL,
    [CRemark] nvarchar(500) NULL,
    [ThemeId] nvarchar(500) NULL,
    [Remark] nvarchar(100) NULL,
    [UserId] int NULL,
    [Secrets] nvarchar(255) NULL,
    [Danwei] nvarchar(255) NULL,
    [Bumen] nvarchar(255) NULL,
    [School] nvarchar(255) NULL,
    [Class] nvarchar(255) NULL,
    [BeginTime] nvarchar(50) NULL,
    [EndTime] nvarchar(50) NULL,
    [WorkBegin] nvarchar(50) NULL,
    [WorkEnd] nvarchar(50) NULL,
    [Doman] nvarchar(255) NULL,
    [CommentPrivacy] int NULL,
    [PrivateLetter] int NULL,
    [BiaoQian] nvarchar(1000) NULL
)
GO
CREATE TABLE [dbo].[ZL_MbTheme] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ThemeCon] nvarchar(50) NULL,
    [ClassId] int NULL,
    [Attention] int NULL,
    [Recommon] int NULL,
    [Hot] int NULL,
    [CreateTime] datetime NULL,
    [TopicNum] int NULL,
    [Creater] int NULL,
    [isUse] int NULL,
    [Title] nvarchar(255) NULL,
    [imgUrl] nvarchar(255) NULL
)
GO
CREATE TABLE [dbo].[ZL_User] (
    [UserID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserName] nvarchar(255) NULL,
    [UserPwd] nvarchar(255) NULL,
    [GroupID] int NULL,
    [UserPoint] int NULL
)
GO
CREATE TABLE [dbo].[ZL_UserBase] (
    [UserID] int NOT NULL PRIMARY KEY,
    [UserFace] nvarchar(255) NULL,
    [Province] nvarchar(50) NULL,
    [County] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[ZL_Frient] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserID] int NULL,
    [FriendID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_BiaoQian] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(255) NULL,
    [Count] int NULL,
    [Time] datetime NULL
)
GO
