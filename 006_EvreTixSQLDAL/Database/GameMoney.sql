-- Game money: merchants (GM_User), game servers (GM_Area) and their game links, recharge orders (GM_Pay),
-- platform cards, balances, payouts to merchants and the queue of SQL to run on game servers
CREATE TABLE [dbo].[GM_User] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [tradeName] nvarchar(50) NULL,
    [password] nvarchar(50) NULL,
    [tradeBank] nvarchar(500) NULL,
    [bankFullName] nvarchar(500) NULL,
    [bankAccount] nvarchar(50) NULL,
    [E_Mail] nvarchar(500) NULL,
    [tradeGName] nvarchar(50) NULL,
    [Website_address] nvarchar(500) NULL,
    [TrueName] nvarchar(50) NULL,
    [IDCardNO] nvarchar(50) NULL,
    [phone] nvarchar(50) NULL,
    [QQNum] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[GM_Area] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [gID] int NULL,
    [areaName] nvarchar(50) NULL,
    [serverIP] nvarchar(50) NULL,
    [commPort] nvarchar(50) NULL,
    [commPwd] nvarchar(50) NULL,
    [exchangeScale] int NULL,
    [reward] text NULL,
    [GMID] int NULL,
    [Sqlstr] ntext NULL,
    [Rules] ntext NULL,
    [coinName] nvarchar(50) NULL,
    [PointMax] int NULL,
    [Condition] int NULL
)
GO
CREATE TABLE [dbo].[GM_Game_Area] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [aID] int NULL,
    [gID] int NULL
)
GO
CREATE TABLE [dbo].[ZL_GM_Balance] (
    [B_ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [userID] int NULL,
    [userName] nvarchar(50) NULL,
    [BalMoney] money NULL,
    [BalTime] datetime NULL,
    [BalRemark] ntext NULL,
    [BalCount] int NULL
)
GO
CREATE PROCEDURE [dbo].[PR_GM_Balance_GetInsert]
    @B_ID int OUTPUT,
    @userID int = NULL,
    @userName nvarchar(50) = NULL,
    @BalMoney money = NULL,
    @BalTime datetime = NULL,
    @BalRemark ntext = NULL,
    @BalCount int = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_GM_Balance] ([userID],[userName],[BalMoney],[BalTime],[BalRemark],[BalCount]) VALUES (@userID,@userName,@BalMoney,@BalTime,@BalRemark,@BalCount)
    SET @B_ID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Balance_GetUpdate]
    @B_ID int = NULL,
    @userID int = NULL,
    @userName nvarchar(50) = NULL,
    @BalMoney money = NULL,
    @BalTime datetime = NULL,
    @BalRemark ntext = NULL,
    @BalCount int = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_GM_Balance] SET [userID]=@userID,[userName]=@userName,[BalMoney]=@BalMoney,[BalTime]=@BalTime,[BalRemark]=@BalRemark,[BalCount]=@BalCount WHERE [B_ID]=@B_ID
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Balance_InsertUpdate]
    @B_ID int = NULL,
    @userID int = NULL,
    @userName nvarchar(50) = NULL,
    @BalMoney money = NULL,
    @BalTime datetime = NULL,
    @BalRemark ntext = NULL,
    @BalCount int = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_GM_Balance] WHERE [B_ID]=@B_ID)
        UPDATE [dbo].[ZL_GM_Balance] SET [userID]=@userID,[userName]=@userName,[BalMoney]=@BalMoney,[BalTime]=@BalTime,[BalRemark]=@BalRemark,[BalCount]=@BalCount WHERE [B_ID]=@B_ID
    ELSE
        INSERT INTO [dbo].[ZL_GM_Balance] ([userID],[userName],[BalMoney],[BalTime],[BalRemark],[BalCount]) VALUES (@userID,@userName,@BalMoney,@BalTime,@BalRemark,@BalCount)
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Balance_GetDelete]
    @B_ID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_GM_Balance] WHERE [B_ID]=@B_ID
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Balance_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_GM_Balance] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Balance_GetSelect]
    @B_ID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GM_Balance] WHERE [B_ID]=@B_ID
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Balance_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_GM_Balance]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Balance_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GM_Balance]
END
GO
CREATE TABLE [dbo].[GM_Pay] (
    [PayID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [paymentNum] nvarchar(50) NULL,
    [payPlatID] int NULL,
    [GameID] int NULL,
    [AreaID] int NULL,
    [CardNum] nvarchar(500) NULL,
    [Money] float NULL,
    [IsSend] int NULL,
    [IsChange] int NULL,
    [GameUser] nvarchar(50) NULL,
    [GMID] int NULL,
    [Points] int NULL,
    [PayTime] datetime NULL,
    [GamePort] int NULL,
    [GameIP] nvarchar(50) NULL,
    [Status] int NULL,
    [IsHidden] int NULL,
    [Ismobile] int NULL,
    [Mobile] nvarchar(255) NULL,
    [Post_x] nvarchar(255) NULL
)
GO
CREATE PROCEDURE [dbo].[PR_GM_Pay_GetInsert]
    @PayID int OUTPUT,
    @paymentNum nvarchar(50) = NULL,
    @payPlatID int = NULL,
    @GameID int = NULL,
    @AreaID int = NULL,
    @CardNum nvarchar(500) = NULL,
    @Money float = NULL,
    @IsSend int = NULL,
    @IsChange int = NULL,
    @GameUser nvarchar(50) = NULL,
    @GMID int = NULL,
    @Points int = NULL,
    @PayTime datetime = NULL,
    @GamePort int = NULL,
    @GameIP nvarchar(50) = NULL,
    @Status int = NULL,
    @IsHidden int = NULL,
    @Ismobile int = NULL,
    @Mobile nvarchar(255) = NULL,
    @Post_x nvarchar(255) = NULL
AS
BEGIN
    INSERT INTO [dbo].[GM_Pay] ([paymentNum],[payPlatID],[GameID],[AreaID],[CardNum],[Money],[IsSend],[IsChange],[GameUser],[GMID],[Points],[PayTime],[GamePort],[GameIP],[Status],[IsHidden],[Ismobile],[Mobile],[Post_x]) VALUES (@paymentNum,@payPlatID,@GameID,@AreaID,@CardNum,@Money,@IsSend,@IsChange,@GameUser,@GMID,@Points,@PayTime,@GamePort,@GameIP,@Status,@IsHidden,@Ismobile,@Mobile,@Post_x)
    SET @PayID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Pay_GetUpdate]
    @PayID int = NULL,
    @paymentNum nvarchar(50) = NULL,
    @payPlatID int = NULL,
    @GameID int = NULL,
    @AreaID int = NULL,
    @CardNum nvarchar(500) = NULL,
    @Money float = NULL,
    @IsSend int = NULL,
    @IsChange int = NULL,
    @GameUser nvarchar(50) = NULL,
    @GMID int = NULL,
    @Points int = NULL,
    @PayTime datetime = NULL,
    @GamePort int = NULL,
    @GameIP nvarchar(50) = NULL,
    @Status int = NULL,
    @IsHidden int = NULL,
    @Ismobile int = NULL,
    @Mobile nvarchar(255) = NULL,
    @Post_x nvarchar(255) = NULL
