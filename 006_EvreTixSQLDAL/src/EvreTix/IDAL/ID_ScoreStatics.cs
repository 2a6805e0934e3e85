/*
 * Contract for score statistics: record-level writes, a combined insert-or-update that returns an
 * int, and a score update by id that also records an admin name. Reads cover one model by ID,
 * DataTables by paper, name or state, and min and max fraction lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ScoreStatics
    {
        M_ScoreStatics GetSelect(int ID);
        /// <summary>
        /// Overload of GetSelect that takes a qids string and returns a DataTable instead of one
        /// model.
        /// </summary>
        DataTable GetSelect(string qids);
        DataTable Select_All();
        DataTable Select_state();
        DataTable Select_state1();
        DataTable Select_PaperId(int paperid);
        /// <summary>
        /// SelectMaxFraction and SelectMinFraction return Object, so callers must convert the value
        /// and handle a null or DBNull result themselves.
        /// </summary>
        Object SelectMaxFraction(int id);
        Object SelectMinFraction(int id);
        DataTable SelectByName(int name);
        DataTable SelectScoreByName(int name);
        bool UpdateScore(int sid, double score, string admin);
        int GetInsertUpdate(EvreTix.Model.M_ScoreStatics mstatics);
        bool DeleteScoreStatics(int sid);
        int GetInsert(M_ScoreStatics scorestatics);
        bool GetUpdate(M_ScoreStatics scorestatics);
        bool DeleteByGroupID(int ID);
    }
}
