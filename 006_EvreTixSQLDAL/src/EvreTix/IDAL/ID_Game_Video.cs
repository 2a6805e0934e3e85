/*
 * Storage contract for M_Game_Video keyed by ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Video
    {
        int GetInsert(M_Game_Video gamevideo);
        bool GetUpdate(M_Game_Video gamevideo);
        bool DeleteByGroupID(int ID);
        M_Game_Video GetSelect(int ID);
        DataTable Select_All();
        /// <summary>
        /// Reads the videos for one GID as a DataTable.
        /// </summary>
        DataTable GetVideoByGid(int GID);
    }
}
