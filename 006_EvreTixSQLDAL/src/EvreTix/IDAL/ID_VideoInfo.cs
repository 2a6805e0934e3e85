/*
 * Declares the contract for M_VideoInfo records. Insert returns an int, the other writes return
 * bool, and reads return an M_VideoInfo or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_VideoInfo
    {
        int GetInsert(M_VideoInfo videoInfo);
        bool GetUpdate(M_VideoInfo videoInfo);
        bool InsertUpdate(M_VideoInfo videoInfo);
        bool GetDelete(int VideoInfoID);
        bool Delete_Where(string strSQL);
        M_VideoInfo GetSelect(int VideoInfoID);
        /// <summary>
        /// System.Data.DataTable here is the same type as the DataTable that Select_All returns.
        /// </summary>
        System.Data.DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
