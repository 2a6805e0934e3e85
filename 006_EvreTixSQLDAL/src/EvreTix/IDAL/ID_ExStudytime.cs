/*
 * Storage contract for M_ExStudytime keyed by an int StudyID, written with fully qualified model
 * names: int insert, bool update and delete, one-model fetch, and an all-rows DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ExStudytime
    {
        int GetInsert(EvreTix.Model.M_ExStudytime exstudytime);
        bool GetUpdate(EvreTix.Model.M_ExStudytime exstudytime);
        bool DeleteByGroupID(int StudyID);
        EvreTix.Model.M_ExStudytime GetSelect(int StudyID);
        DataTable Select_All();
    }
}
