/*
 * Declares scheme data access with bool-returning writes, a combined InsertUpdate, and deletion by
 * id or where text. Reads return one M_Scheme or DataTables from where, select and order strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Scheme
    {
        bool GetInsert(M_Scheme scheme);
        bool GetUpdate(M_Scheme scheme);
        bool InsertUpdate(M_Scheme scheme);
        bool GetDelete(int SchemeID);
        bool Delete_Where(string strSQL);
        M_Scheme GetSelect(int SchemeID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
