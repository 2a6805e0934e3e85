/*
 * Space-log contract with bool add, update, and delete by Lid, all rows as a DataTable, and one
 * M_Game_SpaceLog by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_SpaceLog
    {
        bool AddGameSpaceLog(EvreTix.Model.M_Game_SpaceLog GameSpaceLog);
        bool DeleteGameSpaceLogByLid(int Lid);
        bool UpdateGameSpaceLog(EvreTix.Model.M_Game_SpaceLog GameSpaceLog);
        DataTable GetGameSpaceLogAll();
        EvreTix.Model.M_Game_SpaceLog GetGameSpaceLogById(int id);
    }
}
