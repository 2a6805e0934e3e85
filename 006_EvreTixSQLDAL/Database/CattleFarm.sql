-- Cattle farm game: configuration, levels, fertilizer, quarterly grass, plots, cattle, player profile
CREATE TABLE [dbo].[ZL_Bull_Config] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [landconfig] ntext NULL,
    [PetsConfig] ntext NULL,
    [Damage] ntext NULL,
    [Weather] ntext NULL
)
GO
CREATE TABLE [dbo].[ZL_Bull_Exp] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Levelnum] int NULL,
    [ExpNum] int NULL,
    [LevelName] nvarchar(255) NULL
)
GO
CREATE TABLE [dbo].[ZL_Bull_Fertilizer] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FertilizerName] nvarchar(255) NULL,
    [Reduction] int NULL,
    [Price] money NULL,
    [SmallImg] nvarchar(255) NULL,
    [ShowSwf] nvarchar(255) NULL
)
GO
CREATE TABLE [dbo].[ZL_Bull_GrassQuarterly] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GrassID] nvarchar(255) NULL,
    [inClass] int NULL,
    [OrderID] int NULL,
    [sprout] int NULL,
    [leaf] int NULL,
    [mature] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Bull_InfoList] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Gid] int NULL,
    [UserID] int NULL,
    [Grassland] int NULL,
    [Stage] int NULL,
    [PlantTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_Bull_Niu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NiuName] nvarchar(255) NULL,
    [NiuType] int NULL,
    [Appetite] int NULL,
    [BuyMoney] money NULL,
    [Savvy] int NULL,
    [Points] int NULL,
    [Attack] int NULL,
    [Defense] int NULL,
    [Dodge] int NULL,
    [Speed] int NULL,
    [Lucky] int NULL,
    [BigImg] nvarchar(255) NULL,
    [smallImg] nvarchar(255) NULL,
    [Fighting] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Game_GuserInfo] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Uid] int NULL,
    [Gid] int NULL,
    [Rank] int NULL,
    [GrassConfig] ntext NULL,
    [BullConfig] ntext NULL,
    [Warehouse] ntext NULL,
    [Experience] int NULL,
    [RegTime] datetime NULL,
    [Aurum] int NULL,
    [Money] int NULL,
    [Experiential] int NULL,
    [QuestionOne] nvarchar(225) NULL,
    [CustomquestionOne] nvarchar(225) NULL,
    [AnswerOne] nvarchar(225) NULL,
    [Questiontwo] nvarchar(225) NULL,
    [Customquestiontwo] nvarchar(225) NULL,
    [AnswerOnetwo] nvarchar(225) NULL,
    [QuestionOnethree] nvarchar(225) NULL,
    [CustomquestionOnethree] nvarchar(225) NULL,
    [AnswerOnethree] nvarchar(225) NULL,
    [GCheck] int NULL
)
GO
