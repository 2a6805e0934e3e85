-- Site children: child-site registry (ZL_SiteChild) and child-site access credentials (ZL_SitePas;
-- its procedures are named PR_SitePa_*, SD_SitePas.GetSelectSID reads the table as ZL_SitePas)
CREATE TABLE [dbo].[ZL_SiteChild] (
    [S_ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SiteNum] nvarchar(1000) NULL,
    [SiteName] nvarchar(255) NULL,
    [Pname] nvarchar(255) NULL,
    [tel] nvarchar(255) NULL,
    [SiteAdd] nvarchar(255) NULL,
    [states] int NULL
)
GO
CREATE PROCEDURE [dbo].[PR_SiteChild_GetInsert]
    @S_ID int OUTPUT,
    @SiteNum nvarchar(1000) = NULL,
    @SiteName nvarchar(255) = NULL,
    @Pname nvarchar(255) = NULL,
    @tel nvarchar(255) = NULL,
    @SiteAdd nvarchar(255) = NULL,
    @states int = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_SiteChild] ([SiteNum],[SiteName],[Pname],[tel],[SiteAdd],[states]) VALUES (@SiteNum,@SiteName,@Pname,@tel,@SiteAdd,@states)
    SET @S_ID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_SiteChild_GetUpdate]
    @S_ID int = NULL,
    @SiteNum nvarchar(1000) = NULL,
    @SiteName nvarchar(255) = NULL,
    @Pname nvarchar(255) = NULL,
    @tel nvarchar(255) = NULL,
    @SiteAdd nvarchar(255) = NULL,
    @states int = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_SiteChild] SET [SiteNum]=@SiteNum,[SiteName]=@SiteName,[Pname]=@Pname,[tel]=@tel,[SiteAdd]=@SiteAdd,[states]=@states WHERE [S_ID]=@S_ID
END
GO
CREATE PROCEDURE [dbo].[PR_SiteChild_InsertUpdate]
    @S_ID int = NULL,
    @SiteNum nvarchar(1000) = NULL,
    @SiteName nvarchar(255) = NULL,
    @Pname nvarchar(255) = NULL,
    @tel nvarchar(255) = NULL,
    @SiteAdd nvarchar(255) = NULL,
    @states int = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_SiteChild] WHERE [S_ID]=@S_ID)
        UPDATE [dbo].[ZL_SiteChild] SET [SiteNum]=@SiteNum,[SiteName]=@SiteName,[Pname]=@Pname,[tel]=@tel,[SiteAdd]=@SiteAdd,[states]=@states WHERE [S_ID]=@S_ID
    ELSE
        INSERT INTO [dbo].[ZL_SiteChild] ([SiteNum],[SiteName],[Pname],[tel],[SiteAdd],[states]) VALUES (@SiteNum,@SiteName,@Pname,@tel,@SiteAdd,@states)
END
GO
CREATE PROCEDURE [dbo].[PR_SiteChild_GetDelete]
    @S_ID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_SiteChild] WHERE [S_ID]=@S_ID
END
GO
CREATE PROCEDURE [dbo].[PR_SiteChild_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_SiteChild] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_SiteChild_GetSelect]
    @S_ID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_SiteChild] WHERE [S_ID]=@S_ID
END
GO
CREATE PROCEDURE [dbo].[PR_SiteChild_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_SiteChild]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_SiteChild_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_SiteChild]
END
GO
CREATE TABLE [dbo].[ZL_SitePas] (
    [P_ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [S_ID] int NULL,
    [SiteIP] nvarchar(255) NULL,
    [SiteAccount] nvarchar(255) NULL,
    [SitePas] nvarchar(500) NULL,
    [addTime] datetime NULL,
    [endTime] datetime NULL,
    [states] int NULL,
    [PasType] int NULL,
    [Pas] nvarchar(500) NULL
)
GO
CREATE PROCEDURE [dbo].[PR_SitePa_GetInsert]
    @P_ID int OUTPUT,
    @S_ID int = NULL,
    @SiteIP nvarchar(255) = NULL,
    @SiteAccount nvarchar(255) = NULL,
    @SitePas nvarchar(500) = NULL,
    @addTime datetime = NULL,
    @endTime datetime = NULL,
    @states int = NULL,
    @PasType int = NULL,
    @Pas nvarchar(500) = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_SitePas] ([S_ID],[SiteIP],[SiteAccount],[SitePas],[addTime],[endTime],[states],[PasType],[Pas]) VALUES (@S_ID,@SiteIP,@SiteAccount,@SitePas,@addTime,@endTime,@states,@PasType,@Pas)
    SET @P_ID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_SitePa_GetUpdate]
    @P_ID int = NULL,
    @S_ID int = NULL,
    @SiteIP nvarchar(255) = NULL,
    @SiteAccount nvarchar(255) = NULL,
    @SitePas nvarchar(500) = NULL,
    @addTime datetime = NULL,
    @endTime datetime = NULL,
    @states int = NULL,
    @PasType int = NULL,
    @Pas nvarchar(500) = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_SitePas] SET [S_ID]=@S_ID,[SiteIP]=@SiteIP,[SiteAccount]=@SiteAccount,[SitePas]=@SitePas,[addTime]=@addTime,[endTime]=@endTime,[states]=@states,[PasType]=@PasType,[Pas]=@Pas WHERE [P_ID]=@P_ID
END
GO
CREATE PROCEDURE [dbo].[PR_SitePa_InsertUpdate]
    @P_ID int = NULL,
    @S_ID int = NULL,
    @SiteIP nvarchar(255) = NULL,
    @SiteAccount nvarchar(255) = NULL,
    @SitePas nvarchar(500) = NULL,
    @addTime datetime = NULL,
    @endTime datetime = NULL,
    @states int = NULL,
    @PasType int = NULL,
    @Pas nvarchar(500) = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_SitePas] WHERE [P_ID]=@P_ID)
        UPDATE [dbo].[ZL_SitePas] SET [S_ID]=@S_ID,[SiteIP]=@SiteIP,[SiteAccount]=@SiteAccount,[SitePas]=@SitePas,[addTime]=@addTime,[endTime]=@endTime,[states]=@states,[PasType]=@PasType,[Pas]=@Pas WHERE [P_ID]=@P_ID
    ELSE
        INSERT INTO [dbo].[ZL_SitePas] ([S_ID],[SiteIP],[SiteAccount],[SitePas],[addTime],[endTime],[states],[PasType],[Pas]) VALUES (@S_ID,@SiteIP,@SiteAccount,@SitePas,@addTime,@endTime,@states,@PasType,@Pas)
END
GO
CREATE PROCEDURE [dbo].[PR_SitePa_GetDelete]
    @P_ID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_SitePas] WHERE [P_ID]=@P_ID
END
GO
CREATE PROCEDURE [dbo].[PR_SitePa_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_SitePas] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_SitePa_GetSelect]
    @P_ID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_SitePas] WHERE [P_ID]=@P_ID
END
GO
CREATE PROCEDURE [dbo].[PR_SitePa_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_SitePas]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_SitePa_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_SitePas]
END
GO
