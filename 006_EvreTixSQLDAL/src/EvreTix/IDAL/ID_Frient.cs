/*
 * Storage contract for M_Frient with basic writes and reads, plus a table read and two updates
 * keyed by other ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Frient
    {
        int GetInsert(M_Frient frient);
        bool GetUpdate(M_Frient frient);
        bool DeleteByGroupID(int ID);
        M_Frient GetSelect(int ID);
        DataTable Select_All();
        DataTable Select_Alls(int id);
        /// <summary>
        /// Changes the state for a uid and reports an int; updateFriendGrup does the same for an id
        /// and a group id.
        /// </summary>
        int Update_State(int uid,int state);
        int updateFriendGrup(int id,int gropID);
    }
}
