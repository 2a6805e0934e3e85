/*
 * Declares result data access with bool-returning writes, including a combined InsertUpdate and a
 * delete by where text. Reads go by id, by where plus order text, all rows, or a paged listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Result
    {
        bool GetInsert(M_Result result);
        bool GetUpdate(M_Result result);
        bool InsertUpdate(M_Result result);
        bool GetDelete(int ResultID);
        bool Delete_Where(string strSQL);
        M_Result GetSelect(int ResultID);
        DataTable Select_Where(string strSQL, string Orderby);
        DataTable Select_All();
        /// <summary>
        /// Takes no page arguments, so any paging settings live inside the implementation.
        /// </summary>
        DataTable Select_Paged();
    }
}
