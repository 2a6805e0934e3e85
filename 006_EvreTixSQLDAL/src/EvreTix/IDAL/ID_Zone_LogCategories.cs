/*
 * Declares the same insert, update, delete, fetch and query set for M_Zone_LogCategories, with
 * GetInsert returning an int and GetUpdate and DeleteByGroupID returning bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Zone_LogCategories
    {
        int GetInsert(M_Zone_LogCategories snslogcategories);
        bool GetUpdate(M_Zone_LogCategories snslogcategories);
        bool DeleteByGroupID(int GID);
        M_Zone_LogCategories GetSelect(int GID);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
    }
}
