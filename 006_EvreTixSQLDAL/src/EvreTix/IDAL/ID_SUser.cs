/*
 * Declares M_SUser data access: an int-returning insert, bool update, InsertUpdate and delete, and
 * deletion by where text. Reads return one model by id, or DataTables from where, select and order
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_SUser
    {
        int GetInsert(EvreTix.Model.M_SUser sUser);
        bool GetUpdate(EvreTix.Model.M_SUser sUser);
        bool InsertUpdate(EvreTix.Model.M_SUser sUser);
        bool GetDelete(int SUserID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_SUser GetSelect(int SUserID);
        DataTable Select_Where(string strSQL,string strSelect,string Orderby);
        DataTable Select_All();
    }
}
