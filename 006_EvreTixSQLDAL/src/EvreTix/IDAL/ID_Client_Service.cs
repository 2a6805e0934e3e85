/*
 * Declares the data-access contract for M_Client_Service. GetInsert returns an int, while the
 * other writes return bool. Filtered reads take condition, select and order strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Client_Service
    {
        int GetInsert(M_Client_Service clientService);
        bool GetUpdate(M_Client_Service clientService);
        bool InsertUpdate(M_Client_Service clientService);
        bool GetDelete(int Client_ServiceID);
        bool Delete_Where(string strSQL);
        M_Client_Service GetSelect(int Client_ServiceID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
