/*
 * Declares the data-access contract for M_Client_Penson. Single records are found by
 * Client_PensonID or by a Code string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Client_Penson
    {
        bool GetInsert(M_Client_Penson clientPenson);
        bool GetUpdate(M_Client_Penson clientPenson);
        bool InsertUpdate(M_Client_Penson clientPenson);
        bool GetDelete(int Client_PensonID);
        /// <summary>
        /// String-keyed lookup returning one M_Client_Penson, next to the int-keyed GetSelect.
        /// </summary>
        M_Client_Penson GetPenSonByCode(string Code);
        bool Delete_Where(string strSQL);
        M_Client_Penson GetSelect(int Client_PensonID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
