/*
 * Storage contract for M_GM_PayList in the shared GM shape: int insert, bool update and
 * InsertUpdate, delete by key or string condition, fetch by key, string-filtered select, and all
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GM_PayList
    {
        int GetInsert(M_GM_PayList gmPaylist);
        bool GetUpdate(M_GM_PayList gmPaylist);
        bool InsertUpdate(M_GM_PayList gmPaylist);
        bool GetDelete(int GM_PayListID);
        bool Delete_Where(string strSQL);
        M_GM_PayList GetSelect(int GM_PayListID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
