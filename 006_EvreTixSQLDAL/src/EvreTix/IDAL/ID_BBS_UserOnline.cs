/*
 * Declares CRUD for M_BBS_UserOnline, plus lookups by session id and two int counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_UserOnline
    {
        int GetInsert(M_BBS_UserOnline bbsuseronline);
        bool GetUpdate(M_BBS_UserOnline bbsuseronline);
        bool DeleteByGroupID(int UserOnlineID);
        M_BBS_UserOnline GetSelect(int UserOnlineID);
        DataTable Select_All();
        /// <summary>
        /// FindSessionID returns only a bool, while FindbySessionID returns the matching model.
        /// </summary>
        bool FindSessionID(string SessionID);
        M_BBS_UserOnline FindbySessionID(string SessionID);
        int Select_AllCount();
        int Select_regOnline();
    }
}
