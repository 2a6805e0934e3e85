/*
 * Declares data access for M_School_Daren: an int-returning insert, bool update and delete, and
 * typed reads of all rows, rows for one pid, or one row by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_School_Daren
    {
        int GetInsert(M_School_Daren daren);
        bool GetUpdate(M_School_Daren daren);
        bool GetDelete(int id);
        List<M_School_Daren> GetSelectAll();
        List<M_School_Daren> GetSelectByPid(int pid);
        M_School_Daren GetSelectById(int id);
    }
}
