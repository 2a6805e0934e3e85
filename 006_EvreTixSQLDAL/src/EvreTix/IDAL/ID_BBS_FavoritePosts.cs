/*
 * Declares insert, update, delete by FavoriteID, a single lookup and a full-table read for
 * M_BBS_FavoritePosts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_FavoritePosts
    {
        int GetInsert(M_BBS_FavoritePosts bbsfavoriteposts);
        bool GetUpdate(M_BBS_FavoritePosts bbsfavoriteposts);
        bool DeleteByGroupID(int FavoriteID);
        M_BBS_FavoritePosts GetSelect(int FavoriteID);
        DataTable Select_All();
    }
}
