/*
 * Declares the data-access contract for M_Bull_Niu, keyed by an int id, with a DataTable listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Bull_Niu
    {
        int GetInsert(M_Bull_Niu bullniu);
        bool GetUpdate(M_Bull_Niu bullniu);
        bool DeleteByGroupID(int id);
        M_Bull_Niu GetSelect(int id);
        DataTable Select_All();
    }
}
