/*
 * Storage contract for M_Game_Music keyed by ID, with an extra select built from select, where and
 * order strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Music
    {
        int GetInsert(M_Game_Music gamemusic);
        bool GetUpdate(M_Game_Music gamemusic);
        bool DeleteByGroupID(int ID);
        M_Game_Music GetSelect(int ID);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
    }
}
