/*
 * Declares insert, update, delete, single-read and full-list operations for M_HidTopic records,
 * with one extra listing filtered by a user id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_HidTopic
    {
        int GetInsert(M_HidTopic hidtopic);
        bool GetUpdate(M_HidTopic hidtopic);
        bool DeleteByGroupID(int id);
        M_HidTopic GetSelect(int id);
        DataTable Select_All();
        DataTable Select_Uid(int uid);
    }
}
