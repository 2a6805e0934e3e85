/*
 * Declares question data access: record-level writes and lookups, typed lookups by parent id or by
 * title plus content, a five-way int filter, and an int-to-string class id conversion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Questions
    {
        int GetInsert(M_Questions questions);
        bool GetUpdate(M_Questions questions);
        bool DeleteByGroupID(int p_id);
        M_Questions GetSelect(int p_id);
        /// <summary>
        /// Returns a list, so callers must handle zero or many questions for one parent id.
        /// </summary>
        List<M_Questions> GetSelectByPId(int questionsPId);
        M_Questions GetSelectByCon(string title, string content);
        /// <summary>
        /// All five int filters are required on every call, because the signature has no optional
        /// parameters or overloads.
        /// </summary>
        DataTable GetSelectByCondition(int nd, int tx, int order, int c_ids, int k_ids);
        string GetClassIDstr(int Cid);
        DataTable Select_All();
        List<M_Questions> SelectQuestions();
        DataTable SelectSession(string sessionid);
    }
}
