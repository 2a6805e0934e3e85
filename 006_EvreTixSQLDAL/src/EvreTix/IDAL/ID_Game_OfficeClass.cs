/*
 * Storage contract for M_Game_OfficeClass keyed by ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_OfficeClass
    {
        int GetInsert(M_Game_OfficeClass gameofficeclass);
        bool GetUpdate(M_Game_OfficeClass gameofficeclass);
        bool DeleteByGroupID(int ID);
        M_Game_OfficeClass GetSelect(int ID);
        DataTable Select_All();
        /// <summary>
        /// String is the same type as string, so implementations may declare the parameters with
        /// either spelling.
        /// </summary>
        DataTable SelectWhere(String select, String where, String order);
    }
}
