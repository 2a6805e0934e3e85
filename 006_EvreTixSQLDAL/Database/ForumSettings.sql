-- 论坛: 站点设置与事件日志
CREATE TABLE [dbo].[ZL_BBS_SiteSettings] (
    [SiteSettingsID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SiteSettingsXML] ntext NULL,
    [CreateUserAgreement] ntext NULL,
    [GenericHeader] ntext NULL,
    [GenericTop] ntext NULL,
    [GenericBottom] ntext NULL,
    [BestOnline] int NULL,
    [BestOnlineTime] datetime NULL,
    [AdminNotes] ntext NULL,
    [BBSVersion] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[ZL_BBS_EventLog] (
    [EventLogID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserName] nvarchar(50) NULL,
    [ErrNumber] int NULL,
    [EventDate] datetime NULL,
    [MessageXML] ntext NULL
)
GO
