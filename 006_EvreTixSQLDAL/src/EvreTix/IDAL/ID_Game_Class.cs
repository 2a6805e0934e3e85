/*
 * Storage contract for M_Game_Class keyed by GCID, with two reads by name and a distinct listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Game_Class
    {
        int GetInsert(M_Game_Class gameclass);
        bool GetUpdate(M_Game_Class gameclass);
        bool DeleteByGroupID(int GCID);
        M_Game_Class GetSelect(int GCID);
        /// <summary>
        /// Both name methods take a Game_Name string and return a DataTable; each implementation
        /// decides how it matches the name.
        /// </summary>
        DataTable GameClassIsName(string Game_Name);
        DataTable SouchByGameName(string Game_Name);
        DataTable Select_All();
        DataTable SelectDistinct();
    }
}
