/*
 * Declares the data-access contract for M_CUser, keyed by an int id, with a DataTable listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_CUser
    {
        int GetInsert(M_CUser cuser);
        bool GetUpdate(M_CUser cuser);
        bool DeleteByGroupID(int id);
        M_CUser GetSelect(int id);
        DataTable Select_All();
    }
}
