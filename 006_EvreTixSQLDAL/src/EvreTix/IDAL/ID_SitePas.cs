/*
 * Declares the contract for M_SitePas records. Insert returns an int, while update, delete and
 * upsert return bool. Single reads return an M_SitePas, either by SitePasID or by SID, and
 * multi-row reads return a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_SitePas
    {
        int GetInsert(M_SitePas sitePas);
        bool GetUpdate(M_SitePas sitePas);
        bool InsertUpdate(M_SitePas sitePas);
        bool GetDelete(int SitePasID);
        bool Delete_Where(string strSQL);
        M_SitePas GetSelect(int SitePasID);
        /// <summary>
        /// The three parameters are all strings, so only their position tells strSQL, strSelect and
        /// Orderby apart, and a swapped call still compiles.
        /// </summary>
        DataTable Select_Where(string strSQL, string strSelect,string Orderby);
        DataTable Select_All();
        M_SitePas GetSelectSID(int SID);
    }
}
