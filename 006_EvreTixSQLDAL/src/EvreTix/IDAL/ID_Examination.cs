/*
 * Storage contract for M_Examination keyed by int ExaID: int insert, bool update and delete,
 * one-model fetch, and all rows as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Examination
    {
        int GetInsert(M_Examination examination);
        bool GetUpdate(M_Examination examination);
        bool DeleteByGroupID(int ExaID);
        M_Examination GetSelect(int ExaID);
        DataTable Select_All();
    }
}
