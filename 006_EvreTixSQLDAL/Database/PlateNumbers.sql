-- Vehicle plate-number selection: numbers on offer and the applicants who took one (ZL_SUser.SNID)
CREATE TABLE [dbo].[ZL_SNum] (
    [SNID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Num] nvarchar(255) NULL
)
GO
CREATE TABLE [dbo].[ZL_SUser] (
    [su_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SNID] int NULL,
    [Uname] nvarchar(255) NULL,
    [IDType] int NULL,
    [IDnum] nvarchar(255) NULL,
    [VinNum] nvarchar(255) NULL,
    [Invoice] int NULL,
    [InvoiceTime] datetime NULL,
    [jinkou] int NULL,
    [LivingNum] nvarchar(255) NULL,
    [tel] nvarchar(255) NULL,
    [motel] nvarchar(255) NULL,
    [adress] nvarchar(500) NULL,
    [adressgo] nvarchar(500) NULL,
    [postcode] nvarchar(255) NULL,
    [addtime] datetime NULL,
    [endtime] datetime NULL
)
GO
CREATE PROCEDURE [dbo].[PR_SUser_GetInsert]
    @su_id int OUTPUT,
    @SNID int = NULL,
    @Uname nvarchar(255) = NULL,
    @IDType int = NULL,
    @IDnum nvarchar(255) = NULL,
    @VinNum nvarchar(255) = NULL,
    @Invoice int = NULL,
    @InvoiceTime datetime = NULL,
    @jinkou int = NULL,
    @LivingNum nvarchar(255) = NULL,
    @tel nvarchar(255) = NULL,
    @motel nvarchar(255) = NULL,
    @adress nvarchar(500) = NULL,
    @adressgo nvarchar(500) = NULL,
    @postcode nvarchar(255) = NULL,
    @addtime datetime = NULL,
    @endtime datetime = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_SUser] ([SNID],[Uname],[IDType],[IDnum],[VinNum],[Invoice],[InvoiceTime],[jinkou],[LivingNum],[tel],[motel],[adress],[adressgo],[postcode],[addtime],[endtime]) VALUES (@SNID,@Uname,@IDType,@IDnum,@VinNum,@Invoice,@InvoiceTime,@jinkou,@LivingNum,@tel,@motel,@adress,@adressgo,@postcode,@addtime,@endtime)
    SET @su_id = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_SUser_GetUpdate]
    @su_id int = NULL,
    @SNID int = NULL,
    @Uname nvarchar(255) = NULL,
    @IDType int = NULL,
    @IDnum nvarchar(255) = NULL,
    @VinNum nvarchar(255) = NULL,
    @Invoice int = NULL,
    @InvoiceTime datetime = NULL,
    @jinkou int = NULL,
    @LivingNum nvarchar(255) = NULL,
    @tel nvarchar(255) = NULL,
    @motel nvarchar(255) = NULL,
    @adress nvarchar(500) = NULL,
    @adressgo nvarchar(500) = NULL,
    @postcode nvarchar(255) = NULL,
    @addtime datetime = NULL,
    @endtime datetime = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_SUser] SET [SNID]=@SNID,[Uname]=@Uname,[IDType]=@IDType,[IDnum]=@IDnum,[VinNum]=@VinNum,[Invoice]=@Invoice,[InvoiceTime]=@InvoiceTime,[jinkou]=@jinkou,[LivingNum]=@LivingNum,[tel]=@tel,[motel]=@motel,[adress]=@adress,[adressgo]=@adressgo,[postcode]=@postcode,[addtime]=@addtime,[endtime]=@endtime WHERE [su_id]=@su_id
END
GO
CREATE PROCEDURE [dbo].[PR_SUser_InsertUpdate]
    @su_id int = NULL,
    @SNID int = NULL,
    @Uname nvarchar(255) = NULL,
    @IDType int = NULL,
    @IDnum nvarchar(255) = NULL,
    @VinNum nvarchar(255) = NULL,
    @Invoice int = NULL,
    @InvoiceTime datetime = NULL,
    @jinkou int = NULL,
    @LivingNum nvarchar(255) = NULL,
    @tel nvarchar(255) = NULL,
    @motel nvarchar(255) = NULL,
    @adress nvarchar(500) = NULL,
    @adressgo nvarchar(500) = NULL,
    @postcode nvarchar(255) = NULL,
    @addtime datetime = NULL,
    @endtime datetime = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_SUser] WHERE [su_id]=@su_id)
        UPDATE [dbo].[ZL_SUser] SET [SNID]=@SNID,[Uname]=@Uname,[IDType]=@IDType,[IDnum]=@IDnum,[VinNum]=@VinNum,[Invoice]=@Invoice,[InvoiceTime]=@InvoiceTime,[jinkou]=@jinkou,[LivingNum]=@LivingNum,[tel]=@tel,[motel]=@motel,[adress]=@adress,[adressgo]=@adressgo,[postcode]=@postcode,[addtime]=@addtime,[endtime]=@endtime WHERE [su_id]=@su_id
    ELSE
        INSERT INTO [dbo].[ZL_SUser] ([SNID],[Uname],[IDType],[IDnum],[VinNum],[Invoice],[InvoiceTime],[jinkou],[LivingNum],[tel],[motel],[adress],[adressgo],[postcode],[addtime],[endtime]) VALUES (@SNID,@Uname,@IDType,@IDnum,@VinNum,@Invoice,@InvoiceTime,@jinkou,@LivingNum,@tel,@motel,@adress,@adressgo,@postcode,@addtime,@endtime)
END
GO
CREATE PROCEDURE [dbo].[PR_SUser_GetDelete]
    @su_id int
AS
BEGIN
    DELETE FROM [dbo].[ZL_SUser] WHERE [su_id]=@su_id
END
GO
CREATE PROCEDURE [dbo].[PR_SUser_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_SUser] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_SUser_GetSelect]
    @su_id int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_SUser] WHERE [su_id]=@su_id
END
GO
CREATE PROCEDURE [dbo].[PR_SUser_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_SUser]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_SUser_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_SUser]
END
GO
