/*
 * Storage contract for M_GM_platCard in the shared GM shape: int insert, bool update and
 * InsertUpdate, delete by int key or string condition, fetch by key, string-filtered select, and
 * all rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GM_platCard
    {
        int GetInsert(M_GM_platCard gmPlatcard);
        bool GetUpdate(M_GM_platCard gmPlatcard);
        bool InsertUpdate(M_GM_platCard gmPlatcard);
        bool GetDelete(int GM_platCardID);
        bool Delete_Where(string strSQL);
        M_GM_platCard GetSelect(int GM_platCardID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
