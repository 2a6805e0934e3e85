-- WAP site: articles, gold records, column tree, novels/videos, home-page layout blocks
CREATE TABLE [dbo].[ZL_WapArticle] (
    [A_ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nodeid] int NULL,
    [title] nvarchar(500) NULL,
    [author] nvarchar(255) NULL,
    [soucer] nvarchar(255) NULL,
    [KewWord] nvarchar(2000) NULL,
    [limit] int NULL,
    [Points] int NULL,
    [GOTOP] int NULL,
    [addTime] datetime NULL,
    [rate] int NULL,
    [content] ntext NULL,
    [itemid] int NULL,
    [pic] nvarchar(255) NULL
)
GO
CREATE PROCEDURE [dbo].[PR_WapArticle_GetInsert]
    @A_ID int OUTPUT,
    @Nodeid int = NULL,
    @title nvarchar(500) = NULL,
    @author nvarchar(255) = NULL,
    @soucer nvarchar(255) = NULL,
    @KewWord nvarchar(2000) = NULL,
    @limit int = NULL,
    @Points int = NULL,
    @GOTOP int = NULL,
    @addTime datetime = NULL,
    @rate int = NULL,
    @content ntext = NULL,
    @itemid int = NULL,
    @pic nvarchar(255) = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_WapArticle] ([Nodeid],[title],[author],[soucer],[KewWord],[limit],[Points],[GOTOP],[addTime],[rate],[content],[itemid],[pic]) VALUES (@Nodeid,@title,@author,@soucer,@KewWord,@limit,@Points,@GOTOP,@addTime,@rate,@content,@itemid,@pic)
    SET @A_ID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_WapArticle_GetUpdate]
    @A_ID int = NULL,
    @Nodeid int = NULL,
    @title nvarchar(500) = NULL,
    @author nvarchar(255) = NULL,
    @soucer nvarchar(255) = NULL,
    @KewWord nvarchar(2000) = NULL,
    @limit int = NULL,
    @Points int = NULL,
    @GOTOP int = NULL,
    @addTime datetime = NULL,
    @rate int = NULL,
    @content ntext = NULL,
    @itemid int = NULL,
    @pic nvarchar(255) = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_WapArticle] SET [Nodeid]=@Nodeid,[title]=@title,[author]=@author,[soucer]=@soucer,[KewWord]=@KewWord,[limit]=@limit,[Points]=@Points,[GOTOP]=@GOTOP,[addTime]=@addTime,[rate]=@rate,[content]=@content,[itemid]=@itemid,[pic]=@pic WHERE [A_ID]=@A_ID
END
GO
CREATE PROCEDURE [dbo].[PR_WapArticle_InsertUpdate]
    @A_ID int = NULL,
    @Nodeid int = NULL,
    @title nvarchar(500) = NULL,
    @author nvarchar(255) = NULL,
    @soucer nvarchar(255) = NULL,
    @KewWord nvarchar(2000) = NULL,
    @limit int = NULL,
    @Points int = NULL,
    @GOTOP int = NULL,
    @addTime datetime = NULL,
    @rate int = NULL,
    @content ntext = NULL,
    @itemid int = NULL,
    @pic nvarchar(255) = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_WapArticle] WHERE [A_ID]=@A_ID)
        UPDATE [dbo].[ZL_WapArticle] SET [Nodeid]=@Nodeid,[title]=@title,[author]=@author,[soucer]=@soucer,[KewWord]=@KewWord,[limit]=@limit,[Points]=@Points,[GOTOP]=@GOTOP,[addTime]=@addTime,[rate]=@rate,[content]=@content,[itemid]=@itemid,[pic]=@pic WHERE [A_ID]=@A_ID
    ELSE
        INSERT INTO [dbo].[ZL_WapArticle] ([Nodeid],[title],[author],[soucer],[KewWord],[limit],[Points],[GOTOP],[addTime],[rate],[content],[itemid],[pic]) VALUES (@Nodeid,@title,@author,@soucer,@KewWord,@limit,@Points,@GOTOP,@addTime,@rate,@content,@itemid,@pic)
END
GO
CREATE PROCEDURE [dbo].[PR_WapArticle_GetDelete]
    @A_ID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_WapArticle] WHERE [A_ID]=@A_ID
END
GO
CREATE PROCEDURE [dbo].[PR_WapArticle_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_WapArticle] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_WapArticle_GetSelect]
    @A_ID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_WapArticle] WHERE [A_ID]=@A_ID
