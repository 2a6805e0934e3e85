/*
 * Declares insert, update, delete by SubscriptionID, a single lookup and a full-table read for
 * M_BBS_Subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Subscriptions
    {
        int GetInsert(EvreTix.Model.M_BBS_Subscriptions bbssubscriptions);
        bool GetUpdate(EvreTix.Model.M_BBS_Subscriptions bbssubscriptions);
        bool DeleteByGroupID(int SubscriptionID);
        M_BBS_Subscriptions GetSelect(int SubscriptionID);
        DataTable Select_All();
    }
}
