/*
 * Declares data access for M_BBS_Threads: CRUD, per-forum reads with paging, top-N and IsTop
 * filters, counts, and void counter updates for views and replies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using System.Data.Common;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Threads
    {
        int GetInsert(EvreTix.Model.M_BBS_Threads bbsthreads);
        bool GetUpdate(EvreTix.Model.M_BBS_Threads bbsthreads);
        bool DeleteByGroupID(int ThreadID);
        EvreTix.Model.M_BBS_Threads GetSelect(int ThreadID);
        DataTable Select_All();
        DataTable Select_All(int ForumID);
        /// <summary>
        /// Select_AllByPage takes a page index, a threadTop int and a type string; the two-argument
        /// SelectCount takes the same forumID and type string.
        /// </summary>
        DataTable Select_AllByPage(int forumID, int pageIndex, int threadTop, string type);
        DataTable SelectByTopNum(int num, int ForumID);
        DataTable SelectThreadsByIsTop(int ForumID);
        int SelectCount(int forumID);
        int SelectCount(int forumID, string type);
        /// <summary>
        /// AddThread takes the same model as GetInsert and also returns an int.
        /// </summary>
        int AddThread(EvreTix.Model.M_BBS_Threads th);
        DataTable GetFiveThreads();
        void AddThreadTotalViews(int Threadid);
        void AddThreadTotalReplies(int Threadid);
    }
}
