/*
 * Contract for M_Game_GHUser rows, keyed by ID, uid, gid or a pair of them. It covers add, update,
 * delete, job assignment and many DataTable reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_GHUser
    {
        /// <summary>
        /// Returns the largest group id as an int; what comes back for an empty table is up to the
        /// implementation.
        /// </summary>
        int GetMaxGroupID();
        bool UpdateGameGhUIDExperiential(int uid, int Experiential);
        DataTable SelectWhere(string select, string where, string order);
        /// <summary>
        /// Takes gid before uid, the reverse of the delete and lookup pairs below.
        /// </summary>
        bool SetUserJod(int gid, int uid, int jid);
        DataTable GetGHUserAll();
        /// <summary>
        /// Both add calls take the same model and return bool; which columns each one writes is set
        /// by the implementation.
        /// </summary>
        bool AddGameGHUser(M_Game_GHUser GameGHUser);
        bool AddGameGHUsers(M_Game_GHUser GameGHUser);
        bool UpdateGameGHUser(M_Game_GHUser GameGHUser);
        bool DeleteGameGHUserByID(int ID);
        M_Game_GHUser GetGhUserByID(int ID);
        DataTable GetGhUserByUID(int uID);
        DataTable GetGameGHCount(int gid);
        DataTable GetGameGHs(int gid);
        /// <summary>
        /// These pair-keyed calls take uid before gid, while GetGhUser and GetGhUsers below take
        /// gcheck first.
        /// </summary>
        bool DeleteGameGhUGID(int uid, int gid);
        M_Game_GHUser GetGameGhByUGID(int uid, int gid);
        DataTable GetGhUser(int gcheck, int gid);
        DataTable GetGhUsers(int gcheck, int uid);
        DataTable GetGameGhUID(int uid);
        DataTable GetGameGhCheck();
        DataTable GetGameLogByKeys(int key, int gid);
    }
}
