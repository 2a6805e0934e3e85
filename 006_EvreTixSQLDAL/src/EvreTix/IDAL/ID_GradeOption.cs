/*
 * Covers two related record types, M_GradeCate categories and M_Grade options, where options are
 * listed per category id and parent id; every add, update and delete member reports its outcome as
 * a bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GradeOption
    {
        bool AddCate(M_GradeCate Cate);
        bool UpdateCate(M_GradeCate Cate);
        bool DelCate(int CateID);
        bool AddGradeOption(M_Grade GradeOption);
        bool UpdateDic(M_Grade GradeOption);
        bool DelGradeOption(int GradeID);
        DataTable GetCateList();
        M_GradeCate GetCate(int CateID);
        DataTable GetGradeList(int CateID, int ParentID);
        M_Grade GetGradeOption(int GradeID);
        /// <summary>
        /// Returns an int rather than a bool, so callers must interpret the number themselves.
        /// </summary>
        int IsExsitGrade(int CateID, int ParentID, string GradeName);
        string GetNextGrade(int CateID, int GradeID);
    }
}
