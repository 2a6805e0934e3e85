/*
 * Declares insert, update, delete and lookups for M_Auction records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Auction
    {
        int GetInsert(M_Auction auction);
        bool GetUpdate(M_Auction auction);
        bool DeleteByGroupID(int ID);
        M_Auction GetSelect(int ID);
        DataTable Select_All();
        /// <summary>
        /// GetAuctionById returns a DataTable, while GetSelect returns a model.
        /// </summary>
        DataTable GetAuctionById(int AuctionID);
    }
}
