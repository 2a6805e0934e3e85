/*
 * Declares insert, update, delete by AdsID, a single lookup and a full-table read for
 * M_BBS_CustomAds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_CustomAds
    {
        int GetInsert(M_BBS_CustomAds bbscustomads);
        bool GetUpdate(M_BBS_CustomAds bbscustomads);
        bool DeleteByGroupID(int AdsID);
        M_BBS_CustomAds GetSelect(int AdsID);
        DataTable Select_All();
    }
}
