/*
 * Declares the data-access contract for M_Class, keyed by an int CID, with a DataTable listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Class
    {
        int GetInsert(M_Class mclass);
        bool GetUpdate(M_Class mclass);
        bool DeleteByGroupID(int CID);
        M_Class GetSelect(int CID);
        DataTable Select_All();
    }
}
