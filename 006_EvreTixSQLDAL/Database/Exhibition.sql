-- Online exhibition: booth-hall chat, showcase positions, announcements, booth-hall settings, exhibitors
CREATE TABLE [dbo].[ZL_DChat] (
    [ChatID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Ctitle] nvarchar(1000) NULL,
    [Ccontent] ntext NULL,
    [Caddtime] datetime NULL,
    [Cadduser] nvarchar(255) NULL,
    [Ctouid] int NULL,
    [Ctouname] nvarchar(255) NULL,
    [ChatType] int NULL
)
GO
CREATE PROCEDURE [dbo].[PR_DChat_GetInsert]
    @ChatID int = NULL,
    @Ctitle nvarchar(1000) = NULL,
    @Ccontent ntext = NULL,
    @Caddtime datetime = NULL,
    @Cadduser nvarchar(255) = NULL,
    @Ctouid int = NULL,
    @Ctouname nvarchar(255) = NULL,
    @ChatType int = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_DChat] ([Ctitle],[Ccontent],[Caddtime],[Cadduser],[Ctouid],[Ctouname],[ChatType]) VALUES (@Ctitle,@Ccontent,@Caddtime,@Cadduser,@Ctouid,@Ctouname,@ChatType)
END
GO
CREATE PROCEDURE [dbo].[PR_DChat_GetUpdate]
    @ChatID int = NULL,
    @Ctitle nvarchar(1000) = NULL,
    @Ccontent ntext = NULL,
    @Caddtime datetime = NULL,
    @Cadduser nvarchar(255) = NULL,
    @Ctouid int = NULL,
    @Ctouname nvarchar(255) = NULL,
    @ChatType int = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_DChat] SET [Ctitle]=@Ctitle,[Ccontent]=@Ccontent,[Caddtime]=@Caddtime,[Cadduser]=@Cadduser,[Ctouid]=@Ctouid,[Ctouname]=@Ctouname,[ChatType]=@ChatType WHERE [ChatID]=@ChatID
END
GO
CREATE PROCEDURE [dbo].[PR_DChat_InsertUpdate]
    @ChatID int = NULL,
    @Ctitle nvarchar(1000) = NULL,
    @Ccontent ntext = NULL,
    @Caddtime datetime = NULL,
    @Cadduser nvarchar(255) = NULL,
    @Ctouid int = NULL,
    @Ctouname nvarchar(255) = NULL,
    @ChatType int = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_DChat] WHERE [ChatID]=@ChatID)
        UPDATE [dbo].[ZL_DChat] SET [Ctitle]=@Ctitle,[Ccontent]=@Ccontent,[Caddtime]=@Caddtime,[Cadduser]=@Cadduser,[Ctouid]=@Ctouid,[Ctouname]=@Ctouname,[ChatType]=@ChatType WHERE [ChatID]=@ChatID
    ELSE
        INSERT INTO [dbo].[ZL_DChat] ([Ctitle],[Ccontent],[Caddtime],[Cadduser],[Ctouid],[Ctouname],[ChatType]) VALUES (@Ctitle,@Ccontent,@Caddtime,@Cadduser,@Ctouid,@Ctouname,@ChatType)
END
GO
CREATE PROCEDURE [dbo].[PR_DChat_GetDelete]
    @ChatID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_DChat] WHERE [ChatID]=@ChatID
END
GO
CREATE PROCEDURE [dbo].[PR_DChat_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_DChat] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_DChat_GetSelect]
    @ChatID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_DChat] WHERE [ChatID]=@ChatID
