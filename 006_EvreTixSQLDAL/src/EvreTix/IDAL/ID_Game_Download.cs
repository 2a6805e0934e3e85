/*
 * Storage contract for M_Game_Download keyed by DID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Download
    {
        int GetInsert(M_Game_Download gamedownload);
        bool GetUpdate(M_Game_Download gamedownload);
        bool DeleteByGroupID(int DID);
        M_Game_Download GetSelect(int DID);
        DataTable Select_All();
        /// <summary>
        /// The select, where and order parts arrive as separate strings, in that order.
        /// </summary>
        DataTable SelectWhere(string select,string where,string order);
    }
}
