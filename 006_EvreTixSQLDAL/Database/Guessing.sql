-- Sports guessing: matches, match categories and bets
CREATE TABLE [dbo].[ZL_GuessBet] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [userName] nvarchar(255) NULL,
    [betTime] datetime NULL,
    [betGameID] int NULL,
    [betType] int NULL,
    [betTeam] int NULL,
    [betMoney] int NULL,
    [betWin] float NULL,
    [betRemark] text NULL
)
GO
CREATE PROCEDURE [dbo].[PR_GuessBet_GetInsert]
    @ID int OUTPUT,
    @userName nvarchar(255) = NULL,
    @betTime datetime = NULL,
    @betGameID int = NULL,
    @betType int = NULL,
    @betTeam int = NULL,
    @betMoney int = NULL,
    @betWin float = NULL,
    @betRemark text = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_GuessBet] ([userName],[betTime],[betGameID],[betType],[betTeam],[betMoney],[betWin],[betRemark]) VALUES (@userName,@betTime,@betGameID,@betType,@betTeam,@betMoney,@betWin,@betRemark)
    SET @ID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_GuessBet_GetUpdate]
    @ID int = NULL,
    @userName nvarchar(255) = NULL,
    @betTime datetime = NULL,
    @betGameID int = NULL,
    @betType int = NULL,
    @betTeam int = NULL,
    @betMoney int = NULL,
    @betWin float = NULL,
    @betRemark text = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_GuessBet] SET [userName]=@userName,[betTime]=@betTime,[betGameID]=@betGameID,[betType]=@betType,[betTeam]=@betTeam,[betMoney]=@betMoney,[betWin]=@betWin,[betRemark]=@betRemark WHERE [ID]=@ID
END
GO
CREATE PROCEDURE [dbo].[PR_GuessBet_InsertUpdate]
    @ID int = NULL,
    @userName nvarchar(255) = NULL,
    @betTime datetime = NULL,
    @betGameID int = NULL,
    @betType int = NULL,
    @betTeam int = NULL,
    @betMoney int = NULL,
    @betWin float = NULL,
    @betRemark text = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_GuessBet] WHERE [ID]=@ID)
        UPDATE [dbo].[ZL_GuessBet] SET [userName]=@userName,[betTime]=@betTime,[betGameID]=@betGameID,[betType]=@betType,[betTeam]=@betTeam,[betMoney]=@betMoney,[betWin]=@betWin,[betRemark]=@betRemark WHERE [ID]=@ID
    ELSE
        INSERT INTO [dbo].[ZL_GuessBet] ([userName],[betTime],[betGameID],[betType],[betTeam],[betMoney],[betWin],[betRemark]) VALUES (@userName,@betTime,@betGameID,@betType,@betTeam,@betMoney,@betWin,@betRemark)
END
GO
CREATE PROCEDURE [dbo].[PR_GuessBet_GetDelete]
    @ID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_GuessBet] WHERE [ID]=@ID
END
GO
CREATE PROCEDURE [dbo].[PR_GuessBet_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_GuessBet] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_GuessBet_GetSelect]
    @ID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GuessBet] WHERE [ID]=@ID
END
GO
CREATE PROCEDURE [dbo].[PR_GuessBet_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_GuessBet]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_GuessBet_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GuessBet]
END
GO
CREATE TABLE [dbo].[ZL_GuessGame] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [matchType] nvarchar(50) NULL,
    [matchTime] datetime NULL,
    [firstTeam] nvarchar(255) NULL,
    [secondTeam] nvarchar(255) NULL,
    [concedePoints] nvarchar(255) NULL,
    [firstReturn] nvarchar(255) NULL,
    [secondReturn] nvarchar(255) NULL,
    [bsPoints] nvarchar(255) NULL,
    [bigPReturn] nvarchar(255) NULL,
    [sPReturn] nvarchar(255) NULL,
    [IsOver] nvarchar(255) NULL,
    [concedeResult] nvarchar(255) NULL,
    [bsResult] nvarchar(255) NULL,
    [score] nvarchar(255) NULL,
    [OverTime] datetime NULL
)
GO
CREATE PROCEDURE [dbo].[PR_GuessGame_GetInsert]
    @ID int OUTPUT,
    @matchType nvarchar(50) = NULL,
    @matchTime datetime = NULL,
    @firstTeam nvarchar(255) = NULL,
    @secondTeam nvarchar(255) = NULL,
    @concedePoints nvarchar(255) = NULL,
    @firstReturn nvarchar(255) = NULL,
    @secondReturn nvarchar(255) = NULL,
    @bsPoints nvarchar(255) = NULL,
    @bigPReturn nvarchar(255) = NULL,
    @sPReturn nvarchar(255) = NULL,
    @IsOver nvarchar(255) = NULL,
    @concedeResult nvarchar(255) = NULL,
    @bsResult nvarchar(255) = NULL,
    @score nvarchar(255) = NULL,
    @OverTime datetime = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_GuessGame] ([matchType],[matchTime],[firstTeam],[secondTeam],[concedePoints],[firstReturn],[secondReturn],[bsPoints],[bigPReturn],[sPReturn],[IsOver],[concedeResult],[bsResult],[score],[OverTime]) VALUES (@matchType,@matchTime,@firstTeam,@secondTeam,@concedePoints,@firstReturn,@secondReturn,@bsPoints,@bigPReturn,@sPReturn,@IsOver,@concedeResult,@bsResult,@score,@OverTime)
    SET @ID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_GuessGame_GetUpdate]
    @ID int = NULL,
    @matchType nvarchar(50) = NULL,
    @matchTime datetime = NULL,
    @firstTeam nvarchar(255) = NULL,
    @secondTeam nvarchar(255) = NULL,
    @concedePoints nvarchar(255) = NULL,
    @firstReturn nvarchar(255) = NULL,
    @secondReturn nvarchar(255) = NULL,
    @bsPoints nvarchar(255) = NULL,
    @bigPReturn nvarchar(255) = NULL,
    @sPReturn nvarchar(255) = NULL,
    @IsOver nvarchar(255) = NULL,
    @concedeResult nvarchar(255) = NULL,
    @bsResult nvarchar(255) = NULL,
    @score nvarchar(255) = NULL,
    @OverTime datetime = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_GuessGame] SET [matchType]=@matchType,[matchTime]=@matchTime,[firstTeam]=@firstTeam,[secondTeam]=@secondTeam,[concedePoints]=@concedePoints,[firstReturn]=@firstReturn,[secondReturn]=@secondReturn,[bsPoints]=@bsPoints,[bigPReturn]=@bigPReturn,[sPReturn]=@sPReturn,[IsOver]=@IsOver,[concedeResult]=@concedeResult,[bsResult]=@bsResult,[score]=@score,[OverTime]=@OverTime WHERE [ID]=@ID
