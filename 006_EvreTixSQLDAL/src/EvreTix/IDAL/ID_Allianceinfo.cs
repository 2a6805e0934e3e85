/*
 * Declares insert, update, delete and lookups for M_Allianceinfo, including lookups by a name
 * string and by a pass string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Allianceinfo
    {
        int GetInsert(M_Allianceinfo allianceinfo);
        bool GetUpdate(M_Allianceinfo allianceinfo);
        bool DeleteByGroupID(int id);
        M_Allianceinfo GetSelect(int id);
        /// <summary>
        /// Each of these lookups returns a single M_Allianceinfo, not a list.
        /// </summary>
        M_Allianceinfo GetSelByname(string name);
        M_Allianceinfo GetSelBypass(string pass);
        DataTable Select_All();
    }
}
