/*
 * Declares data access for room-activity joins. The member set matches the room-activity contract:
 * bool writes, InsertUpdate, deletion by id or where text, and model or DataTable reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_RoomActiveJoin
    {
        bool GetInsert(M_RoomActiveJoin roomActiveJoin);
        bool GetUpdate(M_RoomActiveJoin roomActiveJoin);
        bool InsertUpdate(M_RoomActiveJoin roomActiveJoin);
        bool GetDelete(int RoomActiveJoinID);
        bool Delete_Where(string strSQL);
        M_RoomActiveJoin GetSelect(int RoomActiveJoinID);
        DataTable Select_Where(string strSQL, string Orderby);
        DataTable Select_All();
        /// <summary>
        /// Like Select_Where, but with a leading column-list string, so callers choose which
        /// columns come back.
        /// </summary>
        DataTable Select_ByValue(string Selectstr, string strSQL, string Orderby);
    }
}
