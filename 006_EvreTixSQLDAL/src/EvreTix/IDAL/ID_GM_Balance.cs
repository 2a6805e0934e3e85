/*
 * Storage contract for M_GM_Balance. It covers insert, update, a combined InsertUpdate, delete by
 * key or by a string condition, fetch by key, and reads filtered by strings from the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GM_Balance
    {
        int GetInsert(M_GM_Balance gmBalance);
        bool GetUpdate(M_GM_Balance gmBalance);
        bool InsertUpdate(M_GM_Balance gmBalance);
        bool GetDelete(int GM_BalanceID);
        bool Delete_Where(string strSQL);
        M_GM_Balance GetSelect(int GM_BalanceID);
        /// <summary>
        /// The filter, the column list and the ordering all arrive as free strings, so their syntax
        /// is fixed only by the implementation.
        /// </summary>
        DataTable Select_Where(string strSQL, string strSelect,string Orderby);
        DataTable Select_All();
    }
}
