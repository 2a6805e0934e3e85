/*
 * Declares the contract for M_UserFave records. Inside namespace EvreTix.IDAL, the short name
 * Model resolves to EvreTix.Model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UserFave
    {
        int GetInsert(Model.M_UserFave userfave);
        bool GetUpdate(Model.M_UserFave userfave);
        bool DeleteByGroupID(int id);
        Model.M_UserFave GetSelect(int id);
        /// <summary>
        /// Takes UserID then FriendID, both ints.
        /// </summary>
        DataTable Select_FriendIDByUser(int UserID,int FriendID);
        DataTable Select_All();
    }
}
