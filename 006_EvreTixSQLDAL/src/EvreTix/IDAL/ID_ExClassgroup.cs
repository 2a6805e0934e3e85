/*
 * Declares the data-access contract for M_ExClassgroup, keyed by GroupID, with a DataTable listing
 * filtered by CourseID. The model is named through the Model prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ExClassgroup
    {
        int GetInsert(Model.M_ExClassgroup exclassgroup);
        bool GetUpdate(Model.M_ExClassgroup exclassgroup);
        bool DeleteByGroupID(int GroupID);
        Model.M_ExClassgroup GetSelect(int GroupID);
        DataTable Select_All();
        DataTable Select_CourseID(int CourseID);
    }
}
