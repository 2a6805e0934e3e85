/*
 * Declares the data-access contract for M_ExAnswer, keyed by an int AnswerID, with a DataTable
 * listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ExAnswer
    {
        int GetInsert(M_ExAnswer exanswer);
        bool GetUpdate(M_ExAnswer exanswer);
        bool DeleteByGroupID(int AnswerID);
        M_ExAnswer GetSelect(int AnswerID);
        DataTable Select_All();
    }
}
