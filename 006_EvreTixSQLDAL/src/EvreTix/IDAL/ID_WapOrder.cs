/*
 * Declares the contract for M_WapOrder records. Insert returns an int, the other writes return
 * bool, and reads return an M_WapOrder or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_WapOrder
    {
        int GetInsert(M_WapOrder wapOrder);
        bool GetUpdate(M_WapOrder wapOrder);
        bool InsertUpdate(M_WapOrder wapOrder);
        bool GetDelete(int WapOrderID);
        bool Delete_Where(string strSQL);
        M_WapOrder GetSelect(int WapOrderID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
