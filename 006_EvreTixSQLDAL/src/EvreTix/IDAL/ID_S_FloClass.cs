/*
 * Declares data access for M_S_FloClass with an Int32 insert result. Int32 and int are the same
 * type. GetSelect is overloaded to look up by int id or by class name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_S_FloClass
    {
        Int32 GetInsert(M_S_FloClass sfloclass);
        bool GetUpdate(M_S_FloClass sfloclass);
        bool DeleteByGroupID(Int32 ID);
        M_S_FloClass GetSelect(int ID);
        M_S_FloClass GetSelect(string classname);
        System.Data.DataTable Select_All();
    }
}