END
GO
CREATE PROCEDURE [dbo].[PR_GuessGame_InsertUpdate]
    @ID int = NULL,
    @matchType nvarchar(50) = NULL,
    @matchTime datetime = NULL,
    @firstTeam nvarchar(255) = NULL,
    @secondTeam nvarchar(255) = NULL,
    @concedePoints nvarchar(255) = NULL,
    @firstReturn nvarchar(255) = NULL,
    @secondReturn nvarchar(255) = NULL,
    @bsPoints nvarchar(255) = NULL,
    @bigPReturn nvarchar(255) = NULL,
    @sPReturn nvarchar(255) = NULL,
    @IsOver nvarchar(255) = NULL,
    @concedeResult nvarchar(255) = NULL,
    @bsResult nvarchar(255) = NULL,
    @score nvarchar(255) = NULL,
    @OverTime datetime = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_GuessGame] WHERE [ID]=@ID)
        UPDATE [dbo].[ZL_GuessGame] SET [matchType]=@matchType,[matchTime]=@matchTime,[firstTeam]=@firstTeam,[secondTeam]=@secondTeam,[concedePoints]=@concedePoints,[firstReturn]=@firstReturn,[secondReturn]=@secondReturn,[bsPoints]=@bsPoints,[bigPReturn]=@bigPReturn,[sPReturn]=@sPReturn,[IsOver]=@IsOver,[concedeResult]=@concedeResult,[bsResult]=@bsResult,[score]=@score,[OverTime]=@OverTime WHERE [ID]=@ID
    ELSE
        INSERT INTO [dbo].[ZL_GuessGame] ([matchType],[matchTime],[firstTeam],[secondTeam],[concedePoints],[firstReturn],[secondReturn],[bsPoints],[bigPReturn],[sPReturn],[IsOver],[concedeResult],[bsResult],[score],[OverTime]) VALUES (@matchType,@matchTime,@firstTeam,@secondTeam,@concedePoints,@firstReturn,@secondReturn,@bsPoints,@bigPReturn,@sPReturn,@IsOver,@concedeResult,@bsResult,@score,@OverTime)
END
GO
CREATE PROCEDURE [dbo].[PR_GuessGame_GetDelete]
    @ID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_GuessGame] WHERE [ID]=@ID
END
GO
CREATE PROCEDURE [dbo].[PR_GuessGame_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_GuessGame] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_GuessGame_GetSelect]
    @ID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GuessGame] WHERE [ID]=@ID
END
GO
CREATE PROCEDURE [dbo].[PR_GuessGame_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_GuessGame]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_GuessGame_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GuessGame]
END
GO
CREATE TABLE [dbo].[ZL_GuessGameCate] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GuessCateName] nvarchar(255) NULL,
    [GuessCateColor] nvarchar(50) NULL,
    [OrderID] int NULL
)
GO
CREATE PROCEDURE [dbo].[PR_GuessGameCate_GetInsert]
    @ID int OUTPUT,
    @GuessCateName nvarchar(255) = NULL,
    @GuessCateColor nvarchar(50) = NULL,
    @OrderID int = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_GuessGameCate] ([GuessCateName],[GuessCateColor],[OrderID]) VALUES (@GuessCateName,@GuessCateColor,@OrderID)
    SET @ID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_GuessGameCate_GetUpdate]
    @ID int = NULL,
    @GuessCateName nvarchar(255) = NULL,
    @GuessCateColor nvarchar(50) = NULL,
    @OrderID int = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_GuessGameCate] SET [GuessCateName]=@GuessCateName,[GuessCateColor]=@GuessCateColor,[OrderID]=@OrderID WHERE [ID]=@ID
END
GO
CREATE PROCEDURE [dbo].[PR_GuessGameCate_GetSelect]
    @ID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GuessGameCate] WHERE [ID]=@ID
END
GO
CREATE PROCEDURE [dbo].[PR_GuessGameCate_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_GuessGameCate]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_GuessGameCate_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_GuessGameCate]
END
GO
