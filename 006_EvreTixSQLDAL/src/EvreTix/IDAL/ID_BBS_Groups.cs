/*
 * Declares data access for M_BBS_Groups, with overloaded update and Select_All calls, lookups by
 * gid and group-level counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Groups
    {
        int GetInsert(M_BBS_Groups bbsgroups);
        bool GetUpdate(M_BBS_Groups bbsgroups);
        /// <summary>
        /// The type overload returns void, while the plain GetUpdate returns a bool.
        /// </summary>
        void GetUpdate(M_BBS_Groups bbsgroups, string type);
        bool DeleteByGroupID(int GroupID);
        M_BBS_Groups GetSelect(int GroupID);
        DataTable Select_All();
        DataTable Select_ghAll(int gid);
        DataTable Select_All(int Gid);
        int GetNewGroup();
        int GetForumCount(int gid);
        M_BBS_Groups GetGroupByGID(int gid);
    }
}
