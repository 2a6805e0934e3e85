/*
 * Declares the data-access contract for M_Duser. It mixes key-based writes and reads with
 * user-name and type filters. It also declares a helper that turns a DataTable into a model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Duser
    {
        bool GetInsert(M_Duser duser);
        bool GetUpdate(M_Duser duser);
        bool InsertUpdate(M_Duser duser);
        bool GetDelete(int DuserID);
        DataTable GetDbooth(string Username);
        DataTable GetViewUser(int type);
        /// <summary>
        /// Takes no arguments and returns an int.
        /// </summary>
        int getnum();
        /// <summary>
        /// A delete returning an int, unlike GetDelete, which returns a bool.
        /// </summary>
        int GetDeleteDuid(int Duid);
        bool Delete_Where(string strSQL);
        M_Duser GetSelect(int DuserID);
        M_Duser GetSelectname(int DuserID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
        /// <summary>
        /// The only member here that takes a DataTable as input. It turns the table into one
        /// M_Duser.
        /// </summary>
        EvreTix.Model.M_Duser ConvertMD(DataTable dt);
    }
}
