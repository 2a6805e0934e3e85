/*
 * Declares insert, update, delete by ReputationID, a single lookup and a full-table read for
 * M_BBS_Reputation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Reputation
    {
        int GetInsert(M_BBS_Reputation bbsreputation);
        bool GetUpdate(M_BBS_Reputation bbsreputation);
        bool DeleteByGroupID(int ReputationID);
        M_BBS_Reputation GetSelect(int ReputationID);
        DataTable Select_All();
    }
}
