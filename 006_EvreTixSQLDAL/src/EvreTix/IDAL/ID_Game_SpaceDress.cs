/*
 * Space-dress writes only: add and update take the model, delete takes an int Did, and each
 * returns bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_SpaceDress
    {
        bool AddGameSpaceDress(M_Game_SpaceDress GameSpaceDress);
        bool UpdateGameSpaceDress(M_Game_SpaceDress GameSpaceDress);
        bool DeleteGameSpaceDressByDid(int Did);
    }
}
