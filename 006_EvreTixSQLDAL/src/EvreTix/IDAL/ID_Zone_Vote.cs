/*
 * Declares the usual insert, update, delete, fetch and query set for M_Zone_Vote records keyed by
 * VID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Zone_Vote
    {
        int GetInsert(M_Zone_Vote zonevote);
        bool GetUpdate(M_Zone_Vote zonevote);
        bool DeleteByGroupID(int VID);
        M_Zone_Vote GetSelect(int VID);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
        /// <summary>
        /// Beyond the shared set, returns a DataTable for a given uid.
        /// </summary>
        DataTable GetAllVotes(int uid);
    }
}
