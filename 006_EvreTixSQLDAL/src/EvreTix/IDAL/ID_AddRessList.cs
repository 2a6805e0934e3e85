/*
 * Declares CRUD for M_AddRessList, plus a delete and a read that both take SQL text from the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_AddRessList
    {
        bool GetInsert(M_AddRessList addRessList);
        bool GetUpdate(M_AddRessList addRessList);
        bool InsertUpdate(M_AddRessList addRessList);
        bool GetDelete(int AddRessListID);
        bool Delete_Where(string strSQL);
        M_AddRessList GetSelect(int AddRessListID);
        /// <summary>
        /// Select_Where takes the filter, the selected columns and the ordering as three separate
        /// strings.
        /// </summary>
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
