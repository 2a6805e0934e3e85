/*
 * Declares insert, update, delete by TagID, a single lookup and a full-table read for
 * M_BBS_PostTags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_PostTags
    {
        int GetInsert(M_BBS_PostTags bbsposttags);
        bool GetUpdate(M_BBS_PostTags bbsposttags);
        bool DeleteByGroupID(int TagID);
        M_BBS_PostTags GetSelect(int TagID);
        DataTable Select_All();
    }
}
