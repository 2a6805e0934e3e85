/*
 * Skin contract with a select built from string parts, bool writes, one M_Game_Skins by Sid, and
 * all skins as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Skins
    {
        DataTable SelectWhere(String select, String where, String order);
        bool AddGameSkin(M_Game_Skins skins);
        bool UpdateGameSkin(M_Game_Skins skins);
        bool DelGameSkin(int id);
        M_Game_Skins GetGameSkin(int Sid);
        DataTable GetGameSkinAll();
    }
}
