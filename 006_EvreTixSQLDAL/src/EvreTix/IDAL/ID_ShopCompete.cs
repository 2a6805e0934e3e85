/*
 * Declares shop-competition data access: bool insert, update, InsertUpdate and delete, deletion by
 * where text, and reads of one model or DataTables built from where, select and order strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ShopCompete
    {
        bool GetInsert(EvreTix.Model.M_ShopCompete shopCompete);
        bool GetUpdate(EvreTix.Model.M_ShopCompete shopCompete);
        bool InsertUpdate(EvreTix.Model.M_ShopCompete shopCompete);
        bool GetDelete(int ShopCompeteID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_ShopCompete GetSelect(int ShopCompeteID);
        /// <summary>
        /// Declares its last parameter as String rather than string. The two are the same type, so
        /// callers see no difference.
        /// </summary>
        DataTable Select_Where(string strSQL,string strSelect,String Orderby);
        DataTable Select_All();
    }
}
