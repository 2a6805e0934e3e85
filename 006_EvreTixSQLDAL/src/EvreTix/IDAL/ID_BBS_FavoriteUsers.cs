/*
 * Declares insert, update, delete by FavoriteID, a single lookup and a full-table read for
 * M_BBS_FavoriteUsers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_FavoriteUsers
    {
        Int32 GetInsert(M_BBS_FavoriteUsers bbsfavoriteusers);
        bool GetUpdate(M_BBS_FavoriteUsers bbsfavoriteusers);
        bool DeleteByGroupID(int FavoriteID);
        M_BBS_FavoriteUsers GetSelect(int FavoriteID);
        DataTable Select_All();
    }
}
