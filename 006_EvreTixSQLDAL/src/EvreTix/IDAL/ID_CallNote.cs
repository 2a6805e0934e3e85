/*
 * Declares the data-access contract for M_CallNote. Only inserts take the model, and the result
 * shapes include DataTable and DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_CallNote
    {
        bool GetInsert(Model.M_CallNote callNote);
        /// <summary>
        /// Takes two strings, md5 and username, instead of a model or an int key.
        /// </summary>
        bool GetUpdate(string md5,string username);
        DataTable Select_Where(string strSQL, string Orderby);
        DataTable Select_All();
        /// <summary>
        /// Returns a DataSet rather than a DataTable, so the result may hold several tables.
        /// </summary>
        DataSet Select_Count();
    }
}
