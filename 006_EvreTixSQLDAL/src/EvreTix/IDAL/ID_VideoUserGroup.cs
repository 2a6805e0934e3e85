/*
 * Declares the contract for M_VideoUserGroup records: an int-returning insert, bool-returning
 * update and delete, and two reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_VideoUserGroup
    {
        int GetInsert(M_VideoUserGroup videousergroup);
        bool GetUpdate(M_VideoUserGroup videousergroup);
        bool DeleteByGroupID(int ID);
        M_VideoUserGroup GetSelect(int ID);
        DataTable Select_All();
    }
}
