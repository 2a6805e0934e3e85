/*
 * Declares the data-access contract for M_DChat. All writes return bool, and reads use DChatID, a
 * condition string or the full listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_DChat
    {
        bool GetInsert(M_DChat dChat);
        bool GetUpdate(M_DChat dChat);
        bool InsertUpdate(M_DChat dChat);
        bool GetDelete(int DChatID);
        bool Delete_Where(string strSQL);
        M_DChat GetSelect(int DChatID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
