/*
 * Declares the contract for M_Vinvite records. Insert returns an int, the other writes return
 * bool, and reads return an M_Vinvite or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Vinvite
    {
        int GetInsert(M_Vinvite vinvite);
        bool GetUpdate(M_Vinvite vinvite);
        bool InsertUpdate(M_Vinvite vinvite);
        bool GetDelete(int VinviteID);
        bool Delete_Where(string strSQL);
        M_Vinvite GetSelect(int VinviteID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
