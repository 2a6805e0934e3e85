/*
 * Medal contract with bool writes, reads of all medals or of one by id, a GetMedalUID table that
 * takes no arguments, and a select built from string parts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Medal
    {
        bool AddMedal(M_Game_Medal dal);
        bool DeMedal(int id);
        bool UpdateMedal(M_Game_Medal dal);
        DataTable GetMedalAll();
        M_Game_Medal GetMedalById(int id);
        DataTable GetMedalUID();
        DataTable GetMedal(string select, string where, string order);
    }
}
