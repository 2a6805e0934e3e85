/*
 * Declares insert, update, delete by UserActivationID, a single lookup and a full-table read for
 * M_BBS_UserActivation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using System.Data.Common;

namespace EvreTix.IDAL
{
    public interface ID_BBS_UserActivation
    {
        int GetInsert(M_BBS_UserActivation bbsuseractivation);
        bool GetUpdate(M_BBS_UserActivation bbsuseractivation);
        bool DeleteByGroupID(int UserActivationID);
        M_BBS_UserActivation GetSelect(int UserActivationID);
        DataTable Select_All();
    }
}
