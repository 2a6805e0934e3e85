-- Campus 'Daren' posts: threaded topic entries (pid = parent topic)
CREATE TABLE [dbo].[ZL_School_Daren] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [content] ntext NULL,
    [pid] int NULL,
    [userid] int NULL,
    [addtime] datetime NULL
)
GO
