/*
 * Declares the data-access contract for M_Courseware, keyed by an int ID, with a listing filtered
 * by CourseID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Courseware
    {
        int GetInsert(EvreTix.Model.M_Courseware courseware);
        bool GetUpdate(EvreTix.Model.M_Courseware courseware);
        bool DeleteByGroupID(int ID);
        EvreTix.Model.M_Courseware GetSelect(int ID);
        DataTable Select_All();
        DataTable Select_CourseID(int CourseID);
    }
}
