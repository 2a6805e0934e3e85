/*
 * Declares shop-site access with typed results: an int-returning insert, bool update and delete,
 * and single lookups by id or by UnionNo. Lists cover all sites, one cid, or name plus url.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Shopsite
    {
        int GetInsert(M_Shopsite site);
        bool GetUpdate(M_Shopsite site);
        bool GetDelete(int id);
        M_Shopsite GetSelectById(int id);
        M_Shopsite GetSelByName(string UnionNo);
        List<M_Shopsite> GetSelectAll();
        List<M_Shopsite> GetSelByCid(int cid);
        List<M_Shopsite> GetSelectByCond(string name, string url);
    }
}
