/*
 * Declares the contract for M_WapArticle records, adding SerachType to the usual insert, update,
 * delete and select members.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using System.Data.Common;

namespace EvreTix.IDAL
{
    public interface ID_WapArticle
    {
        int GetInsert(EvreTix.Model.M_WapArticle wapArticle);
        bool GetUpdate(EvreTix.Model.M_WapArticle wapArticle);
        bool InsertUpdate(EvreTix.Model.M_WapArticle wapArticle);
        bool GetDelete(int WapArticleID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_WapArticle GetSelect(int WapArticleID);
        /// <summary>
        /// System.Data.DataTable is the same type as the DataTable that SerachType returns.
        /// </summary>
        System.Data.DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        /// <summary>
        /// Takes a string key and an int type, in that order.
        /// </summary>
        DataTable SerachType(string key, int type);
        System.Data.DataTable Select_All();
    }
}
