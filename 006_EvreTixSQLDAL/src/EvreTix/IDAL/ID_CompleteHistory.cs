/*
 * Declares the data-access contract for M_CompleteHistory. Records are looked up by their own ID,
 * by user, or by a comID and userID pair.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_CompleteHistory
    {
        int GetInsert(M_CompleteHistory completehistory);
        bool GetUpdate(M_CompleteHistory completehistory);
        bool DeleteByGroupID(int ID);
        M_CompleteHistory GetSelect(int ID);
        DataTable Select_All();
        /// <summary>
        /// Returns a DataTable for a comID and userID pair. Select_ComidAndUserid takes the same
        /// two ints but returns a single model.
        /// </summary>
        DataTable GetSelect(int comID, int userID);
        M_CompleteHistory Select_ComidAndUserid(int comID, int userID);
        /// <summary>
        /// SelectByUserId and SelectByuseid differ only in name casing. Both take one int user id
        /// and return a DataTable.
        /// </summary>
        DataTable SelectByUserId(int userID);
        DataTable SelectByuseid(int userid);
        DataTable SelectUsers(int comid);
    }
}