END
GO
CREATE PROCEDURE [dbo].[PR_WapArticle_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_WapArticle]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_WapArticle_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_WapArticle]
END
GO
CREATE TABLE [dbo].[ZL_WapGolds] (
    [G_ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [userid] int NULL,
    [TableType] int NULL,
    [TableID] int NULL,
    [addtime] datetime NULL,
    [endtime] datetime NULL,
    [Golds] int NULL
)
GO
CREATE PROCEDURE [dbo].[PR_WapGold_GetInsert]
    @G_ID int OUTPUT,
    @userid int = NULL,
    @TableType int = NULL,
    @TableID int = NULL,
    @addtime datetime = NULL,
    @endtime datetime = NULL,
    @Golds int = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_WapGolds] ([userid],[TableType],[TableID],[addtime],[endtime],[Golds]) VALUES (@userid,@TableType,@TableID,@addtime,@endtime,@Golds)
    SET @G_ID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_WapGold_GetUpdate]
    @G_ID int = NULL,
    @userid int = NULL,
    @TableType int = NULL,
    @TableID int = NULL,
    @addtime datetime = NULL,
    @endtime datetime = NULL,
    @Golds int = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_WapGolds] SET [userid]=@userid,[TableType]=@TableType,[TableID]=@TableID,[addtime]=@addtime,[endtime]=@endtime,[Golds]=@Golds WHERE [G_ID]=@G_ID
END
GO
CREATE PROCEDURE [dbo].[PR_WapGold_InsertUpdate]
    @G_ID int = NULL,
    @userid int = NULL,
    @TableType int = NULL,
    @TableID int = NULL,
    @addtime datetime = NULL,
    @endtime datetime = NULL,
    @Golds int = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_WapGolds] WHERE [G_ID]=@G_ID)
        UPDATE [dbo].[ZL_WapGolds] SET [userid]=@userid,[TableType]=@TableType,[TableID]=@TableID,[addtime]=@addtime,[endtime]=@endtime,[Golds]=@Golds WHERE [G_ID]=@G_ID
    ELSE
        INSERT INTO [dbo].[ZL_WapGolds] ([userid],[TableType],[TableID],[addtime],[endtime],[Golds]) VALUES (@userid,@TableType,@TableID,@addtime,@endtime,@Golds)
END
GO
CREATE PROCEDURE [dbo].[PR_WapGold_GetDelete]
    @G_ID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_WapGolds] WHERE [G_ID]=@G_ID
END
GO
CREATE PROCEDURE [dbo].[PR_WapGold_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_WapGolds] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_WapGold_GetSelect]
    @G_ID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_WapGolds] WHERE [G_ID]=@G_ID
END
GO
CREATE PROCEDURE [dbo].[PR_WapGold_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_WapGolds]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_WapGold_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_WapGolds]
END
GO
CREATE TABLE [dbo].[ZL_WapNode] (
    [N_ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NodeName] nvarchar(255) NULL,
    [PNodeid] int NULL,
    [NodeType] int NULL,
    [NodeInfo] ntext NULL,
    [Orderid] int NULL,
    [limit] int NULL,
    [Points] int NULL,
    [UbbType] int NULL,
    [Modeid] int NULL,
    [NodeUrl] nvarchar(300) NULL,
    [Child] int NULL,
    [Depth] int NULL,
    [showNum] int NULL,
    [program] int NULL,
    [Nmore] nvarchar(1000) NULL,
    [addtime] datetime NULL
)
GO
CREATE PROCEDURE [dbo].[PR_WapNode_GetInsert]
    @N_ID int OUTPUT,
    @NodeName nvarchar(255) = NULL,
    @PNodeid int = NULL,
    @NodeType int = NULL,
    @NodeInfo ntext = NULL,
    @Orderid int = NULL,
    @limit int = NULL,
    @Points int = NULL,
    @UbbType int = NULL,
    @Modeid int = NULL,
    @NodeUrl nvarchar(300) = NULL,
    @Child int = NULL,
    @Depth int = NULL,
    @showNum int = NULL,
    @program int = NULL,
    @Nmore nvarchar(1000) = NULL,
    @addtime datetime = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_WapNode] ([NodeName],[PNodeid],[NodeType],[NodeInfo],[Orderid],[limit],[Points],[UbbType],[Modeid],[NodeUrl],[Child],[Depth],[showNum],[program],[Nmore],[addtime]) VALUES (@NodeName,@PNodeid,@NodeType,@NodeInfo,@Orderid,@limit,@Points,@UbbType,@Modeid,@NodeUrl,@Child,@Depth,@showNum,@program,@Nmore,@addtime)
    SET @N_ID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_WapNode_GetUpdate]
    @N_ID int = NULL,
    @NodeName nvarchar(255) = NULL,
    @PNodeid int = NULL,
    @NodeType int = NULL,
    @NodeInfo ntext = NULL,
    @Orderid int = NULL,
    @limit int = NULL,
    @Points int = NULL,
    @UbbType int = NULL,
    @Modeid int = NULL,
    @NodeUrl nvarchar(300) = NULL,
    @Child int = NULL,
    @Depth int = NULL,
    @showNum int = NULL,
    @program int = NULL,
    @Nmore nvarchar(1000) = NULL,
    @addtime datetime = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_WapNode] SET [NodeName]=@NodeName,[PNodeid]=@PNodeid,[NodeType]=@NodeType,[NodeInfo]=@NodeInfo,[Orderid]=@Orderid,[limit]=@limit,[Points]=@Points,[UbbType]=@UbbType,[Modeid]=@Modeid,[NodeUrl]=@NodeUrl,[Child]=@Child,[Depth]=@Depth,[showNum]=@showNum,[program]=@program,[Nmore]=@Nmore,[addtime]=@addtime WHERE [N_ID]=@N_ID
