/*
 * Declares the data-access contract for M_Bull_GrassQuarterly, keyed by an int ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Bull_GrassQuarterly
    {
        int GetInsert(M_Bull_GrassQuarterly bullgrassquarterly);
        bool GetUpdate(M_Bull_GrassQuarterly bullgrassquarterly);
        bool DeleteByGroupID(int ID);
        M_Bull_GrassQuarterly GetSelect(int ID);
        /// <summary>
        /// A second single-record lookup that keys on an int Gid instead of the record ID.
        /// </summary>
        M_Bull_GrassQuarterly GetSelectGid(int Gid);
        DataTable Select_All();
    }
}
