/*
 * Declares data access for M_Zone_VoteRecord records keyed by an int VRID, with insert returning
 * an int and update and delete returning bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Zone_VoteRecord
    {
        int GetInsert(M_Zone_VoteRecord zonevoterecord);
        bool GetUpdate(M_Zone_VoteRecord zonevoterecord);
        bool DeleteByGroupID(int VRID);
        M_Zone_VoteRecord GetSelect(int VRID);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
    }
}
