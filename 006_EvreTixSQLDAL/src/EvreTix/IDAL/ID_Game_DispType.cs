/*
 * Display-type contract with bool add, delete and update, all rows as a DataTable, and one
 * M_Game_DispType by int id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_DispType
    {
        bool AddDispType(M_Game_DispType type);
        bool DeleteDispType(int id);
        bool UpdateDispType(M_Game_DispType type);
        DataTable GetDispTypeAll();
        M_Game_DispType GetDispById(int id);
    }
}
