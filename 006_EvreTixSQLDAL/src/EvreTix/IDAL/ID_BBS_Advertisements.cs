/*
 * Declares insert, update, delete, a single lookup and a full-table read for M_BBS_Advertisements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_Advertisements
    {
        int GetInsert(M_BBS_Advertisements bbsadvertisements);
        bool GetUpdate(M_BBS_Advertisements bbsadvertisements);
        /// <summary>
        /// DeleteByGroupID here takes an AdvertisementID.
        /// </summary>
        bool DeleteByGroupID(int AdvertisementID);
        M_BBS_Advertisements GetSelect(int AdvertisementID);
        DataTable Select_All();
    }
}
