/*
 * Declares the contract for M_Student records. Unlike most contracts in this namespace, GetInsert
 * here returns bool rather than an int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Student
    {
        bool GetInsert(M_Student student);
        bool GetUpdate(M_Student student);
        bool InsertUpdate(M_Student student);
        bool GetDelete(int StudentID);
        bool Delete_Where(string strSQL);
        M_Student GetSelect(int StudentID);
        DataTable Select_Where(string strSQL, string Orderby);
        DataTable Select_All();
        /// <summary>
        /// Select_ByValue puts Selectstr before strSQL, while Select_Where in ID_SitePas puts
        /// strSQL first, so string argument order differs between these contracts.
        /// </summary>
        DataTable Select_ByValue(string Selectstr, string strSQL, string Orderby);
    }
}
