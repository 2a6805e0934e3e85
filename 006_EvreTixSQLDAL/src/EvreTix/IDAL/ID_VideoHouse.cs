/*
 * Declares the contract for M_VideoHouse records. GetInsert returns an int, update, upsert and
 * both deletes return bool, and reads return an M_VideoHouse or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_VideoHouse
    {
        int GetInsert(M_VideoHouse videoHouse);
        bool GetUpdate(M_VideoHouse videoHouse);
        bool InsertUpdate(M_VideoHouse videoHouse);
        bool GetDelete(int VideoHouseID);
        bool Delete_Where(string strSQL);
        M_VideoHouse GetSelect(int VideoHouseID);
        /// <summary>
        /// Takes three string parameters, so a reordered call still compiles.
        /// </summary>
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
