-- 论坛: 广告, 广告样式, 广告类型, 自定义广告
-- AdvStyleID 由调用方给出 (INSERT 写入该列), 故不是自增列
CREATE TABLE [dbo].[ZL_BBS_AdvStyle] (
    [AdvStyleID] int NOT NULL PRIMARY KEY,
    [AdvStyleName] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_AdvType] (
    [AdvTypeID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AdvTypeName] ntext NULL,
    [AdvTypeIntro] ntext NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_Advertisements] (
    [AdvertisementID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Body] ntext NULL,
    [ExpireDate] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_CustomAds] (
    [AdsID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DisplayOrder] int NULL,
    [IsUse] int NULL,
    [TypeID] int NULL,
    [Title] nvarchar(2000) NULL,
    [StyleID] int NULL,
    [BeginTime] datetime NULL,
    [EndTime] datetime NULL,
    [RunningRangeIDs] nvarchar(2000) NULL,
    [HtmlString] nvarchar(2000) NULL,
    [Location] int NULL
)
GO
