/*
 * Storage contract for M_Exroom keyed by int ExrID, with the same five operations as the other
 * exam contracts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Exroom
    {
        int GetInsert(M_Exroom exroom);
        bool GetUpdate(M_Exroom exroom);
        bool DeleteByGroupID(int ExrID);
        M_Exroom GetSelect(int ExrID);
        DataTable Select_All();
    }
}
