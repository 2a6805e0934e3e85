/*
 * Declares insert, update, delete and reads by id, by name, by an int id and in full for
 * M_Processes records, plus ChangeComplete, which takes a record id and returns bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Processes
    {
        int GetInsert(M_Processes processes);
        bool GetUpdate(M_Processes processes);
        bool DeleteByGroupID(int ID);
        M_Processes GetSelect(int ID);
        DataTable Select_Name(string name);
        DataTable Select_All();
        DataTable SelectByProID(int id);
        bool ChangeComplete(int id);
    }
}
