/*
 * Provides access to M_MultiNode records through id-based and string-condition members, plus
 * isExistN_ID, which takes a node id and an item id pair and returns bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MultiNode
    {
        int GetInsert(M_MultiNode multiNode);
        bool GetUpdate(M_MultiNode multiNode);
        bool InsertUpdate(M_MultiNode multiNode);
        bool GetDelete(int MultiNodeID);
        bool Delete_Where(string strSQL);
        M_MultiNode GetSelect(int MultiNodeID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        bool isExistN_ID(int N_NodeID,int N_ItemID);
        DataTable Select_All();
    }
}
