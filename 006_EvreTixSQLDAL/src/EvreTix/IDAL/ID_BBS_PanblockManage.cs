/*
 * Declares data access for M_BBS_PanblockManage, including bool-returning insert and update calls
 * and a separate BType update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_PanblockManage
    {
        bool GetInsert(M_BBS_PanblockManage bbspanblockmanage);
        bool GetUpdate(M_BBS_PanblockManage bbspanblockmanage);
        bool GetUpdateBType(M_BBS_PanblockManage bbspanblockmanage);
        bool DeleteByGroupID(int Pid);
        M_BBS_PanblockManage GetSelect(int Pid);
        DataTable Select_All();
        DataTable GetSelectBid(int bid);
        /// <summary>
        /// SelectWhere takes the select list, the where clause and the order as raw strings.
        /// </summary>
        DataTable SelectWhere(string select, string where, string order);
    }
}
