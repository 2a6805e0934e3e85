/*
 * Declares insert, update, upsert, delete and select for M_MuTemp records; its String parameters
 * are the same type as the string keyword.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MuTemp
    {
        int GetInsert(M_MuTemp muTemp);
        bool GetUpdate(M_MuTemp muTemp);
        bool InsertUpdate(M_MuTemp muTemp);
        bool GetDelete(int MuTempID);
        bool Delete_Where(String strSQL);
        M_MuTemp GetSelect(int MuTempID);
        DataTable Select_Where(String strSQL, String strSelect, String Orderby);
        DataTable Select_All();
    }
}
