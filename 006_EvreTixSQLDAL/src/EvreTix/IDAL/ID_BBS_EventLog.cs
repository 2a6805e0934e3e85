/*
 * Declares insert, update, delete by EventLogID, a single lookup and a full-table read for
 * M_BBS_EventLog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_EventLog
    {
        int GetInsert(EvreTix.Model.M_BBS_EventLog bbseventlog);
        bool GetUpdate(EvreTix.Model.M_BBS_EventLog bbseventlog);
        bool DeleteByGroupID(int EventLogID);
        EvreTix.Model.M_BBS_EventLog GetSelect(int EventLogID);
        DataTable Select_All();
    }
}
