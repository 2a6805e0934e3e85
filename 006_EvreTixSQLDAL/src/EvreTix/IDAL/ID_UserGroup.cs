/*
 * Declares the contract for M_UserGroup records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UserGroup
    {
        int GetInsert(M_UserGroup usergroup);
        bool GetUpdate(M_UserGroup usergroup);
        bool DeleteByGroupID(int ID);
        M_UserGroup GetSelect(int ID);
        DataTable Select_All(int id);
        DataTable Select_All();
        DataTable Select_Alls(int id);
        DataTable selectMyGroupByMyId(int id);
    }
}
