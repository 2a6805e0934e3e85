/*
 * Declares M_S_Flolar data access: single-record writes and lookups, a full listing, and DataTable
 * filters by name string or by int type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_S_Flolar
    {
        int GetInsert(M_S_Flolar sflolar);
        bool GetUpdate(M_S_Flolar sflolar);
        bool DeleteByGroupID(int ID);
        M_S_Flolar GetSelect(int ID);
        DataTable Select_All();
        DataTable SelectByName(string name);
        DataTable SelectByType(int type);
    }
}
