/*
 * Declares insert, update, delete by id, single-record read and full listing for M_Package
 * records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using System.Web;

namespace EvreTix.IDAL
{
    public interface ID_Package
    {
        int GetInsert(M_Package package);
        bool GetUpdate(M_Package package);
        bool DeleteByGroupID(int id);
        M_Package GetSelect(int id);
        DataTable Select_All();
    }
}