AS
BEGIN
    UPDATE [dbo].[GM_Pay] SET [paymentNum]=@paymentNum,[payPlatID]=@payPlatID,[GameID]=@GameID,[AreaID]=@AreaID,[CardNum]=@CardNum,[Money]=@Money,[IsSend]=@IsSend,[IsChange]=@IsChange,[GameUser]=@GameUser,[GMID]=@GMID,[Points]=@Points,[PayTime]=@PayTime,[GamePort]=@GamePort,[GameIP]=@GameIP,[Status]=@Status,[IsHidden]=@IsHidden,[Ismobile]=@Ismobile,[Mobile]=@Mobile,[Post_x]=@Post_x WHERE [PayID]=@PayID
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Pay_InsertUpdate]
    @PayID int = NULL,
    @paymentNum nvarchar(50) = NULL,
    @payPlatID int = NULL,
    @GameID int = NULL,
    @AreaID int = NULL,
    @CardNum nvarchar(500) = NULL,
    @Money float = NULL,
    @IsSend int = NULL,
    @IsChange int = NULL,
    @GameUser nvarchar(50) = NULL,
    @GMID int = NULL,
    @Points int = NULL,
    @PayTime datetime = NULL,
    @GamePort int = NULL,
    @GameIP nvarchar(50) = NULL,
    @Status int = NULL,
    @IsHidden int = NULL,
    @Ismobile int = NULL,
    @Mobile nvarchar(255) = NULL,
    @Post_x nvarchar(255) = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[GM_Pay] WHERE [PayID]=@PayID)
        UPDATE [dbo].[GM_Pay] SET [paymentNum]=@paymentNum,[payPlatID]=@payPlatID,[GameID]=@GameID,[AreaID]=@AreaID,[CardNum]=@CardNum,[Money]=@Money,[IsSend]=@IsSend,[IsChange]=@IsChange,[GameUser]=@GameUser,[GMID]=@GMID,[Points]=@Points,[PayTime]=@PayTime,[GamePort]=@GamePort,[GameIP]=@GameIP,[Status]=@Status,[IsHidden]=@IsHidden,[Ismobile]=@Ismobile,[Mobile]=@Mobile,[Post_x]=@Post_x WHERE [PayID]=@PayID
    ELSE
        INSERT INTO [dbo].[GM_Pay] ([paymentNum],[payPlatID],[GameID],[AreaID],[CardNum],[Money],[IsSend],[IsChange],[GameUser],[GMID],[Points],[PayTime],[GamePort],[GameIP],[Status],[IsHidden],[Ismobile],[Mobile],[Post_x]) VALUES (@paymentNum,@payPlatID,@GameID,@AreaID,@CardNum,@Money,@IsSend,@IsChange,@GameUser,@GMID,@Points,@PayTime,@GamePort,@GameIP,@Status,@IsHidden,@Ismobile,@Mobile,@Post_x)
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Pay_GetDelete]
    @PayID int
