/*
 * Space-class writes only, with fully qualified model names: add, update, and delete by int SCid,
 * each returning bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_SpaceClass
    {
        bool AddGameSpaceClass(EvreTix.Model.M_Game_SpaceClass GameSpaceClass);
        bool UpdateGameSpaceClass(EvreTix.Model.M_Game_SpaceClass GameSpaceClass);
        bool DeleteGameSpaceClass(int SCid);
    }
}
