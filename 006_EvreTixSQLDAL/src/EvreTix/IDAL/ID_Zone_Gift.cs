/*
 * Declares the data-access contract for M_Zone_Gift records, each keyed by an int GID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Zone_Gift
    {
        int GetInsert(EvreTix.Model.M_Zone_Gift zonegift);
        bool GetUpdate(EvreTix.Model.M_Zone_Gift zonegift);
        bool DeleteByGroupID(int GID);
        EvreTix.Model.M_Zone_Gift GetSelect(int GID);
        System.Data.DataTable Select_All();
        /// <summary>
        /// Takes the select, where and order parts as three separate strings and returns the rows
        /// as a DataTable.
        /// </summary>
        System.Data.DataTable SelectWhere(string select, string where, string order);
    }
}
