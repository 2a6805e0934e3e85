/*
 * Declares the contract for M_VideoHouseApply records, with the same member shapes as
 * ID_VideoHouse. Insert returns an int, the other writes return bool, and reads return one
 * M_VideoHouseApply or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_VideoHouseApply
    {
        int GetInsert(M_VideoHouseApply videoHouseApply);
        bool GetUpdate(M_VideoHouseApply videoHouseApply);
        bool InsertUpdate(M_VideoHouseApply videoHouseApply);
        bool GetDelete(int VideoHouseApplyID);
        bool Delete_Where(string strSQL);
        M_VideoHouseApply GetSelect(int VideoHouseApplyID);
        /// <summary>
        /// strSQL, strSelect and Orderby share one type, so only argument order separates them.
        /// </summary>
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
