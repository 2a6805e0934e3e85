-- 论坛: 角色, 版块权限, 等级, 声望, 用户激活, 在线用户
CREATE TABLE [dbo].[ZL_BBS_Roles] (
    [RoleID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(255) NULL,
    [Description] nvarchar(255) NULL,
    [RoleMaxFileSize] int NULL,
    [RoleMaxPostAttachmentsSize] int NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_ForumPermissions] (
    [ForumPermissionsID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ForumID] int NULL,
    [RoleID] int NULL,
    [PermissionView] int NULL,
    [PermissionRead] int NULL,
    [PermissionPost] int NULL,
    [PermissionReply] int NULL,
    [PermissionEdit] int NULL,
    [PermissionDelete] int NULL,
    [PermissionCreatePoll] int NULL,
    [PermissionVote] int NULL,
    [PermissionAttachment] int NULL,
    [PermissionManage] int NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_Ranks] (
    [RankID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RoleID] int NULL,
    [RankName] nvarchar(255) NULL,
    [PostingCountMin] int NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_Reputation] (
    [ReputationID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Reputation] int NULL,
    [CommentFor] nvarchar(50) NULL,
    [CommentBy] nvarchar(50) NULL,
    [Comment] ntext NULL,
    [IPAddress] nvarchar(50) NULL,
    [DateCreated] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_UserActivation] (
    [UserActivationID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ActivationKey] nvarchar(50) NULL,
    [UserName] nvarchar(50) NULL,
    [Email] nvarchar(255) NULL,
    [DateCreated] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_UserOnline] (
    [UserOnlineID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ForumID] int NULL,
    [SessionID] nvarchar(255) NULL,
    [UserName] nvarchar(50) NULL,
    [IPAddress] nvarchar(50) NULL,
    [IsInvisible] int NULL,
    [ForumName] nvarchar(255) NULL,
    [ThreadID] int NULL,
    [Topic] nvarchar(255) NULL,
    [ComeTime] datetime NULL,
    [LastTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_Users] (
    [UserID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserName] nvarchar(255) NULL,
    [UserPassword] nvarchar(255) NULL,
    [UserSex] int NULL,
    [UserRoleID] int NULL,
    [UserAccountStatus] int NULL,
    [ModerationLevel] int NULL,
    [UserEmail] nvarchar(255) NULL,
    [PasswordQuestion] nvarchar(255) NULL,
    [PasswordAnswer] nvarchar(255) NULL,
    [WebAddress] nvarchar(255) NULL,
    [WebLog] nvarchar(255) NULL,
    [WebGallery] nvarchar(255) NULL,
    [UserRank] nvarchar(255) NULL,
    [Birthday] datetime NULL,
    [NewMessage] int NULL,
    [TotalPosts] int NULL,
    [UserMoney] int NULL,
    [Experience] int NULL,
    [UserFaceUrl] nvarchar(255) NULL,
    [UserRegisterIP] nvarchar(255) NULL,
    [UserActivityIP] nvarchar(255) NULL,
    [UserRegisterTime] datetime NULL,
    [UserPostTime] datetime NULL,
    [UserActivityTime] datetime NULL,
    [ReferrerName] nvarchar(255) NULL,
    [RealName] nvarchar(255) NULL,
    [Occupation] nvarchar(255) NULL,
    [Address] nvarchar(255) NULL,
    [QQ] nvarchar(255) NULL,
    [ICQ] nvarchar(255) NULL,
    [AIM] nvarchar(255) NULL,
    [MSN] nvarchar(255) NULL,
    [Yahoo] nvarchar(255) NULL,
    [Skype] nvarchar(255) NULL,
    [Interests] ntext NULL,
    [UserMate] nvarchar(255) NULL,
    [UserTitle] nvarchar(255) NULL,
    [Reputation] int NULL,
    [UserActivityDay] int NULL,
    [BankMoney] int NULL,
    [BankDate] datetime NULL,
    [UserSign] ntext NULL,
    [UserBio] ntext NULL,
    [UserNote] ntext NULL
)
GO
