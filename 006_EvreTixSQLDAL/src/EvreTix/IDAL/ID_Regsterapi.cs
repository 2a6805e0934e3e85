/*
 * Declares data access for M_Regsterapi records: an int-returning insert, bool update and delete,
 * and a full DataTable listing. Single-record lookups go by record id, page id or user id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Regsterapi
    {
        int GetInsert(EvreTix.Model.M_Regsterapi regsterapi);
        bool GetUpdate(EvreTix.Model.M_Regsterapi regsterapi);
        bool DeleteByGroupID(int Id);
        EvreTix.Model.M_Regsterapi GetSelect(int Id);
        /// <summary>
        /// GetSelectBypid and GetSelectByuid each return one model, so a page id or a user id is
        /// expected to resolve to at most one record.
        /// </summary>
        EvreTix.Model.M_Regsterapi GetSelectBypid(int pageid);
        EvreTix.Model.M_Regsterapi GetSelectByuid(int userid);
        DataTable Select_All();
    }
}
