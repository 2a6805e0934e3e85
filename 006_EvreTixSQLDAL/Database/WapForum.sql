-- WAP forum: boards, posts and replies
CREATE TABLE [dbo].[ZL_Wap_Forum_Class] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL,
    [classId] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Wap_Forum_Posts] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [userId] int NULL,
    [title] nvarchar(255) NULL,
    [content] ntext NULL,
    [classId] int NULL,
    [isBest] bit NULL,
    [postTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Wap_Forum_Replies] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [postId] int NULL,
    [title] nvarchar(50) NULL,
    [content] ntext NULL,
    [userId] int NULL,
    [ReTime] datetime NULL
)
GO
