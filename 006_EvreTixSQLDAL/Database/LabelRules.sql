-- Template label rules and plugins
CREATE TABLE [dbo].[ZL_LabelJude] (
    [JudeID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Modeltypeinfo] nvarchar(255) NULL,
    [addroot] nvarchar(255) NULL,
    [setroot] nvarchar(255) NULL,
    [Modelvalue] nvarchar(255) NULL,
    [Valueroot] nvarchar(1000) NULL,
    [LabelID] int NULL,
    [IsOpen] int NULL,
    [FalseContent] ntext NULL
)
GO
CREATE PROCEDURE [dbo].[PR_LabelJude_GetInsert]
    @JudeID int = NULL,
    @Modeltypeinfo nvarchar(255) = NULL,
    @addroot nvarchar(255) = NULL,
    @setroot nvarchar(255) = NULL,
    @Modelvalue nvarchar(255) = NULL,
    @Valueroot nvarchar(1000) = NULL,
    @LabelID int = NULL,
    @IsOpen int = NULL,
    @FalseContent ntext = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_LabelJude] ([Modeltypeinfo],[addroot],[setroot],[Modelvalue],[Valueroot],[LabelID],[IsOpen],[FalseContent]) VALUES (@Modeltypeinfo,@addroot,@setroot,@Modelvalue,@Valueroot,@LabelID,@IsOpen,@FalseContent)
END
GO
CREATE PROCEDURE [dbo].[PR_LabelJude_GetUpdate]
    @JudeID int = NULL,
    @Modeltypeinfo nvarchar(255) = NULL,
    @addroot nvarchar(255) = NULL,
    @setroot nvarchar(255) = NULL,
    @Modelvalue nvarchar(255) = NULL,
    @Valueroot nvarchar(1000) = NULL,
    @LabelID int = NULL,
    @IsOpen int = NULL,
    @FalseContent ntext = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_LabelJude] SET [Modeltypeinfo]=@Modeltypeinfo,[addroot]=@addroot,[setroot]=@setroot,[Modelvalue]=@Modelvalue,[Valueroot]=@Valueroot,[LabelID]=@LabelID,[IsOpen]=@IsOpen,[FalseContent]=@FalseContent WHERE [JudeID]=@JudeID
END
GO
CREATE PROCEDURE [dbo].[PR_LabelJude_InsertUpdate]
    @JudeID int = NULL,
    @Modeltypeinfo nvarchar(255) = NULL,
    @addroot nvarchar(255) = NULL,
    @setroot nvarchar(255) = NULL,
    @Modelvalue nvarchar(255) = NULL,
    @Valueroot nvarchar(1000) = NULL,
    @LabelID int = NULL,
    @IsOpen int = NULL,
    @FalseContent ntext = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_LabelJude] WHERE [JudeID]=@JudeID)
        UPDATE [dbo].[ZL_LabelJude] SET [Modeltypeinfo]=@Modeltypeinfo,[addroot]=@addroot,[setroot]=@setroot,[Modelvalue]=@Modelvalue,[Valueroot]=@Valueroot,[LabelID]=@LabelID,[IsOpen]=@IsOpen,[FalseContent]=@FalseContent WHERE [JudeID]=@JudeID
    ELSE
        INSERT INTO [dbo].[ZL_LabelJude] ([Modeltypeinfo],[addroot],[setroot],[Modelvalue],[Valueroot],[LabelID],[IsOpen],[FalseContent]) VALUES (@Modeltypeinfo,@addroot,@setroot,@Modelvalue,@Valueroot,@LabelID,@IsOpen,@FalseContent)
END
GO
CREATE PROCEDURE [dbo].[PR_LabelJude_GetDelete]
    @JudeID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_LabelJude] WHERE [JudeID]=@JudeID
END
GO
CREATE PROCEDURE [dbo].[PR_LabelJude_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_LabelJude] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_LabelJude_GetSelect]
    @JudeID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_LabelJude] WHERE [JudeID]=@JudeID
END
GO
CREATE PROCEDURE [dbo].[PR_LabelJude_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_LabelJude]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_LabelJude_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_LabelJude]
END
GO
CREATE TABLE [dbo].[ZL_Plugins] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Uid] int NULL,
    [Title] nvarchar(255) NULL,
    [Icon] nvarchar(255) NULL,
    [Url] nvarchar(500) NULL,
    [Status] int NULL,
    [UpdateTime] datetime NULL
)
GO
