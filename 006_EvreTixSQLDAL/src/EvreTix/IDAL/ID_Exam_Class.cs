/*
 * Storage contract for M_Exam_Class records. It has insert, update, delete and fetch by C_id, plus
 * lookups by class id and by class name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Exam_Class
    {
        int GetInsert(M_Exam_Class questionsclass);
        bool GetUpdate(M_Exam_Class questionsclass);
        bool DeleteByGroupID(int C_id);
        M_Exam_Class GetSelect(int C_id);
        /// <summary>
        /// Two reads take the same class id: this one yields typed models, while
        /// GetSelectByC_ClassId below yields an untyped DataTable.
        /// </summary>
        List<M_Exam_Class> GetSelectByClassId(int C_ClassId);
        DataTable GetSelectByC_ClassId(int C_ClassId);
        /// <summary>
        /// Overloaded: this form narrows the name lookup with an int class id, and the next form
        /// takes the name alone.
        /// </summary>
        M_Exam_Class GetSelectByCName(string C_ClassName, int c_ClassId);
        M_Exam_Class GetSelectByCName(string C_ClassName);
        DataTable Select_All();
        List<M_Exam_Class> SelectQuesClasses();
    }
}
