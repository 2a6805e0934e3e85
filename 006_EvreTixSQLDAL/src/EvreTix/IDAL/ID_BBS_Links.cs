/*
 * Declares insert, update, delete by LinkID, a single lookup and a full-table read for
 * M_BBS_Links.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Links
    {
        int GetInsert(M_BBS_Links bbslinks);
        bool GetUpdate(M_BBS_Links bbslinks);
        bool DeleteByGroupID(int LinkID);
        M_BBS_Links GetSelect(int LinkID);
        DataTable Select_All();
    }
}
