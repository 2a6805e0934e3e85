/*
 * Declares the data-access contract for M_Defray: int-returning insert, bool-returning updates and
 * deletes, and DataTable reads shaped by condition, select and order strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Defray
    {
        int GetInsert(Model.M_Defray defray);
        bool GetUpdate(Model.M_Defray defray);
        bool InsertUpdate(Model.M_Defray defray);
        bool GetDelete(int DefrayID);
        bool Delete_Where(string strSQL);
        /// <summary>
        /// The single-record lookup takes an int named flow, not DefrayID.
        /// </summary>
        Model.M_Defray GetSelect(int flow);
        DataTable Select_Where(string strSQL,string strSelect,string Orderby);
        DataTable Select_All();
    }
}
