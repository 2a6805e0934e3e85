/*
 * Same shape as the lecturer contract, for M_ExStudent keyed by an int Stuid: int insert, bool
 * update and delete, single-model fetch, and a DataTable of all rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ExStudent
    {
        int GetInsert(M_ExStudent exstudent);
        bool GetUpdate(M_ExStudent exstudent);
        bool DeleteByGroupID(int Stuid);
        M_ExStudent GetSelect(int Stuid);
        DataTable Select_All();
    }
}
