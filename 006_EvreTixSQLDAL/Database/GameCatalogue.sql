-- Game portal: game catalogue, regions (Bourn), feedback types
CREATE TABLE [dbo].[ZL_Game_Bourn] (
    [BournId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BournName] nvarchar(255) NULL,
    [Bourncount] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_Class] (
    [GCID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GClassName] nvarchar(255) NULL,
    [G_GroupID] int NULL,
    [G_Class] nvarchar(255) NULL,
    [G_GameVideo] nvarchar(50) NULL,
    [G_Makers] nvarchar(255) NULL,
    [G_Categories] nvarchar(255) NULL,
    [G_Availability] datetime NULL,
    [G_Issue] nvarchar(255) NULL,
    [G_Info] ntext NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_FeedBackType] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TypeName] nvarchar(255) NULL
)
GO
