/*
 * Declares insert, update, delete and read operations for M_ProjectType records, including a
 * lookup by type name that returns a DataTable rather than one model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ProjectType
    {
        int GetInsert(EvreTix.Model.M_ProjectType projecttype);
        bool GetUpdate(EvreTix.Model.M_ProjectType projecttype);
        bool DeleteByGroupID(int ProjectTypeID);
        M_ProjectType GetSelect(int ProjectTypeID);
        DataTable Select_All();
        DataTable GetByTypeName(string name);
    }
}