END
GO
CREATE PROCEDURE [dbo].[PR_WapNode_InsertUpdate]
    @N_ID int = NULL,
    @NodeName nvarchar(255) = NULL,
    @PNodeid int = NULL,
    @NodeType int = NULL,
    @NodeInfo ntext = NULL,
    @Orderid int = NULL,
    @limit int = NULL,
    @Points int = NULL,
    @UbbType int = NULL,
    @Modeid int = NULL,
    @NodeUrl nvarchar(300) = NULL,
    @Child int = NULL,
    @Depth int = NULL,
    @showNum int = NULL,
    @program int = NULL,
    @Nmore nvarchar(1000) = NULL,
    @addtime datetime = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_WapNode] WHERE [N_ID]=@N_ID)
        UPDATE [dbo].[ZL_WapNode] SET [NodeName]=@NodeName,[PNodeid]=@PNodeid,[NodeType]=@NodeType,[NodeInfo]=@NodeInfo,[Orderid]=@Orderid,[limit]=@limit,[Points]=@Points,[UbbType]=@UbbType,[Modeid]=@Modeid,[NodeUrl]=@NodeUrl,[Child]=@Child,[Depth]=@Depth,[showNum]=@showNum,[program]=@program,[Nmore]=@Nmore,[addtime]=@addtime WHERE [N_ID]=@N_ID
    ELSE
        INSERT INTO [dbo].[ZL_WapNode] ([NodeName],[PNodeid],[NodeType],[NodeInfo],[Orderid],[limit],[Points],[UbbType],[Modeid],[NodeUrl],[Child],[Depth],[showNum],[program],[Nmore],[addtime]) VALUES (@NodeName,@PNodeid,@NodeType,@NodeInfo,@Orderid,@limit,@Points,@UbbType,@Modeid,@NodeUrl,@Child,@Depth,@showNum,@program,@Nmore,@addtime)
END
GO
CREATE PROCEDURE [dbo].[PR_WapNode_GetDelete]
    @N_ID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_WapNode] WHERE [N_ID]=@N_ID
END
GO
CREATE PROCEDURE [dbo].[PR_WapNode_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_WapNode] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_WapNode_GetSelect]
    @N_ID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_WapNode] WHERE [N_ID]=@N_ID
END
GO
CREATE PROCEDURE [dbo].[PR_WapNode_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_WapNode]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_WapNode_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_WapNode]
END
GO
CREATE TABLE [dbo].[ZL_WapOrder] (
    [O_ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MainNode] int NULL,
    [Nodeid] int NULL,
    [Postion] int NULL,
    [NBR] int NULL,
    [OrderID] int NULL,
    [pic] nvarchar(255) NULL,
    [UbbType] int NULL,
    [firstStr] ntext NULL,
    [UbbContent] ntext NULL,
    [OMore] nvarchar(1000) NULL,
    [OMore2] int NULL
)
GO
CREATE PROCEDURE [dbo].[PR_WapOrder_GetInsert]
    @O_ID int OUTPUT,
    @MainNode int = NULL,
    @Nodeid int = NULL,
    @Postion int = NULL,
    @NBR int = NULL,
    @OrderID int = NULL,
    @pic nvarchar(255) = NULL,
    @UbbType int = NULL,
    @firstStr ntext = NULL,
    @UbbContent ntext = NULL,
    @OMore nvarchar(1000) = NULL,
    @OMore2 int = NULL
