/*
 * Declares the insert, update, delete, fetch-by-GID and DataTable queries that an M_Zone_Log store
 * must provide.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Zone_Log
    {
        int GetInsert(M_Zone_Log snslog);
        bool GetUpdate(M_Zone_Log snslog);
        bool DeleteByGroupID(int GID);
        M_Zone_Log GetSelect(int GID);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
    }
}
