/*
 * Provides access to M_Interlocution records with id-based insert, update, upsert, delete and
 * select. Its Select_Where takes only a condition and an ordering, and Select_ByValue adds a
 * select string as its first argument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Interlocution
    {
        int GetInsert(M_Interlocution interlocution);
        bool GetUpdate(M_Interlocution interlocution);
        bool InsertUpdate(M_Interlocution interlocution);
        bool GetDelete(int InterlocutionID);
        bool Delete_Where(string strSQL);
        M_Interlocution GetSelect(int InterlocutionID);
        DataTable Select_Where(string strSQL, string Orderby);
        DataTable Select_All();
        DataTable Select_ByValue(string Selectstr, string strSQL, string Orderby);
    }
}
