-- 论坛: 收藏版块, 好友, 短消息, 主题订阅
CREATE TABLE [dbo].[ZL_BBS_FavoriteForums] (
    [FavoriteID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OwnerUserName] nvarchar(50) NULL,
    [ForumID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_FavoriteUsers] (
    [FavoriteID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OwnerUserName] nvarchar(50) NULL,
    [FriendUserName] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_PrivateMessages] (
    [MessageID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SenderUserName] nvarchar(50) NULL,
    [RecipientUserName] nvarchar(50) NULL,
    [Subject] nvarchar(255) NULL,
    [Body] ntext NULL,
    [IsRead] int NULL,
    [IsRecipientDelete] int NULL,
    [IsSenderDelete] int NULL,
    [CreateTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_Subscriptions] (
    [SubscriptionID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ThreadID] int NULL,
    [UserName] nvarchar(50) NULL,
    [Email] nvarchar(255) NULL,
    [SubscriptionDate] datetime NULL
)
GO
