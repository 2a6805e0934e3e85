/*
 * Declares the data-access contract for M_CustomerService. Writes take the model, and single
 * records use CustomerServiceID. Reads include a string-built filter, a no-argument distinct
 * listing and a lookup by CS_OID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_CustomerService
    {
        int GetInsert(M_CustomerService customerService);
        /// <summary>
        /// Returns a bool from an int id, not a record.
        /// </summary>
        bool GetkefuBybool(int id);
        bool GetUpdate(M_CustomerService customerService);
        bool InsertUpdate(M_CustomerService customerService);
        bool GetDelete(int CustomerServiceID);
        bool Delete_Where(string strSQL);
        M_CustomerService GetSelect(int CustomerServiceID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        /// <summary>
        /// Takes no arguments and returns a DataTable.
        /// </summary>
        DataTable DISTINCTWhere();
        DataTable Sel_CSOID(int CS_OID);
        DataTable Select_All();
    }
}
