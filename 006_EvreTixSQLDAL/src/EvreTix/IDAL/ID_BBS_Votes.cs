/*
 * Declares the data-access contract for M_BBS_Votes: writes take the whole model, lookups and
 * deletes take one int key, and the listing comes back as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Votes
    {
        int GetInsert(M_BBS_Votes bbsvotes);
        bool GetUpdate(M_BBS_Votes bbsvotes);
        bool DeleteByGroupID(int VotesID);
        M_BBS_Votes GetSelect(int VotesID);
        DataTable Select_All();
    }
}
