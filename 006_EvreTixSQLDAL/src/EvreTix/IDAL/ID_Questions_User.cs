/*
 * Declares data access for question-user records: an int-returning insert, bool update and delete,
 * and a one-record lookup. Two full listings return the same rows in different shapes, one as a
 * DataTable and one as a typed list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Questions_User
    {
        int GetInsert(EvreTix.Model.M_Questions_User questionsuser);
        bool GetUpdate(EvreTix.Model.M_Questions_User questionsuser);
        bool DeleteByGroupID(int p_id);
        EvreTix.Model.M_Questions_User GetSelect(int p_id);
        /// <summary>
        /// Returns a list, so one paper id can yield zero or many records.
        /// </summary>
        List<EvreTix.Model.M_Questions_User> GetSelectByPId(int QuestionsPaperId);
        DataTable Select_All();
        List<EvreTix.Model.M_Questions_User> SelectQuestionUsers();
    }
}
