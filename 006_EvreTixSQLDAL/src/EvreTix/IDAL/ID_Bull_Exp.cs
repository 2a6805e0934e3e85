/*
 * Declares the data-access contract for M_Bull_Exp. A single record can be found by its int ID or
 * by a LevelName string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Bull_Exp
    {
        int GetInsert(M_Bull_Exp bullexp);
        bool GetUpdate(M_Bull_Exp bullexp);
        bool DeleteByGroupID(int ID);
        M_Bull_Exp GetSelect(int ID);
        /// <summary>
        /// String-keyed lookup beside the int-keyed GetSelect. Both return one M_Bull_Exp.
        /// </summary>
        M_Bull_Exp GetSelectbyLevelName(string LevelName);
        DataTable Select_All();
    }
}
