/*
 * Declares insert, update, delete, a single lookup by AdvStyleID and a full-table read for
 * M_BBS_AdvStyle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_AdvStyle
    {
        int GetInsert(EvreTix.Model.M_BBS_AdvStyle bbsadvstyle);
        bool GetUpdate(EvreTix.Model.M_BBS_AdvStyle bbsadvstyle);
        bool DeleteByGroupID(int AdvStyleID);
        EvreTix.Model.M_BBS_AdvStyle GetSelect(int AdvStyleID);
        DataTable Select_All();
    }
}
