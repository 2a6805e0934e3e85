/*
 * Online-record writes only: add and update take M_Game_Online, delete takes an int id, and each
 * returns bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Online
    {
        bool AddGameOnline(EvreTix.Model.M_Game_Online Online);
        bool delGameOnline(int id);
        bool UpdateGameOnline(EvreTix.Model.M_Game_Online Online);
    }
}
