/*
 * Declares child-site data access: an int-returning insert, bool update, InsertUpdate and delete,
 * and deletion by where text. Reads return one model or DataTables from where, select and order
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_SiteChild
    {
        int GetInsert(M_SiteChild siteChild);
        bool GetUpdate(M_SiteChild siteChild);
        bool InsertUpdate(M_SiteChild siteChild);
        bool GetDelete(int SiteChildID);
        bool Delete_Where(string strSQL);
        M_SiteChild GetSelect(int SiteChildID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
