/*
 * Declares the contract for M_Zone_Present records: insert returns an int, update and delete by ID
 * return bool, and lookups return a model or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Zone_Present
    {
        int GetInsert(EvreTix.Model.M_Zone_Present zonepresent);
        bool GetUpdate(EvreTix.Model.M_Zone_Present zonepresent);
        bool DeleteByGroupID(int ID);
        EvreTix.Model.M_Zone_Present GetSelect(int ID);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
    }
}
