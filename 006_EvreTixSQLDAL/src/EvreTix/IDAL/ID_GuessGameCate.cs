/*
 * Declares insert, update, delete and lookup operations for M_GuessGameCate records; it has no
 * upsert member and no delete by string condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GuessGameCate
    {
        int GetInsert(M_GuessGameCate guessGameCate);
        bool GetUpdate(M_GuessGameCate guessGameCate);
        bool GetDelete(int GuessGameCateID);
        M_GuessGameCate GetSelect(int GuessGameCateID);
        DataTable Select_Where(string strSQL,string strSelect,string Orderby);
        DataTable Select_All();
    }
}
