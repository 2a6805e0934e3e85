/*
 * Declares the data-access contract for M_BigLog, keyed by an int id, with DataTable reads
 * filtered by an int or by a user name string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EvreTix.Model;
using System.Web;

namespace EvreTix.IDAL
{
    public interface ID_BigLog
    {
        int GetInsert(M_BigLog biglog);
        bool GetUpdate(M_BigLog biglog);
        bool DeleteByGroupID(int id);
        M_BigLog GetSelect(int id);
        DataTable Select_All();
        /// <summary>
        /// Filters on one int argument, while GetInfoByUserName filters on a string. Both return a
        /// DataTable.
        /// </summary>
        DataTable SelectBysearch(int search);
        DataTable GetInfoByUserName(string name);
    }
}