END
GO
CREATE PROCEDURE [dbo].[PR_DChat_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_DChat]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_DChat_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_DChat]
END
GO
CREATE TABLE [dbo].[ZL_DShowUser] (
    [D_Sid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [D_ShowUserid] int NULL,
    [D_ShowX] int NULL,
    [D_ShowY] int NULL,
    [DupdateTime] datetime NULL,
    [D_Remark] nvarchar(100) NULL,
    [D_ShopID] int NULL
)
GO
CREATE PROCEDURE [dbo].[PR_DShowUser_GetInsert]
    @D_Sid int OUTPUT,
    @D_ShowUserid int = NULL,
    @D_ShowX int = NULL,
    @D_ShowY int = NULL,
    @DupdateTime datetime = NULL,
    @D_Remark nvarchar(100) = NULL,
    @D_ShopID int = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_DShowUser] ([D_ShowUserid],[D_ShowX],[D_ShowY],[DupdateTime],[D_Remark],[D_ShopID]) VALUES (@D_ShowUserid,@D_ShowX,@D_ShowY,@DupdateTime,@D_Remark,@D_ShopID)
    SET @D_Sid = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_DShowUser_GetUpdate]
    @D_Sid int = NULL,
    @D_ShowUserid int = NULL,
    @D_ShowX int = NULL,
    @D_ShowY int = NULL,
    @DupdateTime datetime = NULL,
    @D_Remark nvarchar(100) = NULL,
    @D_ShopID int = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_DShowUser] SET [D_ShowUserid]=@D_ShowUserid,[D_ShowX]=@D_ShowX,[D_ShowY]=@D_ShowY,[DupdateTime]=@DupdateTime,[D_Remark]=@D_Remark,[D_ShopID]=@D_ShopID WHERE [D_Sid]=@D_Sid
END
GO
CREATE PROCEDURE [dbo].[PR_DShowUser_InsertUpdate]
    @D_Sid int = NULL,
    @D_ShowUserid int = NULL,
    @D_ShowX int = NULL,
    @D_ShowY int = NULL,
    @DupdateTime datetime = NULL,
    @D_Remark nvarchar(100) = NULL,
    @D_ShopID int = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_DShowUser] WHERE [D_Sid]=@D_Sid)
        UPDATE [dbo].[ZL_DShowUser] SET [D_ShowUserid]=@D_ShowUserid,[D_ShowX]=@D_ShowX,[D_ShowY]=@D_ShowY,[DupdateTime]=@DupdateTime,[D_Remark]=@D_Remark,[D_ShopID]=@D_ShopID WHERE [D_Sid]=@D_Sid
    ELSE
        INSERT INTO [dbo].[ZL_DShowUser] ([D_ShowUserid],[D_ShowX],[D_ShowY],[DupdateTime],[D_Remark],[D_ShopID]) VALUES (@D_ShowUserid,@D_ShowX,@D_ShowY,@DupdateTime,@D_Remark,@D_ShopID)
END
GO
CREATE PROCEDURE [dbo].[PR_DShowUser_GetDelete]
    @D_Sid int
AS
BEGIN
    DELETE FROM [dbo].[ZL_DShowUser] WHERE [D_Sid]=@D_Sid
END
GO
CREATE PROCEDURE [dbo].[PR_DShowUser_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_DShowUser] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_DShowUser_GetSelect]
    @D_Sid int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_DShowUser] WHERE [D_Sid]=@D_Sid
END
GO
CREATE PROCEDURE [dbo].[PR_DShowUser_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_DShowUser]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_DShowUser_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_DShowUser]
END
GO
CREATE TABLE [dbo].[ZL_Daffiche] (
    [Dafficheid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DafficheTitle] nvarchar(1000) NULL,
    [Duserstate] int NULL,
    [Dsendto] int NULL,
    [Daddtime] datetime NULL,
    [DafficheContent] ntext NULL,
    [DendTime] datetime NULL
)
GO
CREATE PROCEDURE [dbo].[PR_Daffiche_GetInsert]
    @Dafficheid int OUTPUT,
    @DafficheTitle nvarchar(1000) = NULL,
    @Duserstate int = NULL,
    @Dsendto int = NULL,
    @Daddtime datetime = NULL,
    @DafficheContent ntext = NULL,
    @DendTime datetime = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_Daffiche] ([DafficheTitle],[Duserstate],[Dsendto],[Daddtime],[DafficheContent],[DendTime]) VALUES (@DafficheTitle,@Duserstate,@Dsendto,@Daddtime,@DafficheContent,@DendTime)
    SET @Dafficheid = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_Daffiche_GetUpdate]
    @Dafficheid int = NULL,
    @DafficheTitle nvarchar(1000) = NULL,
    @Duserstate int = NULL,
    @Dsendto int = NULL,
    @Daddtime datetime = NULL,
    @DafficheContent ntext = NULL,
    @DendTime datetime = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_Daffiche] SET [DafficheTitle]=@DafficheTitle,[Duserstate]=@Duserstate,[Dsendto]=@Dsendto,[Daddtime]=@Daddtime,[DafficheContent]=@DafficheContent,[DendTime]=@DendTime WHERE [Dafficheid]=@Dafficheid
