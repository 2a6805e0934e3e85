/*
 * Declares insert, update, delete by ThreadRatingID, a single lookup and a full-table read for
 * M_BBS_ThreadRating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_ThreadRating
    {
        int GetInsert(M_BBS_ThreadRating bbsthreadrating);
        bool GetUpdate(M_BBS_ThreadRating bbsthreadrating);
        bool DeleteByGroupID(int ThreadRatingID);
        M_BBS_ThreadRating GetSelect(int ThreadRatingID);
        DataTable Select_All();
    }
}
