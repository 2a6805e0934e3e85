/*
 * Skin-class contract with bool writes, all classes as a DataTable, and one M_Game_SkinsClass by
 * int id through GameSkinsClass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_SkinsClass
    {
        bool AddGameSkinsClass(M_Game_SkinsClass skin);
        bool UpdateGameSkinClass(M_Game_SkinsClass skin);
        bool DelGameSkinClass(int id);
        DataTable GameSkinsClassAll();
        M_Game_SkinsClass GameSkinsClass(int id);
    }
}
