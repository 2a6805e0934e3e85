/*
 * Declares data access for M_GetBiddingPrice records, looked up by combinations of general,
 * bidding-platform and user-list ids. It has one insert, two updates, and helpers that work on a
 * reader and on parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model.Content;
using EvreTix.Model;

namespace EvreTix.IDAL.Content
{
    public interface ID_GetBiddingPrice
    {
        int GetInsertBiddingPrice(M_GetBiddingPrice mg);
        M_GetBiddingPrice PennyManagement(int FK_GeneralID, int FK_UserID, int FK_BiddingPlatformID);
        int GetMoneyFlagUpdate(int FK_UserListID, int BiddingPlatformID, int GID);
        /// <summary>
        /// Both updates share the user-list, platform and GID keys, and this one adds a float
        /// BiddingPrice.
        /// </summary>
        int GetBiddingPriceUpdate(int FK_UserListID, int BiddingPlatformID, int GID, float BiddingPrice);
        /// <summary>
        /// Here FK_UserListID is a string, while the two update methods take it as an int.
        /// </summary>
        M_GetBiddingPrice GetMoneySend(int FK_GeneralID, int FK_BiddingPlatformID, string FK_UserListID);
        M_GetBiddingPrice GetMoneyBtn(int FK_GeneralID, int FK_BiddingPlatformID, string FK_UserListID);
        List<M_GetBiddingPrice> GetList(SqlDataReader reader);
        SqlParameter[] GetParameter(M_GetBiddingPrice mg);
    }
}
