/*
 * Declares the contract for M_VJobInfo records. Insert returns an int, update, upsert and deletes
 * return bool, and reads return an M_VJobInfo or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_VJobInfo
    {
        int GetInsert(M_VJobInfo vJobInfo);
        bool GetUpdate(M_VJobInfo vJobInfo);
        bool InsertUpdate(M_VJobInfo vJobInfo);
        bool GetDelete(int VJobInfoID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_VJobInfo GetSelect(int VJobInfoID);
        /// <summary>
        /// strSQL, strSelect and Orderby are all strings, so their order is the only thing that
        /// distinguishes them.
        /// </summary>
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
