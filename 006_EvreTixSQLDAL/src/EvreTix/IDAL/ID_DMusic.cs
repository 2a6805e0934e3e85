/*
 * Declares the data-access contract for M_DMusic, keyed by an int id. It has two listings, one of
 * which takes no filter argument and has its own name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_DMusic
    {
        int GetInsert(M_DMusic Dmusic);
        bool GetUpdate(M_DMusic Dmusic);
        bool DeleteByGroupID(int id);
        M_DMusic GetSelect(int id);
        DataTable Select_All();
        DataTable SelectTrueMusic();
    }
}
