/*
 * Storage contract for M_Game_Photo keyed by PID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Photo
    {
        int GetInsert(M_Game_Photo gamephoto);
        bool GetUpdate(M_Game_Photo gamephoto);
        bool DeleteByGroupID(int PID);
        M_Game_Photo GetSelect(int PID);
        DataTable Select_All();
        DataTable GetGHPhotoByGID(int GID);
        /// <summary>
        /// Filters by a check value and GID, with the check value first.
        /// </summary>
        DataTable GetPhByCheck(int GCheck, int GID);
    }
}
