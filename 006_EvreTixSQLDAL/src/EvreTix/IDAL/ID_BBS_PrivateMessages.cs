/*
 * Declares insert, update, delete by MessageID, a single lookup and a full-table read for
 * M_BBS_PrivateMessages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_PrivateMessages
    {
        int GetInsert(M_BBS_PrivateMessages bbsprivatemessages);
        bool GetUpdate(M_BBS_PrivateMessages bbsprivatemessages);
        bool DeleteByGroupID(int MessageID);
        M_BBS_PrivateMessages GetSelect(int MessageID);
        DataTable Select_All();
    }
}
