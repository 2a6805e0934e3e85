/*
 * Storage contract for M_Game_LastLogin keyed by ID, with a select built from string parts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_LastLogin
    {
        int GetInsert(M_Game_LastLogin gamelastlogin);
        bool GetUpdate(M_Game_LastLogin gamelastlogin);
        bool DeleteByGroupID(int ID);
        M_Game_LastLogin GetSelect(int ID);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
        /// <summary>
        /// Separate from GetUpdate, although both take the same model and return bool.
        /// </summary>
        bool UpdateTime(M_Game_LastLogin gamelastlogin);
    }
}
