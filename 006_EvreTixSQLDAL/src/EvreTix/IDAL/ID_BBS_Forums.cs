/*
 * Declares data access for M_BBS_Forums. It covers reads by group or parent id, a count of today's
 * threads, a call that clears everything and a per-forum delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Forums
    {
        int GetInsert(M_BBS_Forums bbsforums);
        bool GetUpdate(M_BBS_Forums bbsforums);
        /// <summary>
        /// This GetUpdate overload adds a type string and returns void, so callers get no success
        /// flag.
        /// </summary>
        void GetUpdate(M_BBS_Forums bbsforums,string type);
        bool DeleteByGroupID(int ForumID);
        M_BBS_Forums GetSelect(int ForumID);
        DataTable GetSelectByGroupID(int GroupID);
        /// <summary>
        /// GetListByGroupID takes a value named ParentID and returns a typed IList, not a
        /// DataTable.
        /// </summary>
        IList<M_BBS_Forums> GetListByGroupID(int ParentID);
        int SelectTodayThreadNum();
        DataTable Select_All();
        void Claer_All();
        DataTable GetAllForumsByGroupId(int groupID);
        void DeleteForumByFid(int id);
    }
}
