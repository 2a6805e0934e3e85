/*
 * Declares the data-access contract for M_BBs_PanblockTypeManage. GetInsert returns only a bool,
 * so callers get no new key back from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBs_PanblockTypeManage
    {
        bool GetInsert(M_BBs_PanblockTypeManage bbspanblocktypemanage);
        bool GetUpdate(M_BBs_PanblockTypeManage bbspanblocktypemanage);
        bool DeleteByGroupID(int Bid);
        M_BBs_PanblockTypeManage GetSelect(int Bid);
        DataTable Select_All();
        /// <summary>
        /// The one read here built from strings: select, where and order all arrive as plain text.
        /// </summary>
        DataTable SelectWhere(String select, String where, String order);
    }
}
