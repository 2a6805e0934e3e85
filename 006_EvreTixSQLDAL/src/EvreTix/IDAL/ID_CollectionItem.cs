/*
 * Declares the data-access contract for M_CollectionItem. It has the same shape as the
 * M_CollectionInfo contract: int-returning insert, bool updates and deletes, and string-built
 * DataTable reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_CollectionItem
    {
        int GetInsert(M_CollectionItem collectionItem);
        bool GetUpdate(M_CollectionItem collectionItem);
        bool InsertUpdate(M_CollectionItem collectionItem);
        bool GetDelete(int CollectionItemID);
        bool Delete_Where(string strSQL);
        M_CollectionItem GetSelect(int CollectionItemID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
