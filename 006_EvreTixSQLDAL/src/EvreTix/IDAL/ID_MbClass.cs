/*
 * Declares insert, update, delete and list operations for M_MbClass records, with GetSelect
 * overloaded to look up by int id or by class-name string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MbClass
    {
        int GetInsert(M_MbClass mbclass);
        bool GetUpdate(M_MbClass mbclass);
        bool DeleteByGroupID(int id);
        M_MbClass GetSelect(int id);
        M_MbClass GetSelect(string classname);
        DataTable Select_All();
    }
}
