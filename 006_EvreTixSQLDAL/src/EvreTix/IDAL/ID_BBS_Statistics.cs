/*
 * Declares insert, update, delete by StatisticsID, a single lookup and a full-table read for
 * M_BBS_Statistics.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Statistics
    {
        int GetInsert(EvreTix.Model.M_BBS_Statistics bbsstatistics);
        bool GetUpdate(EvreTix.Model.M_BBS_Statistics bbsstatistics);
        bool DeleteByGroupID(int StatisticsID);
        M_BBS_Statistics GetSelect(int StatisticsID);
        DataTable Select_All();
    }
}
