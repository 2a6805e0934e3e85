/*
 * Declares the data-access contract for M_GmSql records: insert, update, insert-or-update, delete
 * by id or by a string condition, and reads returning one model or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GmSql
    {
        int GetInsert(EvreTix.Model.M_GmSql gmSql);
        bool GetUpdate(EvreTix.Model.M_GmSql gmSql);
        bool InsertUpdate(EvreTix.Model.M_GmSql gmSql);
        bool GetDelete(int GmSqlID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_GmSql GetSelect(int GmSqlID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