END
GO
CREATE PROCEDURE [dbo].[PR_Daffiche_InsertUpdate]
    @Dafficheid int = NULL,
    @DafficheTitle nvarchar(1000) = NULL,
    @Duserstate int = NULL,
    @Dsendto int = NULL,
    @Daddtime datetime = NULL,
    @DafficheContent ntext = NULL,
    @DendTime datetime = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_Daffiche] WHERE [Dafficheid]=@Dafficheid)
        UPDATE [dbo].[ZL_Daffiche] SET [DafficheTitle]=@DafficheTitle,[Duserstate]=@Duserstate,[Dsendto]=@Dsendto,[Daddtime]=@Daddtime,[DafficheContent]=@DafficheContent,[DendTime]=@DendTime WHERE [Dafficheid]=@Dafficheid
    ELSE
        INSERT INTO [dbo].[ZL_Daffiche] ([DafficheTitle],[Duserstate],[Dsendto],[Daddtime],[DafficheContent],[DendTime]) VALUES (@DafficheTitle,@Duserstate,@Dsendto,@Daddtime,@DafficheContent,@DendTime)
END
GO
CREATE PROCEDURE [dbo].[PR_Daffiche_GetDelete]
    @Dafficheid int
AS
BEGIN
    DELETE FROM [dbo].[ZL_Daffiche] WHERE [Dafficheid]=@Dafficheid
END
GO
CREATE PROCEDURE [dbo].[PR_Daffiche_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_Daffiche] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_Daffiche_GetSelect]
    @Dafficheid int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_Daffiche] WHERE [Dafficheid]=@Dafficheid
END
GO
CREATE PROCEDURE [dbo].[PR_Daffiche_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_Daffiche]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_Daffiche_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_Daffiche]
END
GO
-- the booth-hall settings are one row
CREATE TABLE [dbo].[ZL_Dinformation] (
    [Boothstart] int NULL,
    [Boothnum] int NULL,
    [BootNametop] nvarchar(255) NULL,
    [ReCreate] int NULL,
    [AutoCreate] int NULL,
    [BootTopTemp] nvarchar(500) NULL,
    [BootRightTemp] nvarchar(500) NULL,
    [BootBottomTemp] nvarchar(500) NULL,
    [BootProinfoTemp] nvarchar(500) NULL,
    [BootProlistTemp] nvarchar(500) NULL
)
GO
CREATE PROCEDURE [dbo].[PR_Dinformation_InsertUpdate]
    @Boothstart int = NULL,
    @Boothnum int = NULL,
    @BootNametop nvarchar(255) = NULL,
    @ReCreate int = NULL,
    @AutoCreate int = NULL,
    @BootTopTemp nvarchar(500) = NULL,
    @BootRightTemp nvarchar(500) = NULL,
    @BootBottomTemp nvarchar(500) = NULL,
    @BootProinfoTemp nvarchar(500) = NULL,
    @BootProlistTemp nvarchar(500) = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_Dinformation])
        UPDATE [dbo].[ZL_Dinformation] SET [Boothstart]=@Boothstart,[Boothnum]=@Boothnum,[BootNametop]=@BootNametop,[ReCreate]=@ReCreate,[AutoCreate]=@AutoCreate,[BootTopTemp]=@BootTopTemp,[BootRightTemp]=@BootRightTemp,[BootBottomTemp]=@BootBottomTemp,[BootProinfoTemp]=@BootProinfoTemp,[BootProlistTemp]=@BootProlistTemp
    ELSE
        INSERT INTO [dbo].[ZL_Dinformation] ([Boothstart],[Boothnum],[BootNametop],[ReCreate],[AutoCreate],[BootTopTemp],[BootRightTemp],[BootBottomTemp],[BootProinfoTemp],[BootProlistTemp]) VALUES (@Boothstart,@Boothnum,@BootNametop,@ReCreate,@AutoCreate,@BootTopTemp,@BootRightTemp,@BootBottomTemp,@BootProinfoTemp,@BootProlistTemp)
