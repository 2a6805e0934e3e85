/*
 * Declares the contract for M_VRoom records. Insert returns an int, the other writes return bool,
 * and reads return an M_VRoom or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_VRoom
    {
        int GetInsert(M_VRoom vRoom);
        bool GetUpdate(M_VRoom vRoom);
        bool InsertUpdate(M_VRoom vRoom);
        bool GetDelete(int VRoomID);
        bool Delete_Where(string strSQL);
        M_VRoom GetSelect(int VRoomID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
