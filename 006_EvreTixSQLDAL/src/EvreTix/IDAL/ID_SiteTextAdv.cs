/*
 * Declares the contract for M_SiteTextAdv records. GetInsert returns an int and GetUpdate and
 * DeleteByGroupID return bool. The reads return one M_SiteTextAdv, or a DataTable filtered by an
 * int type or shopid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_SiteTextAdv
    {
        int GetInsert(M_SiteTextAdv sitetextadv);
        bool GetUpdate(M_SiteTextAdv sitetextadv);
        bool DeleteByGroupID(int Id);
        M_SiteTextAdv GetSelect(int Id);
        DataTable GetSelectByType(int type);
        DataTable GetSelectByCon(int shopid);
        DataTable Select_All();
    }
}
