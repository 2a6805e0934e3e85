-- 定时任务表 (B_QuartzNetTask)
CREATE TABLE [dbo].[ZL_QuartzNetTask] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] NVARCHAR(255) NULL,
    [Desc] NVARCHAR(500) NULL,
    [Type] INT NOT NULL,
    [Status] INT NOT NULL,
    [Content] NTEXT NULL,
    [Log] NTEXT NULL,
    [ExecuteAt] DATETIME NOT NULL,
    [Interval] INT NOT NULL,
    [Times] INT NOT NULL,
    [EndTime] DATETIME NOT NULL
)
GO
