/*
 * Declares rebate data access: record-level writes and lookups, a paged typed listing, and
 * caller-supplied SQL run with a SqlParameter array that returns one model, a list or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Rebates
    {
        int GetInsert(M_Rebates rebates);
        bool GetUpdate(M_Rebates rebates);
        bool DeleteByGroupID(int ID);
        M_Rebates GetSelect(int ID);
        /// <summary>
        /// page and pageSize select the slice, andWhere and order are passed as text, and sumPage
        /// comes back through an out parameter that the implementation must assign before
        /// returning.
        /// </summary>
        List<M_Rebates> GetSelectAll(int page, int pageSize, out int sumPage, string andWhere, string order);
        M_Rebates GetSelectBySqlParams(string sql, SqlParameter[] param);
        List<M_Rebates> GetSelectList(string sql, SqlParameter[] param);
        DataTable Select_All();
        DataTable GetSelectTableBySql(string sql, SqlParameter[] param);
        /// <summary>
        /// Returns object, so callers must cast or convert the balance themselves.
        /// </summary>
        object GetBalanceMoney(int proid);
    }
}
