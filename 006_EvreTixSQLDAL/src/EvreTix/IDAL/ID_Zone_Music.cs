/*
 * Declares insert, update, delete and fetch by int ID for M_Zone_Music, plus full and filtered
 * DataTable queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Zone_Music
    {
        int GetInsert(M_Zone_Music zonemusic);
        bool GetUpdate(M_Zone_Music zonemusic);
        bool DeleteByGroupID(int ID);
        M_Zone_Music GetSelect(int ID);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
    }
}
