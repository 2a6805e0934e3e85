/*
 * Declares the data-access contract for M_Daffiche: insert returning an int, bool-returning update
 * and deletes, and DataTable listings shaped by three strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Daffiche
    {
        int GetInsert(M_Daffiche daffiche);
        bool GetUpdate(M_Daffiche daffiche);
        bool InsertUpdate(M_Daffiche daffiche);
        bool GetDelete(int DafficheID);
        bool Delete_Where(string strSQL);
        M_Daffiche GetSelect(int DafficheID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
