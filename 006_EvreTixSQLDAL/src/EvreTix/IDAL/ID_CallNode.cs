/*
 * Declares the data-access contract for M_CallNode. It pairs model-based writes with string-based
 * deletes and a string-based filtered listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_CallNode
    {
        /// <summary>
        /// Int32 is the same type as int, so this matches the int-returning GetInsert of the
        /// sibling contracts.
        /// </summary>
        Int32 GetInsert(EvreTix.Model.M_CallNode callNode);
        bool GetUpdate(EvreTix.Model.M_CallNode callNode);
        bool InsertUpdate(EvreTix.Model.M_CallNode callNode);
        bool GetDelete(int CallNodeID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_CallNode GetSelect(int CallNodeID);
        /// <summary>
        /// Takes a condition, a select list and an ordering as three strings.
        /// </summary>
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
