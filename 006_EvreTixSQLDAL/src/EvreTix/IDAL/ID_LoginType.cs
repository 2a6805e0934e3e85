/*
 * Declares insert, update, delete, single-read and full-list operations for M_LoginType records;
 * insert returns an int while update and delete return bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_LoginType
    {
        int GetInsert(M_LoginType logintype);
        bool GetUpdate(M_LoginType logintype);
        bool DeleteByGroupID(int ID);
        M_LoginType GetSelect(int ID);
        DataTable Select_All();
    }
}
