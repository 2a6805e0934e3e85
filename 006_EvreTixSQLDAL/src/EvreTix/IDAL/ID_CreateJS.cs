/*
 * Declares the data-access contract for M_CreateJS, keyed by an int id, with a DataTable listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_CreateJS
    {
        int GetInsert(M_CreateJS createjs);
        bool GetUpdate(M_CreateJS createjs);
        bool DeleteByGroupID(int id);
        M_CreateJS GetSelect(int id);
        DataTable Select_All();
    }
}
