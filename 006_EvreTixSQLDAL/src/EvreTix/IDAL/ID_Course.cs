/*
 * Declares the data-access contract for M_Course. Beyond basic int-keyed operations, it lists
 * courses relative to a class id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Course
    {
        int GetInsert(M_Course course);
        bool GetUpdate(M_Course course);
        bool DeleteByGroupID(int id);
        M_Course GetSelect(int id);
        DataTable Select_All();
        /// <summary>
        /// Takes a classId, like Select_classid below, but is a separate read with its own name.
        /// </summary>
        DataTable Select_classidNotInCouresId(int classId);
        DataTable Select_classid(int classId);
    }
}
