/*
 * Declares the data-access contract for M_Client_Basic. Every write returns a bool, and reads run
 * by key, by string condition, by full listing, or by a count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Client_Basic
    {
        bool GetInsert(EvreTix.Model.M_Client_Basic clientBasic);
        bool GetUpdate(EvreTix.Model.M_Client_Basic clientBasic);
        bool InsertUpdate(EvreTix.Model.M_Client_Basic clientBasic);
        bool GetDelete(int Client_BasicID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_Client_Basic GetSelect(int Client_BasicID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
        /// <summary>
        /// Takes a single int named count and returns a DataTable.
        /// </summary>
        DataTable SelectNew(int count);
    }
}
