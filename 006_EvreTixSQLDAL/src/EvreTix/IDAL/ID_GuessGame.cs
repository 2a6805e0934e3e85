/*
 * Declares insert, update, upsert, delete and select members for M_GuessGame records, plus
 * GetUpdateStatus, which takes its flag as a string and returns an int rather than a bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GuessGame
    {
        int GetInsert(M_GuessGame guessGame);
        bool GetUpdate(M_GuessGame guessGame);
        bool InsertUpdate(M_GuessGame guessGame);
        bool GetDelete(int GuessGameID);
        bool Delete_Where(string strSQL);
        M_GuessGame GetSelect(int GuessGameID);
        DataTable Select_Where(string strSQL,string strSelect, string Orderby);
        DataTable Select_All();
        int GetUpdateStatus(int GuessGameID, string isover);
    }
}
