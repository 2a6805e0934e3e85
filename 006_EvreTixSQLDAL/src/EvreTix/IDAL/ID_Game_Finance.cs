/*
 * Finance contract with bool writes, reads of all rows or of one model, and a separate bool call
 * that changes a record given only its id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Finance
    {
        bool AddGameFinance(EvreTix.Model.M_Game_Finance finance);
        bool delGameFinance(int id);
        bool UpdateGameFinance(EvreTix.Model.M_Game_Finance finance);
        DataTable GetGameFinanceAll();
        EvreTix.Model.M_Game_Finance GetGameFinanceById(int id);
        bool UpdaeGameFIsAudtitng(int id);
    }
}
