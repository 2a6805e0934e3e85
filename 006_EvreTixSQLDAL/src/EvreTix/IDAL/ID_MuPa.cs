/*
 * Declares the data-access contract for M_MuPa records: id-based insert, update, upsert, delete
 * and select, plus a delete and a select driven by caller-supplied strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MuPa
    {
        int GetInsert(EvreTix.Model.M_MuPa muPa);
        bool GetUpdate(EvreTix.Model.M_MuPa muPa);
        bool InsertUpdate(EvreTix.Model.M_MuPa muPa);
        bool GetDelete(int MuPaID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_MuPa GetSelect(int MuPaID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
