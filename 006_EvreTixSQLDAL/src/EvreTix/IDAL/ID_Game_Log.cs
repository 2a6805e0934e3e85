/*
 * Log contract with bool writes, one M_Game_Log by id, and all rows for one gid as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Log
    {
        bool AddLog(EvreTix.Model.M_Game_Log log);
        bool DelLog(int id);
        bool UpdateLog(EvreTix.Model.M_Game_Log log);
        EvreTix.Model.M_Game_Log GetGameLogById(int id);
        DataTable GetGameLogAll(int gid);
    }
}
