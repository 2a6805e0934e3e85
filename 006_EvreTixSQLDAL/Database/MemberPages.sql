-- Member pages: skins, layout modules, page signs, URL-rewrite rules
CREATE TABLE [dbo].[ZL_PageSkins] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Stylename] nvarchar(255) NULL,
    [ShowImg] nvarchar(255) NULL,
    [StyleUrl] nvarchar(500) NULL,
    [IsDefault] int NULL,
    [DefaultTemplate] nvarchar(255) NULL,
    [NodeTemplate] nvarchar(255) NULL
)
GO
CREATE TABLE [dbo].[ZL_cut] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Uid] int NULL,
    [Title] nvarchar(50) NULL,
    [Url] nvarchar(50) NULL,
    [PositionTop] int NULL,
    [PositionLeft] int NULL,
    [PositionWidth] int NULL,
    [PositionHeight] int NULL,
    [IsVisble] int NULL,
    [UpdateTime] datetime NULL,
    [PageId] int NULL,
    [MenuID] int NULL,
    [LevelCut] int NULL,
    [VerticalCut] int NULL
)
GO
CREATE TABLE [dbo].[ZL_URLRewriter] (
    [Urid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NodeID] int NULL,
    [Sendto] nvarchar(255) NULL,
    [LookFor] nvarchar(255) NULL,
    [Addtime] datetime NULL,
    [KeyName] nvarchar(100) NULL,
    [UrlGo] int NULL,
    [UserID] int NULL
)
GO
CREATE PROCEDURE [dbo].[PR_URLRewriter_GetInsert]
    @Urid int = NULL,
    @NodeID int = NULL,
    @Sendto nvarchar(255) = NULL,
    @LookFor nvarchar(255) = NULL,
    @Addtime datetime = NULL,
    @KeyName nvarchar(100) = NULL,
    @UrlGo int = NULL,
    @UserID int = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_URLRewriter] ([NodeID],[Sendto],[LookFor],[Addtime],[KeyName],[UrlGo],[UserID]) VALUES (@NodeID,@Sendto,@LookFor,@Addtime,@KeyName,@UrlGo,@UserID)
END
GO
CREATE PROCEDURE [dbo].[PR_URLRewriter_GetUpdate]
    @Urid int = NULL,
    @NodeID int = NULL,
    @Sendto nvarchar(255) = NULL,
    @LookFor nvarchar(255) = NULL,
    @Addtime datetime = NULL,
    @KeyName nvarchar(100) = NULL,
    @UrlGo int = NULL,
    @UserID int = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_URLRewriter] SET [NodeID]=@NodeID,[Sendto]=@Sendto,[LookFor]=@LookFor,[Addtime]=@Addtime,[KeyName]=@KeyName,[UrlGo]=@UrlGo,[UserID]=@UserID WHERE [Urid]=@Urid
END
GO
CREATE PROCEDURE [dbo].[PR_URLRewriter_InsertUpdate]
    @Urid int = NULL,
    @NodeID int = NULL,
    @Sendto nvarchar(255) = NULL,
    @LookFor nvarchar(255) = NULL,
    @Addtime datetime = NULL,
    @KeyName nvarchar(100) = NULL,
    @UrlGo int = NULL,
    @UserID int = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_URLRewriter] WHERE [Urid]=@Urid)
        UPDATE [dbo].[ZL_URLRewriter] SET [NodeID]=@NodeID,[Sendto]=@Sendto,[LookFor]=@LookFor,[Addtime]=@Addtime,[KeyName]=@KeyName,[UrlGo]=@UrlGo,[UserID]=@UserID WHERE [Urid]=@Urid
    ELSE
        INSERT INTO [dbo].[ZL_URLRewriter] ([NodeID],[Sendto],[LookFor],[Addtime],[KeyName],[UrlGo],[UserID]) VALUES (@NodeID,@Sendto,@LookFor,@Addtime,@KeyName,@UrlGo,@UserID)
END
GO
-- one rule per path: the rule with the same LookFor is changed, else a rule is added
CREATE PROCEDURE [dbo].[PR_URLRewriter_InsertUpdate2]
    @Urid int = NULL,
    @NodeID int = NULL,
    @Sendto nvarchar(255) = NULL,
    @LookFor nvarchar(255) = NULL,
    @Addtime datetime = NULL,
    @KeyName nvarchar(100) = NULL,
    @UrlGo int = NULL,
    @UserID int = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_URLRewriter] WHERE [LookFor]=@LookFor)
        UPDATE [dbo].[ZL_URLRewriter] SET [NodeID]=@NodeID,[Sendto]=@Sendto,[LookFor]=@LookFor,[Addtime]=@Addtime,[KeyName]=@KeyName,[UrlGo]=@UrlGo,[UserID]=@UserID WHERE [LookFor]=@LookFor
    ELSE
        INSERT INTO [dbo].[ZL_URLRewriter] ([NodeID],[Sendto],[LookFor],[Addtime],[KeyName],[UrlGo],[UserID]) VALUES (@NodeID,@Sendto,@LookFor,@Addtime,@KeyName,@UrlGo,@UserID)
END
GO
CREATE PROCEDURE [dbo].[PR_URLRewriter_GetDelete]
    @Urid int
AS
BEGIN
    DELETE FROM [dbo].[ZL_URLRewriter] WHERE [Urid]=@Urid
END
GO
CREATE PROCEDURE [dbo].[PR_URLRewriter_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_URLRewriter] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_URLRewriter_GetSelect]
    @Urid int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_URLRewriter] WHERE [Urid]=@Urid
END
GO
-- the member's main rule (the first one that carries his user id); @Urid holds the user id
CREATE PROCEDURE [dbo].[PR_URLRewriter_GetSelectUser]
    @Urid int
AS
BEGIN
    SELECT TOP 1 * FROM [dbo].[ZL_URLRewriter] WHERE [UserID]=@Urid ORDER BY [Urid]
END
GO
CREATE PROCEDURE [dbo].[PR_URLRewriter_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_URLRewriter]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_URLRewriter_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_URLRewriter]
END
GO
CREATE TABLE [dbo].[ZL_PageSign] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Uid] int NULL,
    [Type] int NULL,
    [PageSign] ntext NULL
)
GO
