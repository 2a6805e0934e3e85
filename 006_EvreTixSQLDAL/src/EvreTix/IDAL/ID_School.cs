/*
 * Declares school data access with bool writes and a combined InsertUpdate, and deletion by id or
 * where text. Reads return one model, filtered or full DataTables, or a paged listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_School
    {
        bool GetInsert(EvreTix.Model.M_School school);
        bool GetUpdate(EvreTix.Model.M_School school);
        bool InsertUpdate(EvreTix.Model.M_School school);
        bool GetDelete(int SchoolID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_School GetSelect(int SchoolID);
        DataTable Select_Where(string strSQL, string Orderby);
        DataTable Select_All();
        /// <summary>
        /// Takes no page arguments, so paging settings are fixed inside the implementation.
        /// </summary>
        DataTable Select_Paged();
        /// <summary>
        /// Takes a context string ahead of the where and order strings, in place of the column list
        /// that Select_ByValue elsewhere puts first.
        /// </summary>
        DataTable Select_Context_Where(string context,string where,string orderby);
    }
}
