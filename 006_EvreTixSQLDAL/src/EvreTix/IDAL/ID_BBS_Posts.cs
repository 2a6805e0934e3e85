/*
 * Declares data access for M_BBS_Posts addressed by PostID or ThreadID, including reply counts,
 * per-thread post tables and a delete keyed by ThreadID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Posts
    {
        int GetInsert(M_BBS_Posts bbsposts);
        bool GetUpdate(M_BBS_Posts bbsposts);
        bool DeleteByGroupID(int PostID);
        M_BBS_Posts GetSelect(int PostID);
        int GetReplyCount(int ThreadID, int PostID);
        M_BBS_Posts GetSelectZpost(int ThreadID);
        DataTable GetPostByTid(int ThreadID);
        /// <summary>
        /// GetPostByTidPt narrows the thread read with a PostAuthor string.
        /// </summary>
        DataTable GetPostByTidPt(int ThreadID, string PostAuthor);
        DataTable Select_All();
        bool DeleteByThreadID(int ThreadID);
    }
}
