/*
 * Declares the data-access contract for M_ExAttendance: model-based writes, AttID-keyed lookup and
 * delete, and a DataTable listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ExAttendance
    {
        int GetInsert(M_ExAttendance exattendance);
        bool GetUpdate(M_ExAttendance exattendance);
        bool DeleteByGroupID(int AttID);
        M_ExAttendance GetSelect(int AttID);
        DataTable Select_All();
    }
}
