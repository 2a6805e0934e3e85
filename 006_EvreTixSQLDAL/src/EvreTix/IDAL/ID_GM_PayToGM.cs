/*
 * Storage contract for M_GM_PayToGM, the same shape as the pay-list contract but written with
 * fully qualified model names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GM_PayToGM
    {
        int GetInsert(EvreTix.Model.M_GM_PayToGM gmPaytogm);
        bool GetUpdate(EvreTix.Model.M_GM_PayToGM gmPaytogm);
        bool InsertUpdate(EvreTix.Model.M_GM_PayToGM gmPaytogm);
        bool GetDelete(int GM_PayToGMID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_GM_PayToGM GetSelect(int GM_PayToGMID);
        /// <summary>
        /// Takes the condition, the column list and the ordering as three strings, in that order.
        /// </summary>
        DataTable Select_Where(string strSQL,string strSelect , string Orderby);
        DataTable Select_All();
    }
}
