/*
 * Declares the contract for M_WapNode records, adding node-list reads by ParentID that return a
 * DataSet, a count and a minimum node.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_WapNode
    {
        int GetInsert(M_WapNode wapNode);
        bool GetUpdate(M_WapNode wapNode);
        bool InsertUpdate(M_WapNode wapNode);
        bool GetDelete(int WapNodeID);
        /// <summary>
        /// Takes N_id then type, both ints, and returns an int.
        /// </summary>
        int SetChild(int N_id,int type);
        DataSet GetNodeListContain(int ParentID);
        bool Delete_Where(string strSQL);
        M_WapNode GetSelect(int WapNodeID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
        /// <summary>
        /// Returns a DataSet, which can hold several tables, whereas GetNodeListCount returns an
        /// int for the same ParentID.
        /// </summary>
        DataSet GetNodeList(int ParentID);
        int GetNodeListCount(int ParentID);
        int GetMinNode();
    }
}
