/*
 * Provides access to M_MuPage records: an insert returning an int, bool update, upsert and delete
 * members, a string-condition delete, and reads returning one model or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MuPage
    {
        int GetInsert(EvreTix.Model.M_MuPage muPage);
        bool GetUpdate(EvreTix.Model.M_MuPage muPage);
        bool InsertUpdate(EvreTix.Model.M_MuPage muPage);
        bool GetDelete(int MuPageID);
        bool Delete_Where(string strSQL);
        M_MuPage GetSelect(int MuPageID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
