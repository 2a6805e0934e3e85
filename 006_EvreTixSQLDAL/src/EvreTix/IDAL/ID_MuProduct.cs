/*
 * Declares the data-access contract for M_MuProduct records; Select_Where takes strSQL, strSelect
 * and Orderby as three plain strings, so swapped arguments still compile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MuProduct
    {
        int GetInsert(M_MuProduct muProduct);
        bool GetUpdate(M_MuProduct muProduct);
        bool InsertUpdate(M_MuProduct muProduct);
        bool GetDelete(int MuProductID);
        bool Delete_Where(string strSQL);
        M_MuProduct GetSelect(int MuProductID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
