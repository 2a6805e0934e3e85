/*
 * Declares insert, update, delete by SiteSettingsID, a single lookup and a full-table read for
 * M_BBS_SiteSettings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_BBS_SiteSettings
    {
        int GetInsert(M_BBS_SiteSettings bbssitesettings);
        bool GetUpdate(M_BBS_SiteSettings bbssitesettings);
        bool DeleteByGroupID(int SiteSettingsID);
        M_BBS_SiteSettings GetSelect(int SiteSettingsID);
        DataTable Select_All();
    }
}
