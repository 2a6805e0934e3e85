/*
 * Declares the contract for M_UserRecei records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UserRecei
    {
        int GetInsert(EvreTix.Model.M_UserRecei userrecei);
        bool GetUpdate(EvreTix.Model.M_UserRecei userrecei);
        bool DeleteByGroupID(int ID);
        EvreTix.Model.M_UserRecei GetSelect(int ID);
        DataTable Select_All();
        /// <summary>
        /// Takes userid then isDefault, both ints.
        /// </summary>
        DataTable Select_userID(int userid, int isDefault);
        /// <summary>
        /// Overloads GetUpdate with three ints (ids, isDefault, type); the model overload is chosen
        /// when an M_UserRecei is passed.
        /// </summary>
        bool GetUpdate(int ids, int isDefault, int type);
        int SelecCount(int userid);
    }
}
