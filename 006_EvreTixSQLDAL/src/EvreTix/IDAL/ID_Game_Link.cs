/*
 * Storage contract for M_Game_Link keyed by Lid, plus a select built from select, where and order
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Link
    {
        int GetInsert(M_Game_Link gamelink);
        bool GetUpdate(M_Game_Link gamelink);
        bool DeleteByGroupID(int Lid);
        M_Game_Link GetSelect(int Lid);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
    }
}
