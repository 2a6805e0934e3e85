/*
 * Declares data access for M_Zone_LogReply records; delete and single fetch both take an int named
 * RID, while the two queries return DataTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Zone_LogReply
    {
        int GetInsert(EvreTix.Model.M_Zone_LogReply snslogreply);
        bool GetUpdate(EvreTix.Model.M_Zone_LogReply snslogreply);
        bool DeleteByGroupID(int RID);
        EvreTix.Model.M_Zone_LogReply GetSelect(int RID);
        DataTable Select_All();
        DataTable SelectWhere(string select, string where, string order);
    }
}
