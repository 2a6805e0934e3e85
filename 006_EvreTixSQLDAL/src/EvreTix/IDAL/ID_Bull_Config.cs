/*
 * Declares the data-access contract for M_Bull_Config, keyed by an int id, with a DataTable
 * listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Bull_Config
    {
        int GetInsert(M_Bull_Config bullconfig);
        bool GetUpdate(M_Bull_Config bullconfig);
        bool DeleteByGroupID(int id);
        M_Bull_Config GetSelect(int id);
        DataTable Select_All();
    }
}