END
GO
CREATE PROCEDURE [dbo].[PR_Dinformation_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_Dinformation]
END
GO
CREATE TABLE [dbo].[ZL_Duser] (
    [Duserid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DuShow] int NULL,
    [Dbooth] nvarchar(255) NULL,
    [Dmetier] nvarchar(255) NULL,
    [Dcorp] nvarchar(255) NULL,
    [Daddress] nvarchar(255) NULL,
    [Dphone] nvarchar(50) NULL,
    [Dmobile] nvarchar(50) NULL,
    [Dfax] nvarchar(50) NULL,
    [DEmail] nvarchar(50) NULL,
    [Dmessage] int NULL,
    [Dexpiry] datetime NULL,
    [Dactiva] int NULL,
    [Dscene] int NULL,
    [Dislogin] int NULL,
    [DtopicTime] datetime NULL,
    [Dutype] int NULL,
    [Dupicnum] int NULL,
    [DendLogtime] datetime NULL,
    [Duid] int NULL,
    [DNewInfo] ntext NULL,
    [Dlogo] nvarchar(255) NULL
)
GO
CREATE PROCEDURE [dbo].[PR_Duser_GetInsert]
    @Duserid int = NULL,
    @DuShow int = NULL,
    @Dbooth nvarchar(255) = NULL,
    @Dmetier nvarchar(255) = NULL,
    @Dcorp nvarchar(255) = NULL,
    @Daddress nvarchar(255) = NULL,
    @Dphone nvarchar(50) = NULL,
    @Dmobile nvarchar(50) = NULL,
    @Dfax nvarchar(50) = NULL,
    @DEmail nvarchar(50) = NULL,
    @Dmessage int = NULL,
    @Dexpiry datetime = NULL,
    @Dactiva int = NULL,
    @Dscene int = NULL,
    @Dislogin int = NULL,
    @DtopicTime datetime = NULL,
    @Dutype int = NULL,
    @Dupicnum int = NULL,
    @DendLogtime datetime = NULL,
    @Duid int = NULL,
    @DNewInfo ntext = NULL,
    @Dlogo nvarchar(255) = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_Duser] ([DuShow],[Dbooth],[Dmetier],[Dcorp],[Daddress],[Dphone],[Dmobile],[Dfax],[DEmail],[Dmessage],[Dexpiry],[Dactiva],[Dscene],[Dislogin],[DtopicTime],[Dutype],[Dupicnum],[DendLogtime],[Duid],[DNewInfo],[Dlogo]) VALUES (@DuShow,@Dbooth,@Dmetier,@Dcorp,@Daddress,@Dphone,@Dmobile,@Dfax,@DEmail,@Dmessage,@Dexpiry,@Dactiva,@Dscene,@Dislogin,@DtopicTime,@Dutype,@Dupicnum,@DendLogtime,@Duid,@DNewInfo,@Dlogo)
END
GO
CREATE PROCEDURE [dbo].[PR_Duser_GetUpdate]
    @Duserid int = NULL,
    @DuShow int = NULL,
    @Dbooth nvarchar(255) = NULL,
    @Dmetier nvarchar(255) = NULL,
    @Dcorp nvarchar(255) = NULL,
    @Daddress nvarchar(255) = NULL,
    @Dphone nvarchar(50) = NULL,
    @Dmobile nvarchar(50) = NULL,
    @Dfax nvarchar(50) = NULL,
    @DEmail nvarchar(50) = NULL,
    @Dmessage int = NULL,
    @Dexpiry datetime = NULL,
    @Dactiva int = NULL,
    @Dscene int = NULL,
    @Dislogin int = NULL,
    @DtopicTime datetime = NULL,
    @Dutype int = NULL,
    @Dupicnum int = NULL,
    @DendLogtime datetime = NULL,
    @Duid int = NULL,
    @DNewInfo ntext = NULL,
    @Dlogo nvarchar(255) = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_Duser] SET [DuShow]=@DuShow,[Dbooth]=@Dbooth,[Dmetier]=@Dmetier,[Dcorp]=@Dcorp,[Daddress]=@Daddress,[Dphone]=@Dphone,[Dmobile]=@Dmobile,[Dfax]=@Dfax,[DEmail]=@DEmail,[Dmessage]=@Dmessage,[Dexpiry]=@Dexpiry,[Dactiva]=@Dactiva,[Dscene]=@Dscene,[Dislogin]=@Dislogin,[DtopicTime]=@DtopicTime,[Dutype]=@Dutype,[Dupicnum]=@Dupicnum,[DendLogtime]=@DendLogtime,[Duid]=@Duid,[DNewInfo]=@DNewInfo,[Dlogo]=@Dlogo WHERE [Duserid]=@Duserid
