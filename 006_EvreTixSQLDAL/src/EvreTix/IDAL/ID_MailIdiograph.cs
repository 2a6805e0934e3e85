/*
 * Declares insert, update, upsert, delete and query operations for M_MailIdiograph records; every
 * write member returns bool, so an insert reports success only and yields no new id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MailIdiograph
    {
        bool GetInsert(M_MailIdiograph mailIdiograph);
        bool GetUpdate(M_MailIdiograph mailIdiograph);
        bool InsertUpdate(M_MailIdiograph mailIdiograph);
        bool GetDelete(int MailIdiographID);
        bool Delete_Where(string strSQL);
        M_MailIdiograph GetSelect(int MailIdiographID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
