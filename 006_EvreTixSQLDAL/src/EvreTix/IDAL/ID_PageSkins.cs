/*
 * Provides access to M_PageSkins records by id, plus GetUpdateDefault and SelectDefaultSkins,
 * which take no id at all.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_PageSkins
    {
        int GetInsert(M_PageSkins pageskins);
        bool GetUpdate(M_PageSkins pageskins);
        bool GetUpdateDefault();
        bool DeleteByGroupID(int id);
        M_PageSkins GetSelect(int id);
        DataTable Select_All();
        DataTable SelectDefaultSkins();
    }
}
