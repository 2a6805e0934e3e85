/*
 * Declares ID_SiteManager, whose methods take and return M_SiteManager objects, int ids and bool
 * results, plus one DataTable lookup keyed by a uid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_SiteManager
    {
        int GetInsert(M_SiteManager siteManager);
        M_SiteManager SelectBySid(int sid);
        bool UpdateManagerFlag(int sid,string flag);
        bool DelMoreManager(string sqltxt);
        bool DeleteByUid(int uid);
        bool DeleteBySid(int sid);
        DataTable GetSelectUid(int uid);
    }
}
