/*
 * Storage contract for M_Game_Devote keyed by ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Devote
    {
        int GetInsert(M_Game_Devote gamedevote);
        bool GetUpdate(M_Game_Devote gamedevote);
        bool DeleteByGroupID(int ID);
        M_Game_Devote GetSelect(int ID);
        DataTable Select_All();
        /// <summary>
        /// Reads by user id and game id together, with UID first.
        /// </summary>
        DataTable GetDevoteByUidGid(int UID, int GID);
    }
}
