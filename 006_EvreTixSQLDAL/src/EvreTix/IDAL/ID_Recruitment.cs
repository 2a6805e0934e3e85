/*
 * Declares recruitment data access: standard insert, update, delete and lookup, and a full
 * listing. It also has four DataTable queries, two of which take an int filter and two take none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Recruitment
    {
        DataTable GetRecruintment(int EnrolllistID);
        DataTable GetRecruintmentall();
        DataTable GetRecruintmentallTech();
        DataTable GetRencount(int id);
        int GetInsert(M_Recruitment recruitment);
        bool GetUpdate(M_Recruitment recruitment);
        bool DeleteByGroupID(int id);
        M_Recruitment GetSelect(int id);
        DataTable Select_All();
    }
}
