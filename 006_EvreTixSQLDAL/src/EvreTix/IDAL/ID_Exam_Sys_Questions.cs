/*
 * Storage contract for M_Exam_Sys_Questions with basic writes and fetch by p_id. It also has many
 * filtered reads: by parent, by title with content or shipin, by several int conditions, by type,
 * by session and by inputer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Exam_Sys_Questions
    {
        int GetInsert(M_Exam_Sys_Questions questions);
        bool GetUpdate(M_Exam_Sys_Questions questions);
        bool DeleteByGroupID(int p_id);
        M_Exam_Sys_Questions GetSelect(int p_id);
        DataTable Select_ParentId(int parentid);
        M_Exam_Sys_Questions GetSelectByCon(string title, string content);
        M_Exam_Sys_Questions GetSelectByShipin(string title, string shipin);
        /// <summary>
        /// Five int filters are passed by position, so callers must keep the order nd, tx, order,
        /// c_ids, k_ids.
        /// </summary>
        DataTable GetSelectByCondition(int nd,int tx,int order,int c_ids,int k_ids);
        string GetClassIDstr(int Cid);
        DataTable Select_All();
        /// <summary>
        /// The ids arrive as one string rather than a collection, so their format is fixed by the
        /// implementation.
        /// </summary>
        System.Data.DataTable Select_ids(string ids);
        DataTable Select_Type(int type,int num, int Classid);
        List<M_Exam_Sys_Questions> SelectQuestions();
        DataTable SelectSession(string sessionid);
        List<M_Exam_Sys_Questions> SelectByInputer(string adminName,int IsToShare);
    }
}
