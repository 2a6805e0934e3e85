/*
 * Declares the contract for M_VideoRoom records, with deletes by ID or VideoHallID, a per-hall
 * maximum order number and a per-hall room query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_VideoRoom
    {
        int GetInsert(M_VideoRoom m_VideoRoom);
        bool GetUpdate(M_VideoRoom m_VideoRoom);
        bool DeleteByGroupID(int ID);
        bool DeleteByVideoHallID(int VideoHallID);
        /// <summary>
        /// Takes an int hid and returns an int.
        /// </summary>
        int GetMaxRoomOrderNum(int hid);
        M_VideoRoom GetSelect(int ID);
        DataTable Select_All();
        DataTable SelectRoomByHallID(int HallID);
    }
}