AS
BEGIN
    INSERT INTO [dbo].[ZL_WapOrder] ([MainNode],[Nodeid],[Postion],[NBR],[OrderID],[pic],[UbbType],[firstStr],[UbbContent],[OMore],[OMore2]) VALUES (@MainNode,@Nodeid,@Postion,@NBR,@OrderID,@pic,@UbbType,@firstStr,@UbbContent,@OMore,@OMore2)
    SET @O_ID = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE [dbo].[PR_WapOrder_GetUpdate]
    @O_ID int = NULL,
    @MainNode int = NULL,
    @Nodeid int = NULL,
    @Postion int = NULL,
    @NBR int = NULL,
    @OrderID int = NULL,
    @pic nvarchar(255) = NULL,
    @UbbType int = NULL,
    @firstStr ntext = NULL,
    @UbbContent ntext = NULL,
    @OMore nvarchar(1000) = NULL,
    @OMore2 int = NULL
AS
BEGIN
    UPDATE [dbo].[ZL_WapOrder] SET [MainNode]=@MainNode,[Nodeid]=@Nodeid,[Postion]=@Postion,[NBR]=@NBR,[OrderID]=@OrderID,[pic]=@pic,[UbbType]=@UbbType,[firstStr]=@firstStr,[UbbContent]=@UbbContent,[OMore]=@OMore,[OMore2]=@OMore2 WHERE [O_ID]=@O_ID
END
GO
CREATE PROCEDURE [dbo].[PR_WapOrder_InsertUpdate]
    @O_ID int = NULL,
    @MainNode int = NULL,
    @Nodeid int = NULL,
    @Postion int = NULL,
    @NBR int = NULL,
    @OrderID int = NULL,
    @pic nvarchar(255) = NULL,
    @UbbType int = NULL,
    @firstStr ntext = NULL,
    @UbbContent ntext = NULL,
    @OMore nvarchar(1000) = NULL,
    @OMore2 int = NULL
AS
BEGIN
    IF EXISTS (SELECT * FROM [dbo].[ZL_WapOrder] WHERE [O_ID]=@O_ID)
        UPDATE [dbo].[ZL_WapOrder] SET [MainNode]=@MainNode,[Nodeid]=@Nodeid,[Postion]=@Postion,[NBR]=@NBR,[OrderID]=@OrderID,[pic]=@pic,[UbbType]=@UbbType,[firstStr]=@firstStr,[UbbContent]=@UbbContent,[OMore]=@OMore,[OMore2]=@OMore2 WHERE [O_ID]=@O_ID
    ELSE
        INSERT INTO [dbo].[ZL_WapOrder] ([MainNode],[Nodeid],[Postion],[NBR],[OrderID],[pic],[UbbType],[firstStr],[UbbContent],[OMore],[OMore2]) VALUES (@MainNode,@Nodeid,@Postion,@NBR,@OrderID,@pic,@UbbType,@firstStr,@UbbContent,@OMore,@OMore2)
END
GO
CREATE PROCEDURE [dbo].[PR_WapOrder_GetDelete]
    @O_ID int
AS
BEGIN
    DELETE FROM [dbo].[ZL_WapOrder] WHERE [O_ID]=@O_ID
END
GO
CREATE PROCEDURE [dbo].[PR_WapOrder_Delete_Where]
    @WhereCondition nvarchar(500)
AS
BEGIN
    EXEC('DELETE FROM [dbo].[ZL_WapOrder] WHERE ' + @WhereCondition)
END
GO
CREATE PROCEDURE [dbo].[PR_WapOrder_GetSelect]
    @O_ID int
AS
BEGIN
    SELECT * FROM [dbo].[ZL_WapOrder] WHERE [O_ID]=@O_ID
END
GO
CREATE PROCEDURE [dbo].[PR_WapOrder_Select_Where]
    @WhereCondition nvarchar(500) = '',
    @SelectCondition nvarchar(500) = '*',
    @OrderByExpression nvarchar(250) = ''
AS
BEGIN
    DECLARE @sql nvarchar(2000)
    SET @sql = 'SELECT ' + @SelectCondition + ' FROM [dbo].[ZL_WapOrder]'
    IF @WhereCondition <> ''
        SET @sql = @sql + ' WHERE ' + @WhereCondition
    IF @OrderByExpression <> ''
        SET @sql = @sql + ' ORDER BY ' + @OrderByExpression
    EXEC(@sql)
END
GO
CREATE PROCEDURE [dbo].[PR_WapOrder_Select_All]
AS
BEGIN
    SELECT * FROM [dbo].[ZL_WapOrder]
END
GO
CREATE TABLE [dbo].[ZL_NovelNVedio] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL,
    [type] nvarchar(255) NULL,
    [url] nvarchar(255) NULL,
    [classid] nvarchar(255) NULL,
    [content] ntext NULL
)
GO
