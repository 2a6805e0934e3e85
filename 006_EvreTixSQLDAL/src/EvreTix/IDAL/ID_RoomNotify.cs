/*
 * Declares room-notification data access with bool writes, a combined InsertUpdate, and deletion
 * by id or where text. Reads return one model or DataTables from where, order and optional
 * column-list strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_RoomNotify
    {
        bool GetInsert(EvreTix.Model.M_RoomNotify roomNotify);
        bool GetUpdate(EvreTix.Model.M_RoomNotify roomNotify);
        bool InsertUpdate(EvreTix.Model.M_RoomNotify roomNotify);
        bool GetDelete(int RoomNotifyID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_RoomNotify GetSelect(int RoomNotifyID);
        DataTable Select_Where(string strSQL,string Orderby);
        DataTable Select_All();
        DataTable Select_ByValue(string Selectstr,string strSQL,string Orderby);
    }
}
