/*
 * Declares data access for M_Bidding rows keyed by user, general-content and bidding-platform ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model.Content;
using EvreTix.Model;

namespace EvreTix.IDAL.Content
{
    public interface ID_Bidding
    {
        int GetInsertBidding(EvreTix.Model.Content.M_Bidding mb);
        List<M_Bidding> GetContentList(int UserID);
        int GetBiddingAll(int FK_GeneralID);
        List<M_Bidding> GetBidFlagg(int FK_UserID, int FK_GeneralID);
        List<M_Bidding> GetContentListBid(int BiddingPlatformID);
        int UpdateGetBidFlag(int BiddingPlatformID, int GetBidFlag);
        /// <summary>
        /// GetList takes a SqlDataReader that the caller supplies and returns the rows as a List of
        /// M_Bidding.
        /// </summary>
        List<M_Bidding> GetList(SqlDataReader reader);
    }
}
