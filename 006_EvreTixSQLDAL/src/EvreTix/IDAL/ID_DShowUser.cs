/*
 * Declares the data-access contract for M_DShowUser: int-returning insert, bool updates and
 * deletes, and DataTable reads from condition, select and order strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_DShowUser
    {
        int GetInsert(M_DShowUser dShowUser);
        bool GetUpdate(M_DShowUser dShowUser);
        bool InsertUpdate(M_DShowUser dShowUser);
        bool GetDelete(int DShowUserID);
        bool Delete_Where(string strSQL);
        M_DShowUser GetSelect(int DShowUserID);
        DataTable Select_Where(string strSQL,string strSelect, string Orderby);
        DataTable Select_All();
    }
}
