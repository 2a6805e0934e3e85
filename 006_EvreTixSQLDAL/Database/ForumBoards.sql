-- 论坛: 版块分类, 版块, 版块类型, 主题及帖子附属数据
CREATE TABLE [dbo].[ZL_BBS_Groups] (
    [GroupID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GroupName] nvarchar(255) NULL,
    [SortOrder] int NULL,
    [GroupDescription] ntext NULL,
    [ForumColumns] int NULL,
    [Moderated] nvarchar(255) NULL,
    [GID] int NULL,
    [Remarks] nvarchar(255) NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_Forums] (
    [ForumID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GroupID] int NULL,
    [ParentID] int NULL,
    [SortOrder] int NULL,
    [ForumName] nvarchar(255) NULL,
    [Moderated] nvarchar(255) NULL,
    [TotalCategorys] nvarchar(255) NULL,
    [ForumDescription] nvarchar(255) NULL,
    [TodayPosts] int NULL,
    [TotalThreads] int NULL,
    [TotalPosts] int NULL,
    [ForumUrl] nvarchar(255) NULL,
    [IsActive] int NULL,
    [MostRecentThreadID] int NULL,
    [MostRecentPostSubject] nvarchar(255) NULL,
    [MostRecentPostAuthor] nvarchar(50) NULL,
    [MostRecentPostDate] datetime NULL,
    [ForumRules] ntext NULL,
    [ModerateNewThread] int NULL,
    [ModerateNewPost] int NULL,
    [DateCreated] datetime NULL,
    [DisplayMode] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[ZL_BBs_PanblockTypeManage] (
    [Bid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BName] nvarchar(50) NULL,
    [BOrder] int NULL,
    [GID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_Threads] (
    [ThreadID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ForumID] int NULL,
    [ThreadEmoticonID] int NULL,
    [ThreadStyle] nvarchar(255) NULL,
    [Topic] nvarchar(255) NULL,
    [Category] nvarchar(255) NULL,
    [Description] nvarchar(255) NULL,
    [PostAuthor] nvarchar(50) NULL,
    [LastName] nvarchar(50) NULL,
    [PostTime] datetime NULL,
    [LastTime] datetime NULL,
    [LastViewedDate] datetime NULL,
    [IsGood] int NULL,
    [ThreadTop] int NULL,
    [StickyDate] datetime NULL,
    [IsLocked] int NULL,
    [Visible] int NULL,
    [HiddenCount] int NULL,
    [DeletedCount] int NULL,
    [IsVote] int NULL,
    [TotalViews] int NULL,
    [TotalReplies] int NULL,
    [RatingSum] int NULL,
    [TotalRatings] int NULL,
    [ThreadStatus] int NULL,
    [PostCount] int NULL,
    [IsUrlcheck] int NULL,
    [IsEmoticon] int NULL,
    [IsTagResolve] int NULL,
    [ThreadOrder] int NULL,
    [IsThreadRevert] int NULL,
    [IsPersonalsign] int NULL,
    [IsAnonymity] int NULL,
    [IsRobThread] int NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_PostAttachments] (
    [UpFileID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserName] nvarchar(50) NULL,
    [FileName] nvarchar(255) NULL,
    [FileData] image NULL,
    [ContentType] nvarchar(255) NULL,
    [FilePath] nvarchar(255) NULL,
    [ContentSize] int NULL,
    [PostID] int NULL,
    [Description] nvarchar(255) NULL,
    [Created] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_PostEditNotes] (
    [EditNoteID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PostID] int NULL,
    [EditNotes] nvarchar(255) NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_PostTags] (
    [TagID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TagName] nvarchar(255) NULL,
    [IsEnabled] int NULL,
    [TotalPosts] int NULL,
    [MostRecentPostDate] datetime NULL,
    [DateCreated] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_PostInTags] (
    [PostInTagsID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TagID] int NULL,
    [PostID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_ThreadRating] (
    [ThreadRatingID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserName] nvarchar(50) NULL,
    [ThreadID] int NULL,
    [Rating] int NULL,
    [DateCreated] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_Votes] (
    [VotesID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ThreadID] int NULL,
    [IsMultiplePoll] int NULL,
    [Expiry] datetime NULL,
    [Items] ntext NULL,
    [Result] ntext NULL,
    [BallotUserList] ntext NULL,
    [BallotIPList] ntext NULL
)
GO
