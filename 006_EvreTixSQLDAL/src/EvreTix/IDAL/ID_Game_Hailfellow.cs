/*
 * Contract for M_Game_Hailfellow rows; unlike most contracts here, insert returns bool rather than
 * int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Hailfellow
    {
        bool GetInsert(M_Game_Hailfellow gamehailfellow);
        DataTable GetSelecFid(int Uid);
        bool GetUpdate(M_Game_Hailfellow gamehailfellow);
        bool GetUpdatehail(M_Game_Hailfellow gamehailfellow);
        bool DeleteByGroupID(int id);
        /// <summary>
        /// Deletes by a pair of int ids, uid first and then hailUID.
        /// </summary>
        bool DeleteByGroupName(int uid,int hailUID);
        M_Game_Hailfellow GetSelect(int id);
        DataTable Select_All();
    }
}
