/*
 * Declares M_map storage: insert, updates by uid (lx, ly, lz, type) or by model, fetches by uid or
 * mid, a paged DataTable listing, and select and delete by condition string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model.User;
using EvreTix.Model;

namespace EvreTix.IDAL.User
{
    public interface ID_Map
    {
        int GetInsert(M_map map);
        bool UpdateMap(int uid,string lx,string ly ,int lz,string type);
        bool UpdateMapByMid(M_map m_Map);
        M_map SelectMap(int uid);
        M_map SelectMapByMid(int mid);
        DataTable MapSlect(int showNum, int PageNum);
        DataTable Select(string condition, string result);
        bool Delete(string condition);
    }
}
