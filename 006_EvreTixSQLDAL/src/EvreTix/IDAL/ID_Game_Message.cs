/*
 * Message writes only: add and update take M_Game_Message, delete takes an int id, and each
 * returns bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Message
    {
        bool AddGameMessage(EvreTix.Model.M_Game_Message message);
        bool UpdateGameMessage(EvreTix.Model.M_Game_Message message);
        bool delGameMessage(int id);
    }
}
