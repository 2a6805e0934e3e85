/*
 * Declares the data-access contract for M_CollectionInfo: int-returning insert, bool-returning
 * update and deletes, and DataTable listings built from condition, select and order strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_CollectionInfo
    {
        int GetInsert(M_CollectionInfo collectionInfo);
        bool GetUpdate(M_CollectionInfo collectionInfo);
        bool InsertUpdate(M_CollectionInfo collectionInfo);
        bool GetDelete(int CollectionInfoID);
        bool Delete_Where(string strSQL);
        M_CollectionInfo GetSelect(int CollectionInfoID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
