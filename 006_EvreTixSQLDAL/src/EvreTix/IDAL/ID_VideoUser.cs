/*
 * Declares the contract for M_VideoUser records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_VideoUser
    {
        int GetInsert(M_VideoUser videouser);
        bool GetUpdate(M_VideoUser videouser);
        bool DeleteByGroupID(int ID);
        M_VideoUser GetSelect(int ID);
        DataTable Select_All();
        /// <summary>
        /// Takes no arguments and returns one M_VideoUser.
        /// </summary>
        M_VideoUser GetVideoFriend();
        M_VideoUser GetSelectByUserId(int userId);
        /// <summary>
        /// Returns a string rather than a number.
        /// </summary>
        string GetBackUserNum();
    }
}
