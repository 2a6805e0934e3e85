/*
 * Declares M_S_FloGoods data access: single-record writes and lookups, a full listing, a per-user
 * DataTable, and a multi-row delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_S_FloGoods
    {
        int GetInsert(M_S_FloGoods sflogoods);
        bool GetUpdate(M_S_FloGoods sflogoods);
        bool DeleteByGroupID(int ID);
        M_S_FloGoods GetSelect(int ID);
        DataTable Select_All();
        DataTable GetSelects(int userid);
        /// <summary>
        /// Takes several ids packed into one string, so their format is fixed by the
        /// implementation, not by the signature.
        /// </summary>
        bool DeleteByIds(string ids);
    }
}
