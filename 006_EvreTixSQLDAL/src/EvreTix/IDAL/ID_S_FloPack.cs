/*
 * Declares M_S_FloPack data access: an int-returning insert, bool update and delete, a lookup by
 * ID, and a full listing. It adds a per-user DataTable and a delete that takes several ids in one
 * string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;
using System.Text;

namespace EvreTix.IDAL
{
    public interface ID_S_FloPack
    {
        int GetInsert(EvreTix.Model.M_S_FloPack sflopack);
        bool GetUpdate(EvreTix.Model.M_S_FloPack sflopack);
        bool DeleteByGroupID(int ID);
        bool DelByIds(string ids);
        EvreTix.Model.M_S_FloPack GetSelect(int ID);
        DataTable Select_All();
        DataTable GetSelects(int userid);
    }
}
