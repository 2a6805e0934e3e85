/*
 * Declares insert, delete and lookups for M_Accountinfo, with GetUpdate overloaded three ways.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Accountinfo
    {
        int GetInsert(M_Accountinfo accountinfo);
        bool GetUpdate(M_Accountinfo accountinfo);
        /// <summary>
        /// These overloads take an id plus a bind int, or an id plus a locked int and a name, in
        /// place of a whole M_Accountinfo.
        /// </summary>
        bool GetUpdate(int id, int bind);
        bool GetUpdate(int id, int locked, string name);
        bool DeleteByGroupID(int id);
        M_Accountinfo GetSelect(int id);
        DataTable Select_All();
        M_Accountinfo GetSelectByuserId(int userId);
        DataTable GetSelectByCondi(int userid,string bank);
    }
}