END
GO
CREATE PROCEDURE [dbo].[PR_Duser_InsertUpdate]
    @Duserid int = NULL,
    @DuShow int = NULL,
    @Dbooth nvarchar(255) = NULL,
    @Dmetier nvarchar(255) = NULL,
    @Dcorp nvarchar(255) = NULL,
    @Daddress nvarchar(255) = NULL,
    @Dphone nvarchar(50) = NULL,
    @Dmobile nvarchar(50) = NULL,
    @Dfax nvarchar(50) = NULL,
    @DEmail nvarchar(50) = NULL,
    @Dmessage int = NULL,
    @Dexpiry datetime = NULL,
    @Dactiva int = NULL,
    @Dscene int = NULL,
    @Dislogin int = NULL,
    @DtopicTime datetime = NULL,
    @Dutype int = NULL,
    @Dupicnum int = NULL,
    @DendLogtime datetime = NULL,
    @Duid int = NULL,
    @DNewInfo ntext = NULL,
    @Dlogo nvarchar(255) = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_Duser] WHERE [Duserid]=@Duserid)
        UPDATE [dbo].[ZL_Duser] SET [DuShow]=@DuShow,[Dbooth]=@Dbooth,[Dmetier]=@Dmetier,[Dcorp]=@Dcorp,[Daddress]=@Daddress,[Dphone]=@Dphone,[Dmobile]=@Dmobile,[Dfax]=@Dfax,[DEmail]=@DEmail,[Dmessage]=@Dmessage,[Dexpiry]=@Dexpiry,[Dactiva]=@Dactiva,[Dscene]=@Dscene,[Dislogin]=@Dislogin,[DtopicTime]=@DtopicTime,[Dutype]=@Dutype,[Dupicnum]=@Dupicnum,[DendLogtime]=@DendLogtime,[Duid]=@Duid,[DNewInfo]=@DNewInfo,[Dlogo]=@Dlogo WHERE [Duserid]=@Duserid
    ELSE
        INSERT INTO [dbo].[ZL_Duser] ([DuShow],[Dbooth],[Dmetier],[Dcorp],[Daddress],[Dphone],[Dmobile],[Dfax],[DEmail],[Dmessage],[Dexpiry],[Dactiva],[Dscene],[Dislogin],[DtopicTime],[Dutype],[Dupicnum],[DendLogtime],[Duid],[DNewInfo],[Dlogo]) VALUES (@DuShow,@Dbooth,@Dmetier,@Dcorp,@Daddress,@Dphone,@Dmobile,@Dfax,@DEmail,@Dmessage,@Dexpiry,@Dactiva,@Dscene,@Dislogin,@DtopicTime,@Dutype,@Dupicnum,@DendLogtime,@Duid,@DNewInfo,@Dlogo)
END
GO
CREATE PROCEDURE [dbo].[PR_Duser_GetDelete]
    @Duserid int
AS
BEGIN
    DELETE FROM [dbo].[ZL_Duser] WHERE [Duserid]=@Duserid
END
GO
CREATE PROCEDURE [dbo].[PR_Duser_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_Duser] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_Duser_GetSelect]
    @Duserid int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_Duser] WHERE [Duserid]=@Duserid
END
GO
CREATE PROCEDURE [dbo].[PR_Duser_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_Duser]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_Duser_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_Duser]
END
GO
-- booths that an exhibitor shows in (ZL_Duser.DuShow)
CREATE TABLE [dbo].[ZL_Dbooth] (
    [Dboothid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DboothName] nvarchar(255) NULL
)
GO