AS
BEGIN
    DELETE FROM [dbo].[GM_Pay] WHERE [PayID]=@PayID
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Pay_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[GM_Pay] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Pay_GetSelect]
    @PayID int
AS
BEGIN
    SELECT * FROM [dbo].[GM_Pay] WHERE [PayID]=@PayID
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Pay_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[GM_Pay]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_GM_Pay_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[GM_Pay]
END
GO
CREATE TABLE [dbo].[ZL_GM_PayToGM] (
    [PT_ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [userID] int NULL,
    [userName] nvarchar(50) NULL,
    [almoney] money NULL,
    [nonemoney] money NULL,
    [payTime] datetime NULL
)
GO
CREATE PROCEDURE [dbo].[PR_GM_PayToGM_GetInsert]
    @PT_ID int OUTPUT,
    @userID int = NULL,
    @userName nvarchar(50) = NULL,
    @almoney money = NULL,
    @nonemoney money = NULL,
    @payTime datetime = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_GM_PayToGM] ([userID],[userName],[almoney],[nonemoney],[payTime]) VALUES (@userID,@userName,@almoney,@nonemoney,@payTime)
    SET @PT_ID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_GM_PayToGM_GetUpdate]
    @PT_ID int = NULL,
    @userID int = NULL,
    @userName nvarchar(50) = NULL,
    @almoney money = NULL,
    @nonemoney money = NULL,
    @payTime datetime = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_GM_PayToGM] SET [userID]=@userID,[userName]=@userName,[almoney]=@almoney,[nonemoney]=@nonemoney,[payTime]=@payTime WHERE [PT_ID]=@PT_ID
END
GO
CREATE PROCEDURE [dbo].[PR_GM_PayToGM_InsertUpdate]
    @PT_ID int = NULL,
    @userID int = NULL,
    @userName nvarchar(50) = NULL,
    @almoney money = NULL,
    @nonemoney money = NULL,
    @payTime datetime = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_GM_PayToGM] WHERE [PT_ID]=@PT_ID)
        UPDATE [dbo].[ZL_GM_PayToGM] SET [userID]=@userID,[userName]=@userName,[almoney]=@almoney,[nonemoney]=@nonemoney,[payTime]=@payTime WHERE [PT_ID]=@PT_ID
    ELSE
        INSERT INTO [dbo].[ZL_GM_PayToGM] ([userID],[userName],[almoney],[nonemoney],[payTime]) VALUES (@userID,@userName,@almoney,@nonemoney,@payTime)
END
GO
CREATE PROCEDURE [dbo].[PR_GM_PayToGM_GetDelete]
    @PT_ID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_GM_PayToGM] WHERE [PT_ID]=@PT_ID
END
GO
CREATE PROCEDURE [dbo].[PR_GM_PayToGM_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_GM_PayToGM] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_GM_PayToGM_GetSelect]
    @PT_ID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GM_PayToGM] WHERE [PT_ID]=@PT_ID
END
GO
CREATE PROCEDURE [dbo].[PR_GM_PayToGM_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_GM_PayToGM]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_GM_PayToGM_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GM_PayToGM]
END
GO
CREATE TABLE [dbo].[ZL_GM_platCard] (
    [platCardID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [platClass] int NULL,
    [cardno] nvarchar(50) NULL,
    [cardName] nvarchar(50) NULL,
    [faceno] nvarchar(500) NULL
)
GO
CREATE PROCEDURE [dbo].[PR_GM_platCard_GetInsert]
    @platCardID int OUTPUT,
    @platClass int = NULL,
    @cardno nvarchar(50) = NULL,
    @cardName nvarchar(50) = NULL,
    @faceno nvarchar(500) = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_GM_platCard] ([platClass],[cardno],[cardName],[faceno]) VALUES (@platClass,@cardno,@cardName,@faceno)
    SET @platCardID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_GM_platCard_GetUpdate]
    @platCardID int = NULL,
    @platClass int = NULL,
    @cardno nvarchar(50) = NULL,
    @cardName nvarchar(50) = NULL,
    @faceno nvarchar(500) = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_GM_platCard] SET [platClass]=@platClass,[cardno]=@cardno,[cardName]=@cardName,[faceno]=@faceno WHERE [platCardID]=@platCardID
