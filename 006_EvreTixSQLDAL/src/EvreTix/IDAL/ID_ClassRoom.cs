/*
 * Declares the data-access contract for M_ClassRoom. Writes take the model, lookups and deletes
 * use ClassRoomID or a condition string, and listings return DataTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ClassRoom
    {
        int GetInsert(M_ClassRoom classRoom);
        bool GetUpdate(M_ClassRoom classRoom);
        bool InsertUpdate(M_ClassRoom classRoom);
        bool GetDelete(int ClassRoomID);
        bool Delete_Where(string strSQL);
        M_ClassRoom GetSelect(int ClassRoomID);
        DataTable Select_Where(string strSQL, string Orderby);
        DataTable Select_All();
        /// <summary>
        /// Takes no arguments, so no page number or size is passed through this signature.
        /// </summary>
        DataTable Select_Paged();
    }
}
