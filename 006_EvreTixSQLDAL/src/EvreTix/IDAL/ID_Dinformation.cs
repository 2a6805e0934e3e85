/*
 * Declares a two-member contract for M_Dinformation: one model-based write and one DataTable
 * listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Dinformation
    {
        bool InsertUpdate(M_Dinformation dinformation);
        DataTable Select_All();
    }
}
