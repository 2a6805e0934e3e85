/*
 * Space writes only: add and update take M_Game_Space, delete takes an int Sid, and each returns
 * bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Space
    {
        bool AddGameSpace(M_Game_Space GameSpace);
        bool UpdateGameSpace(M_Game_Space GameSpace);
        bool DeleteGameSpace(int Sid);
    }
}
