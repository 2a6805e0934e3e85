/*
 * Declares the data-access contract for M_BindPro. Every write returns a bool, and reads can be
 * one record by BindProID or a DataTable from string conditions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BindPro
    {
        bool GetInsert(M_BindPro bindPro);
        bool GetUpdate(M_BindPro bindPro);
        bool InsertUpdate(M_BindPro bindPro);
        bool GetDelete(int BindProID);
        /// <summary>
        /// Takes one raw string for its condition instead of a typed key.
        /// </summary>
        bool Delete_Where(string strSQL);
        M_BindPro GetSelect(int BindProID);
        DataTable Select_Where(string strSQL, string Orderby);
        DataTable Select_All();
    }
}
