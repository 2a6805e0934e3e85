/*
 * Storage contract for M_ExTeacher keyed by int ID. Insert returns int, update and delete return
 * bool, and reads give one model or a DataTable of all rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ExTeacher
    {
        int GetInsert(M_ExTeacher exteacher);
        bool GetUpdate(M_ExTeacher exteacher);
        bool DeleteByGroupID(int ID);
        M_ExTeacher GetSelect(int ID);
        DataTable Select_All();
    }
}
