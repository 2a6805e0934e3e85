/*
 * Storage contract for M_Game_GuserInfo keyed by id, plus a lookup by user id and an AddAnswer
 * write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_GuserInfo
    {
        int GetInsert(M_Game_GuserInfo gameguserinfo);
        bool GetUpdate(M_Game_GuserInfo gameguserinfo);
        bool DeleteByGroupID(int id);
        M_Game_GuserInfo GetSelect(int id);
        M_Game_GuserInfo GetSelectByUserID(int Uid);
        DataTable Select_All();
        /// <summary>
        /// Takes the whole model and returns bool, whereas GetInsert returns int.
        /// </summary>
        bool AddAnswer(M_Game_GuserInfo GuserInfo);
    }
}
