/*
 * Storage contract for M_Game_Column keyed by CID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Column
    {
        int GetInsert(M_Game_Column gamecolumn);
        bool GetUpdate(M_Game_Column gamecolumn);
        bool DeleteByGroupID(int CID);
        M_Game_Column GetSelect(int CID);
        DataTable Select_All();
        /// <summary>
        /// Filters columns by an attribute id and a game id, passed in that order.
        /// </summary>
        DataTable GetColumnsByAttribute(int atid,int gid);
    }
}
