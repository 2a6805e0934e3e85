/*
 * Register contract with bool writes, all rows, and one model by id. A further read returns a
 * DataTable for a gid, so the two by-id reads differ in key and return type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Register
    {
        bool AddGameRegister(M_Game_Register register);
        bool UpdateGameRegister(M_Game_Register register);
        bool delGameRegister(int id);
        DataTable GameRegisterAll();
        M_Game_Register GetRegisterById(int id);
        DataTable GameRegisterByID(int gid);
    }
}
