/*
 * Declares the contract for M_UserShopClass records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UserShopClass
    {
        int GetInsert(Model.M_UserShopClass usershopclass);
        bool GetUpdate(Model.M_UserShopClass usershopclass);
        bool DeleteByGroupID(int id);
        Model.M_UserShopClass GetSelect(int id);
        DataTable Select_All();
        /// <summary>
        /// SelectByUserName has two overloads; this one also takes an int GroupID, and the call's
        /// argument count selects between them.
        /// </summary>
        DataTable SelectByUserName(string Username,int GroupID);
        DataTable SelectByUserName(string Username);
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        DataTable SelectByShopid();
    }
}
