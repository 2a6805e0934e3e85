/*
 * Declares data access for M_BBS_Users: CRUD, a lookup by user name, and several DataTable reads
 * keyed by user fields.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Users
    {
        int GetInsert(EvreTix.Model.M_BBS_Users bbsUsers);
        bool GetUpdate(EvreTix.Model.M_BBS_Users bbsUsers);
        /// <summary>
        /// GetUpdates takes the same model as GetUpdate and also returns a bool.
        /// </summary>
        bool GetUpdates(EvreTix.Model.M_BBS_Users bbsUsers);
        bool DeleteByGroupID(int UserID);
        EvreTix.Model.M_BBS_Users GetSelect(int UserID);
        DataTable Select_All();
        /// <summary>
        /// GetUserByKey takes ten positional arguments, two of them DateTime values, so callers
        /// must supply every one in order.
        /// </summary>
        DataTable GetUserByKey(string key, int roleId, int state, int timeId, DateTime time, int tId, DateTime tim, int sort, int i, int dropId);
        DataTable GetUserByPosts();
        DataTable GetUserByUserActivityTime();
        DataTable GetUserByUserRegisterTime();
        DataTable GetUserByUserAccountStatus();
        DataTable GetUserByKeys(string key, int dropId);
        EvreTix.Model.M_BBS_Users GetBBsUserByName(string username);
    }
}
