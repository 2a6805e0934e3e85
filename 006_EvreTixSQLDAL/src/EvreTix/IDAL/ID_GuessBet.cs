/*
 * Declares the data-access contract for M_GuessBet: single-record insert, update, upsert and
 * delete by id, deletion by a string condition, and lookups returning a model or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GuessBet
    {
        int GetInsert(M_GuessBet guessBet);
        bool GetUpdate(M_GuessBet guessBet);
        bool InsertUpdate(M_GuessBet guessBet);
        bool GetDelete(int GuessBetID);
        bool Delete_Where(string strSQL);
        M_GuessBet GetSelect(int GuessBetID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
