/*
 * Declares data access for M_Zone_Video records: int-returning insert, bool-returning update and
 * delete by ID, a fetch by ID and two DataTable queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using EvreTix.Model;
using System.Data.Common;

namespace EvreTix.IDAL
{
    public interface ID_Zone_Video
    {
        int GetInsert(M_Zone_Video zonevideo);
        bool GetUpdate(M_Zone_Video zonevideo);
        bool DeleteByGroupID(int ID);
        M_Zone_Video GetSelect(int ID);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
    }
}
