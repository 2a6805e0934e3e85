/*
 * Provides access to M_ProjectBaseField records keyed by field id, plus GetMaxID, GetPreID and
 * GetNextID, each returning an int id for the whole table or relative to a current id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ProjectBaseField
    {
        int GetInsert(M_ProjectBaseField projectbasefield);
        bool GetUpdate(M_ProjectBaseField projectbasefield);
        bool DeleteByGroupID(int FieldID);
        M_ProjectBaseField GetSelect(int FieldID);
        int GetMaxID();
        int GetPreID(int CurrentID);
        int GetNextID(int CurrentID);
        DataTable Select_All();
    }
}
