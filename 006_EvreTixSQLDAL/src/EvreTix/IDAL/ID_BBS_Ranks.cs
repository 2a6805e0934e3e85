/*
 * Declares insert, update, delete by RankID, a single lookup and full-table reads for M_BBS_Ranks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using System.Web;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Ranks
    {
        int GetInsert(EvreTix.Model.M_BBS_Ranks bbsranks);
        bool GetUpdate(EvreTix.Model.M_BBS_Ranks bbsranks);
        bool DeleteByGroupID(int RankID);
        EvreTix.Model.M_BBS_Ranks GetSelect(int RankID);
        /// <summary>
        /// Select_RoleID reads the rows for one RoleID as a DataTable.
        /// </summary>
        DataTable Select_RoleID(int RoleID);
        DataTable Select_All();
    }
}
