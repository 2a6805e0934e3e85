-- Video rooms and video recruitment: chat users, paid room items, video resumes, room visitors
CREATE TABLE [dbo].[ZL_CUser] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserName] nvarchar(50) NULL,
    [ChatName] nvarchar(50) NULL,
    [isOnline] bit NULL,
    [sex] varchar(10) NULL,
    [loginTime] datetime NULL
)
GO
-- the insert names the ID, so the key is given by the caller
CREATE TABLE [dbo].[ZL_Room_Object] (
    [ID] int NOT NULL PRIMARY KEY,
    [UserID] int NULL,
    [UserName] nvarchar(255) NULL,
    [ItemsID] int NULL,
    [BuyTime] datetime NULL,
    [IsUse] int NULL,
    [OutTime] datetime NULL
)
GO
CREATE TABLE [dbo].[ZL_VResume] (
    [Mid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserID] int NULL,
    [ComapnyID] int NULL,
    [Start] int NULL,
    [SendVideoUrl] nvarchar(255) NULL,
    [JobID] int NULL,
    [Mtime] datetime NULL
)
GO
CREATE PROCEDURE [dbo].[PR_VResume_GetInsert]
    @Mid int OUTPUT,
    @UserID int = NULL,
    @ComapnyID int = NULL,
    @Start int = NULL,
    @SendVideoUrl nvarchar(255) = NULL,
    @JobID int = NULL,
    @Mtime datetime = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_VResume] ([UserID],[ComapnyID],[Start],[SendVideoUrl],[JobID],[Mtime]) VALUES (@UserID,@ComapnyID,@Start,@SendVideoUrl,@JobID,@Mtime)
    SET @Mid = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_VResume_GetUpdate]
    @Mid int = NULL,
    @UserID int = NULL,
    @ComapnyID int = NULL,
    @Start int = NULL,
    @SendVideoUrl nvarchar(255) = NULL,
    @JobID int = NULL,
    @Mtime datetime = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_VResume] SET [UserID]=@UserID,[ComapnyID]=@ComapnyID,[Start]=@Start,[SendVideoUrl]=@SendVideoUrl,[JobID]=@JobID,[Mtime]=@Mtime WHERE [Mid]=@Mid
END
GO
CREATE PROCEDURE [dbo].[PR_VResume_InsertUpdate]
    @Mid int = NULL,
    @UserID int = NULL,
    @ComapnyID int = NULL,
    @Start int = NULL,
    @SendVideoUrl nvarchar(255) = NULL,
    @JobID int = NULL,
    @Mtime datetime = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_VResume] WHERE [Mid]=@Mid)
        UPDATE [dbo].[ZL_VResume] SET [UserID]=@UserID,[ComapnyID]=@ComapnyID,[Start]=@Start,[SendVideoUrl]=@SendVideoUrl,[JobID]=@JobID,[Mtime]=@Mtime WHERE [Mid]=@Mid
    ELSE
        INSERT INTO [dbo].[ZL_VResume] ([UserID],[ComapnyID],[Start],[SendVideoUrl],[JobID],[Mtime]) VALUES (@UserID,@ComapnyID,@Start,@SendVideoUrl,@JobID,@Mtime)
END
GO
CREATE PROCEDURE [dbo].[PR_VResume_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_VResume] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_VResume_GetSelect]
    @Mid int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_VResume] WHERE [Mid]=@Mid
END
GO
CREATE PROCEDURE [dbo].[PR_VResume_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_VResume]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_VResume_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_VResume]
END
GO
CREATE TABLE [dbo].[ZL_VRoom] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RID] int NULL,
    [UserID] int NULL,
    [ComeTime] datetime NULL,
    [ActionTiem] datetime NULL,
    [IsOut] int NULL,
    [Spack] int NULL
)
GO
CREATE PROCEDURE [dbo].[PR_VRoom_GetInsert]
    @ID int OUTPUT,
    @RID int = NULL,
    @UserID int = NULL,
    @ComeTime datetime = NULL,
    @ActionTiem datetime = NULL,
    @IsOut int = NULL,
    @Spack int = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_VRoom] ([RID],[UserID],[ComeTime],[ActionTiem],[IsOut],[Spack]) VALUES (@RID,@UserID,@ComeTime,@ActionTiem,@IsOut,@Spack)
    SET @ID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_VRoom_GetUpdate]
    @ID int = NULL,
    @RID int = NULL,
    @UserID int = NULL,
    @ComeTime datetime = NULL,
    @ActionTiem datetime = NULL,
    @IsOut int = NULL,
    @Spack int = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_VRoom] SET [RID]=@RID,[UserID]=@UserID,[ComeTime]=@ComeTime,[ActionTiem]=@ActionTiem,[IsOut]=@IsOut,[Spack]=@Spack WHERE [ID]=@ID
END
GO
CREATE PROCEDURE [dbo].[PR_VRoom_InsertUpdate]
    @ID int = NULL,
    @RID int = NULL,
    @UserID int = NULL,
    @ComeTime datetime = NULL,
    @ActionTiem datetime = NULL,
    @IsOut int = NULL,
    @Spack int = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_VRoom] WHERE [ID]=@ID)
        UPDATE [dbo].[ZL_VRoom] SET [RID]=@RID,[UserID]=@UserID,[ComeTime]=@ComeTime,[ActionTiem]=@ActionTiem,[IsOut]=@IsOut,[Spack]=@Spack WHERE [ID]=@ID
    ELSE
        INSERT INTO [dbo].[ZL_VRoom] ([RID],[UserID],[ComeTime],[ActionTiem],[IsOut],[Spack]) VALUES (@RID,@UserID,@ComeTime,@ActionTiem,@IsOut,@Spack)
END
GO
CREATE PROCEDURE [dbo].[PR_VRoom_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_VRoom] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_VRoom_GetSelect]
    @ID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_VRoom] WHERE [ID]=@ID
END
GO
CREATE PROCEDURE [dbo].[PR_VRoom_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_VRoom]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_VRoom_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_VRoom]
END
GO
