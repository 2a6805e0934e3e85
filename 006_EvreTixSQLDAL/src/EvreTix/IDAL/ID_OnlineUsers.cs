/*
 * Provides access to M_OnlineUsers records keyed either by int id or by session id string, so
 * GetUpdate and GetSelect each have one overload per key. SeleOnlineusers filters by times,
 * session id, ip, name, user id and type in one call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_OnlineUsers
    {
        int GetInsert(EvreTix.Model.M_OnlineUsers onlineUsers);
        bool GetUpdate(EvreTix.Model.M_OnlineUsers onlineUsers);
        bool InsertUpdate(EvreTix.Model.M_OnlineUsers onlineUsers);
        bool GetUpdate(string name, string sessionid);
        M_OnlineUsers GetSelect(string sessionid);
        bool GetDelete(int OnlineUsersID);
        bool Delete_Where(string strSQL);
        M_OnlineUsers GetSelect(int OnlineUsersID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
        DataTable SeleOnlineusers(int times, string sessionid, string ip, string name, int uid, int type);
    }
}
