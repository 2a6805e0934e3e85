/*
 * Declares the contract for M_VResume records, with the same member shapes as ID_VJobInfo but its
 * own model type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_VResume
    {
        int GetInsert(M_VResume vResume);
        bool GetUpdate(M_VResume vResume);
        bool InsertUpdate(M_VResume vResume);
        bool GetDelete(int VResumeID);
        bool Delete_Where(string strSQL);
        M_VResume GetSelect(int VResumeID);
        /// <summary>
        /// All three parameters are strings, and they must be passed in the order strSQL,
        /// strSelect, Orderby.
        /// </summary>
        DataTable Select_Where(string strSQL,string strSelect, string Orderby);
        DataTable Select_All();
    }
}
