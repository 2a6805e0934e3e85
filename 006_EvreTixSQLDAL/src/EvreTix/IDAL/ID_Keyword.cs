/*
 * Provides access to M_Keyword records, read by int id or by keyword text, plus a count and a
 * GetDelect member driven by a count and two strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Keyword
    {
        int GetInsert(M_Keyword keyword);
        bool GetUpdate(M_Keyword keyword);
        bool DeleteByGroupID(int id);
        M_Keyword GetSelect(int id);
        M_Keyword GetSelect(string keyword);
        DataTable Select_All();
        int GetCount();
        bool GetDelect(int count,string StorageData,string Updatetime);
    }
}
