-- Keyword bid-ranking: applications and qualification/price ranks
CREATE TABLE [dbo].[ZL_Bid_Application] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [keyword] nvarchar(255) NULL,
    [Qualify] int NULL,
    [Website] int NULL,
    [Life] int NULL,
    [PayTime] datetime NULL,
    [Payment] nvarchar(255) NULL,
    [UserID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_Bid_Rank] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Bname] nvarchar(255) NULL,
    [MinQuali] int NULL,
    [MaxQuali] int NULL,
    [price] nvarchar(255) NULL,
    [remark] ntext NULL,
    [Offers] nvarchar(255) NULL
)
GO
