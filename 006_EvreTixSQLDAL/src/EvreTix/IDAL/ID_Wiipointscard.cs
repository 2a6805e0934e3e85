/*
 * Declares the contract for M_Wiipointscard records: an int-returning insert, bool-returning
 * update and delete, and two reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Wiipointscard
    {
        int GetInsert(M_Wiipointscard wiipointscard);
        bool GetUpdate(M_Wiipointscard wiipointscard);
        bool DeleteByGroupID(int ID);
        M_Wiipointscard GetSelect(int ID);
        DataTable Select_All();
    }
}
