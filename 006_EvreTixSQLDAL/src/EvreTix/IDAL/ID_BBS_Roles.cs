/*
 * Declares CRUD and a full-table read for M_BBS_Roles.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Roles
    {
        int GetInsert(EvreTix.Model.M_BBS_Roles bbsroles);
        bool GetUpdate(EvreTix.Model.M_BBS_Roles bbsroles);
        bool DeleteByGroupID(int RoleID);
        EvreTix.Model.M_BBS_Roles GetSelect(int RoleID);
        DataTable Select_All();
        /// <summary>
        /// IsExit returns a DataTable for a Name, so the caller inspects the rows itself.
        /// </summary>
        DataTable IsExit(string Name);
    }
}
