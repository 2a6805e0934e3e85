/*
 * Declares the data-access contract for M_Bull_Scaninfo: model-based writes, int-keyed lookup and
 * delete, and a DataTable listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Bull_Scaninfo
    {
        int GetInsert(M_Bull_Scaninfo bullscaninfo);
        bool GetUpdate(M_Bull_Scaninfo bullscaninfo);
        bool DeleteByGroupID(int id);
        M_Bull_Scaninfo GetSelect(int id);
        DataTable Select_All();
    }
}
