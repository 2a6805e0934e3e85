/*
 * Bourn contract in which every write returns bool. Reads give a DataTable of all rows or one
 * model by int id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Bourn
    {
        bool AddBourn(M_Game_Bourn bourn);
        bool DeleteBourn(int id);
        bool UpdateBourn(M_Game_Bourn bourn);
        DataTable GetBournAll();
        M_Game_Bourn GetBournById(int id);
    }
}
