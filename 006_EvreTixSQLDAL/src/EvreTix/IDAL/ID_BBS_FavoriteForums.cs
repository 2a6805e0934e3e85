/*
 * Declares insert, update, delete by FavoriteID, a single lookup and a full-table read for
 * M_BBS_FavoriteForums.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_FavoriteForums
    {
        int GetInsert(M_BBS_FavoriteForums bbsfavoriteforums);
        bool GetUpdate(M_BBS_FavoriteForums bbsfavoriteforums);
        bool DeleteByGroupID(int FavoriteID);
        M_BBS_FavoriteForums GetSelect(int FavoriteID);
        DataTable Select_All();
    }
}
