-- Content tendering: bids on published items and their price/fee records
CREATE TABLE [dbo].[ZL_BiddingPlatform] (
    [BiddingPlatformID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FK_GeneralID] int NOT NULL,
    [FK_UserID] int NOT NULL,
    [UserDescription] varchar(50) NULL,
    [BidPrices] float NOT NULL,
    [GetBidFlag] int NOT NULL,
    [User_QQ] varchar(50) NULL,
    [User_Tel] varchar(50) NULL,
    [Adjunct] varchar(50) NULL,
    [OverTime] datetime NOT NULL,
    [SendContentFlag] int NOT NULL,
    [CreateTime] datetime NOT NULL,
    [BidingDays] int NOT NULL
)
GO
CREATE TABLE [dbo].[ZL_GetBiddingPrice] (
    [GetBiddingPriceID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FK_GeneralID] int NOT NULL,
    [FK_UserListID] int NOT NULL,
    [BiddingPrice] float NOT NULL,
    [FK_BiddingPlatformID] int NOT NULL,
    [GetMoneyFlag] int NOT NULL
)
GO