END
GO
CREATE PROCEDURE [dbo].[PR_GM_platCard_InsertUpdate]
    @platCardID int = NULL,
    @platClass int = NULL,
    @cardno nvarchar(50) = NULL,
    @cardName nvarchar(50) = NULL,
    @faceno nvarchar(500) = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_GM_platCard] WHERE [platCardID]=@platCardID)
        UPDATE [dbo].[ZL_GM_platCard] SET [platClass]=@platClass,[cardno]=@cardno,[cardName]=@cardName,[faceno]=@faceno WHERE [platCardID]=@platCardID
    ELSE
        INSERT INTO [dbo].[ZL_GM_platCard] ([platClass],[cardno],[cardName],[faceno]) VALUES (@platClass,@cardno,@cardName,@faceno)
END
GO
CREATE PROCEDURE [dbo].[PR_GM_platCard_GetDelete]
    @platCardID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_GM_platCard] WHERE [platCardID]=@platCardID
END
GO
CREATE PROCEDURE [dbo].[PR_GM_platCard_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_GM_platCard] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_GM_platCard_GetSelect]
    @platCardID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GM_platCard] WHERE [platCardID]=@platCardID
END
GO
CREATE PROCEDURE [dbo].[PR_GM_platCard_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_GM_platCard]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_GM_platCard_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GM_platCard]
END
GO
CREATE TABLE [dbo].[ZL_GmSql] (
    [Eid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ExecuteGid] int NULL,
    [ExecuteSql] nvarchar(50) NULL,
    [IsExecute] int NULL
)
GO
CREATE PROCEDURE [dbo].[PR_GmSql_GetInsert]
    @Eid int OUTPUT,
    @ExecuteGid int = NULL,
    @ExecuteSql nvarchar(50) = NULL,
    @IsExecute int = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_GmSql] ([ExecuteGid],[ExecuteSql],[IsExecute]) VALUES (@ExecuteGid,@ExecuteSql,@IsExecute)
    SET @Eid = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_GmSql_GetUpdate]
    @Eid int = NULL,
    @ExecuteGid int = NULL,
    @ExecuteSql nvarchar(50) = NULL,
    @IsExecute int = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_GmSql] SET [ExecuteGid]=@ExecuteGid,[ExecuteSql]=@ExecuteSql,[IsExecute]=@IsExecute WHERE [Eid]=@Eid
END
GO
CREATE PROCEDURE [dbo].[PR_GmSql_InsertUpdate]
    @Eid int = NULL,
    @ExecuteGid int = NULL,
    @ExecuteSql nvarchar(50) = NULL,
    @IsExecute int = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_GmSql] WHERE [Eid]=@Eid)
        UPDATE [dbo].[ZL_GmSql] SET [ExecuteGid]=@ExecuteGid,[ExecuteSql]=@ExecuteSql,[IsExecute]=@IsExecute WHERE [Eid]=@Eid
    ELSE
        INSERT INTO [dbo].[ZL_GmSql] ([ExecuteGid],[ExecuteSql],[IsExecute]) VALUES (@ExecuteGid,@ExecuteSql,@IsExecute)
END
GO
CREATE PROCEDURE [dbo].[PR_GmSql_GetDelete]
    @Eid int
AS
BEGIN
    DELETE FROM [dbo].[ZL_GmSql] WHERE [Eid]=@Eid
END
GO
CREATE PROCEDURE [dbo].[PR_GmSql_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_GmSql] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_GmSql_GetSelect]
    @Eid int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GmSql] WHERE [Eid]=@Eid
END
GO
CREATE PROCEDURE [dbo].[PR_GmSql_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_GmSql]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_GmSql_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GmSql]
END
GO
-- 游戏与服务器(区)关联, 带区名与商户名
CREATE VIEW [dbo].[zltv_GameArea]
AS
SELECT ga.[ID], ga.[aID], ga.[gID], a.[areaName], a.[serverIP], a.[exchangeScale], a.[GMID], u.[tradeName]
FROM [dbo].[GM_Game_Area] ga
INNER JOIN [dbo].[GM_Area] a ON a.[ID] = ga.[aID]
LEFT JOIN [dbo].[GM_User] u ON u.[ID] = a.[GMID]
GO
-- 充值订单, 带区名与商户名
CREATE VIEW [dbo].[zltv_GM_order]
AS
SELECT p.*, a.[areaName], u.[tradeName]
FROM [dbo].[GM_Pay] p
LEFT JOIN [dbo].[GM_Area] a ON a.[ID] = p.[AreaID]
LEFT JOIN [dbo].[GM_User] u ON u.[ID] = p.[GMID]
GO
