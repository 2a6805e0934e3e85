/*
 * Declares room-activity data access with bool-returning writes and a combined InsertUpdate.
 * Deletion goes by id or by where text, and reads return one model or DataTables built from where
 * and order strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_RoomActive
    {
        bool GetInsert(Model.M_RoomActive roomActive);
        bool GetUpdate(Model.M_RoomActive roomActive);
        bool InsertUpdate(Model.M_RoomActive roomActive);
        bool GetDelete(int RoomActiveID);
        bool Delete_Where(string strSQL);
        Model.M_RoomActive GetSelect(int RoomActiveID);
        DataTable Select_Where(string strSQL, string Orderby);
        DataTable Select_All();
        /// <summary>
        /// Adds a column-list string in front of the where and order strings that Select_Where
        /// takes.
        /// </summary>
        DataTable Select_ByValue(string Selectstr, string strSQL, string Orderby);
    }
}
