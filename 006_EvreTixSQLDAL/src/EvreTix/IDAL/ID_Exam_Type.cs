/*
 * Contract for M_Exam_Type that uses its own method names: GetAdd inserts and GetDelete removes by
 * tid. Reads return a model by id or name, a typed list of all types, or a DataTable filtered by
 * pid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Exam_Type
    {
        int GetAdd(EvreTix.Model.M_Exam_Type questionstype);
        bool GetUpdate(EvreTix.Model.M_Exam_Type questionstype);
        bool GetDelete(int tid);
        EvreTix.Model.M_Exam_Type GetSelectById(int typeId);
        M_Exam_Type GetSelectByName(string name);
        System.Collections.Generic.List<EvreTix.Model.M_Exam_Type> SelectAll();
        DataTable Select_Pid(int pid);
    }
}
