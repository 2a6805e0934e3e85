/*
 * Declares shop-search access: a full listing, a nine-argument filtered search, and lookup by id.
 * Writes report a bool, with deletion by one id or by a list string. Public mappers convert
 * readers and models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Shopsearch
    {
        DataTable GetShopSearchall();
        /// <summary>
        /// Every filter is required. node, starttime, endtime and keyvalue are strings, and the
        /// other five are ints, so numeric and text filters cannot be swapped by mistake without a
        /// compile error.
        /// </summary>
        DataTable GetUserShopSearch(string node, int barcode, int proinfo, int producer, int colonel1, int colonel2, string starttime, string endtime, string keyvalue);
        M_Shopsearch GetShopsearchbyid(int id);
        bool UpdateShopsearch(M_Shopsearch sinfo);
        bool Addshopsearch(M_Shopsearch sinfo);
        bool Delshopsearch(int id);
        /// <summary>
        /// Takes several ids in one string, in contrast to Delshopsearch, which deletes one int id.
        /// </summary>
        bool DelShopSearchlist(string list);
        M_Shopsearch Getbyread(SqlDataReader info);
        SqlParameter[] GetbyModel(M_Shopsearch info);
    }
}
