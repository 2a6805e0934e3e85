-- Shop: product attribute classes, dealer regions and commission, SMS checks
-- top-level classes have ParentID 0, colour and size classes hang below them
CREATE TABLE [dbo].[ZL_ComponentClass] (
    [ClassID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ClassTitle] nvarchar(50) NULL,
    [ParentID] int NULL,
    [explain] nvarchar(200) NULL,
    [OrderNum] int NULL
)
GO
CREATE PROCEDURE [dbo].[PR_ComClassManage_GetSelect]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_ComponentClass] WHERE [ParentID]=0 ORDER BY [OrderNum]
END
GO
-- the largest id among the top-level classes
CREATE PROCEDURE [dbo].[PR_ComClassManage_GetMax]
AS
BEGIN
    SELECT MAX([ClassID]) FROM [dbo].[ZL_ComponentClass] WHERE [ParentID]=0
END
GO
CREATE PROCEDURE [dbo].[PR_ComClassManage_GetInsert]
    @ClassTitle nvarchar(50) = NULL,
    @ParentID int = NULL,
    @explain nvarchar(200) = NULL,
    @OrderNum int = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_ComponentClass] ([ClassTitle],[ParentID],[explain],[OrderNum]) VALUES (@ClassTitle,@ParentID,@explain,@OrderNum)
END
GO
-- a dealer's new region row waits with State 0 until it is approved
CREATE TABLE [dbo].[ZL_IntoPage] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserID] int NULL,
    [GroupID] int NULL,
    [Time] datetime NULL,
    [Dicname] nvarchar(50) NULL,
    [Shi] nvarchar(50) NULL,
    [Xian] nvarchar(50) NULL,
    [XianB] nvarchar(50) NULL,
    [DicnameSale] money NULL DEFAULT 0,
    [Ratio] float NULL DEFAULT 0,
    [State] int NULL DEFAULT 0,
    [lastDivideTime] datetime NULL,
    [Image] nvarchar(255) NULL
)
GO
-- marks the time of the latest division on the approved dealers
CREATE PROCEDURE [dbo].[PR_IntoPage_Update]
AS
BEGIN
    UPDATE [dbo].[ZL_IntoPage] SET [lastDivideTime]=GETDATE() WHERE [State]=1
END
GO
CREATE TABLE [dbo].[ZL_MobileSMS] (
    [MessageId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SendMessageTime] datetime NULL,
    [orderListID] nvarchar(50) NULL,
    [userId] int NULL
)
GO
