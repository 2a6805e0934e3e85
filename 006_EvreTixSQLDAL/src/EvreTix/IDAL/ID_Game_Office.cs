/*
 * Office contract with bool writes, all offices, offices matching a name string, and one
 * M_Game_Office by Oid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Office
    {
        bool AddGameOffice(M_Game_Office office);
        bool UpdateGameOffice(M_Game_Office office);
        bool delGameOffice(int id);
        DataTable GameOfficeAll();
        DataTable GameofficeNameAll(string name);
        M_Game_Office GetGameOfficeByOid(int Oid);
    }
}
