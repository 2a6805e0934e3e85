/*
 * Game-content writes only: add and update take the model, delete takes an int id, and all return
 * bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Content
    {
        bool AddGameContent(M_Game_Content content);
        bool delGameContent(int id);
        bool UpdaGameContent(M_Game_Content content);
    }
}
