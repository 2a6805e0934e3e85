/*
 * Declares scheme-info data access with the same shape as the scheme contract: bool insert,
 * update, InsertUpdate and delete, deletion by where text, and one-model or DataTable reads from
 * where, select and order strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_SchemeInfo
    {
        bool GetInsert(M_SchemeInfo schemeInfo);
        bool GetUpdate(M_SchemeInfo schemeInfo);
        bool InsertUpdate(M_SchemeInfo schemeInfo);
        bool GetDelete(int SchemeInfoID);
        bool Delete_Where(string strSQL);
        M_SchemeInfo GetSelect(int SchemeInfoID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
