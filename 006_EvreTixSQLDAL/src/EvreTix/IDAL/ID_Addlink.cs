/*
 * Declares add, update, delete and read operations for M_Addlink entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Addlink
    {
        bool Adddata(M_Addlink links);
        bool UplinkType(M_Addlink model);
        bool delid(int ID);
        /// <summary>
        /// Delall takes its ID as a string, while delid takes an int.
        /// </summary>
        bool Delall(string ID);
        DataTable SelectAll();
        System.Data.DataTable SelectTrue();
        M_Addlink SelectType(int ID);
    }
}
