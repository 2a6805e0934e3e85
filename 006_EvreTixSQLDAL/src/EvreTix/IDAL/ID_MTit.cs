/*
 * Provides access to M_MTit records through id-based and string-condition members. It adds
 * order-value support: reading the largest order value, a max-or-min choice selected by an int
 * type, and setting one item's order value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MTit
    {
        int GetInsert(M_MTit mTit);
        int MaxOrderID();
        int MaxOrMinOrderID(int I_id, int type);
        int UpOrderID(int I_id, int OrderID);
        bool GetUpdate(M_MTit mTit);
        bool InsertUpdate(M_MTit mTit);
        bool GetDelete(int MTitID);
        bool Delete_Where(string strSQL);
        M_MTit GetSelect(int MTitID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
        DataTable Select_All(int type);
    }
}
