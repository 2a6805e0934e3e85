/*
 * Declares insert, update, upsert, delete and query operations for M_LabelJude records, including
 * a delete and a select driven by caller-supplied strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_LabelJude
    {
        /// <summary>
        /// Returns bool, so callers get no generated id from an insert.
        /// </summary>
        bool GetInsert(M_LabelJude labelJude);
        bool GetUpdate(M_LabelJude labelJude);
        bool InsertUpdate(M_LabelJude labelJude);
        bool GetDelete(int LabelJudeID);
        bool Delete_Where(string strSQL);
        M_LabelJude GetSelect(int LabelJudeID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
