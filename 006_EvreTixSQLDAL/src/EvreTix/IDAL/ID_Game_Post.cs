/*
 * Storage contract for M_Game_Post keyed by Pid, plus a key search and reads by Gid and post type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Data.Sql;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Post
    {
        int GetInsert(M_Game_Post gamepost);
        bool GetUpdate(M_Game_Post gamepost);
        bool DeleteByGroupID(int Pid);
        M_Game_Post GetSelect(int Pid);
        DataTable Select_All();
        DataTable GetPostByKeys(string key);
        /// <summary>
        /// Takes the same arguments as GetPostsByType but yields one model instead of a table.
        /// </summary>
        M_Game_Post GetPostByTime(int Gid, string PostType);
        DataTable GetPostsByType(int Gid, string PostType);
    }
}
