-- Traffic tariff plans: tariff classes and tariff items
CREATE TABLE [dbo].[ZL_S_FloClass] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ClassName] nvarchar(50) NULL,
    [ParentID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_S_Flolar] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Flo_Name] nvarchar(255) NULL,
    [Flo_Price] money NULL,
    [AddTime] datetime NULL,
    [Flo_Type] int NULL,
    [UpdateTimeSet] float NULL,
    [Flo_ClassId] int NULL,
    [Flo_Remark] nvarchar(500) NULL,
    [Flo_img] nvarchar(500) NULL,
    [Flo_Unit] nvarchar(50) NULL,
    [Flo_BookPrice] money NULL,
    [Flo_bookDay] int NULL,
    [Flo_UserType] int NULL,
    [Flo_UserPrice] nvarchar(50) NULL,
    [Flo_FestlPrice] money NULL,
    [Flo_FestPeriod] nvarchar(255) NULL
)
GO
