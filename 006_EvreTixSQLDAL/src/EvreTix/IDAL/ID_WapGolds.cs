/*
 * Declares the contract for M_WapGolds records, with two GetSelect overloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_WapGolds
    {
        int GetInsert(M_WapGolds wapGolds);
        bool GetUpdate(M_WapGolds wapGolds);
        bool InsertUpdate(M_WapGolds wapGolds);
        bool GetDelete(int WapGoldsID);
        bool Delete_Where(string strSQL);
        M_WapGolds GetSelect(int WapGoldsID);
        /// <summary>
        /// Overloads GetSelect with (int TableType, int TableID, int userid). Three ints in that
        /// order select this overload over the one-int form.
        /// </summary>
        M_WapGolds GetSelect(int TableType, int TableID, int userid);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
