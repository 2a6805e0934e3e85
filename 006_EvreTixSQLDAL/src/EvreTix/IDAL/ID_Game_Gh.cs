/*
 * Contract for M_Game_Gh rows. It has a max-id query, bool writes including check and class
 * updates, and reads by id, user id, creator or key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Gh
    {
        int GetMaxGID();
        bool AddGameGh(M_Game_Gh gh);
        bool delGameGh(int id);
        bool UpdateGameGh(M_Game_Gh gh);
        bool UpdateGameGhCheck(int id);
        bool UpdateGameGhClass(string str, int id);
        DataTable GetGameGhAll();
        M_Game_Gh GetGameGhByUserId(int userid);
        /// <summary>
        /// GetGameGhById and GetGameGhByID differ only in letter case, which C# treats as distinct
        /// names. The first returns a model, the second a DataTable and takes a uid.
        /// </summary>
        M_Game_Gh GetGameGhById(int id);
        DataTable GetGameGhByID(int uid);
        DataTable GetGameGhByUID(int uid);
        DataTable GetGameByID(int id);
        DataTable GetGameGhUID(int uid);
        DataTable GetGameGhGCreateUserId(int uid);
        /// <summary>
        /// Here the key is a string, whereas the key lookup in the GHUser contract takes an int
        /// key.
        /// </summary>
        DataTable GetGameGhByKeys(string key, int gid);
    }
}
