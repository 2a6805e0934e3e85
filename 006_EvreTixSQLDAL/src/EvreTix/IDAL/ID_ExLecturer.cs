/*
 * Storage contract for M_ExLecturer. Insert yields an int, update and delete by int key yield
 * bool, and reads return one model by key or every row as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ExLecturer
    {
        int GetInsert(M_ExLecturer exlecturer);
        bool GetUpdate(M_ExLecturer exlecturer);
        bool DeleteByGroupID(int ID);
        M_ExLecturer GetSelect(int ID);
        DataTable Select_All();
    }
}
