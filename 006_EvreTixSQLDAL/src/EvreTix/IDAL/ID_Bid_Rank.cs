/*
 * Declares the data-access contract for M_Bid_Rank, with typed List results and lookups by id or
 * by an int quality value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Bid_Rank
    {
        int GetInsert(M_Bid_Rank bidRank);
        bool GetUpdate(M_Bid_Rank bid_rank);
        /// <summary>
        /// This GetUpdate overload takes a single string and no id, so no record key is passed
        /// through its arguments.
        /// </summary>
        bool GetUpdate(string remark);
        bool GetDelete(int id);
        M_Bid_Rank GetBidRankById(int id);
        List<M_Bid_Rank> GetBidRanks();
        M_Bid_Rank GetBidRankByQualify(int quality);
    }
}
