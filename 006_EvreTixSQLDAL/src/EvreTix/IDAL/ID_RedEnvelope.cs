/*
 * Declares red-envelope data access: record-level writes and lookups by record or rebate id, and
 * user-scoped DataTable queries, one of them bounded by a pair of date strings. It also has two
 * single-field updates by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;
using System.Web;

namespace EvreTix.IDAL
{
    public interface ID_RedEnvelope
    {
        int GetInsert(M_RedEnvelope redenvelope);
        bool GetUpdate(M_RedEnvelope redenvelope);
        bool DeleteByGroupID(int id);
        M_RedEnvelope GetSelect(int id);
        DataTable GetSelectByUserId(int userid);
        M_RedEnvelope GetSelectByredId(int rebateid);
        /// <summary>
        /// Returns the last time as a string rather than DateTime, so callers parse it themselves.
        /// </summary>
        string GetSelelastTimeByUserid(int userid);
        DataTable Select_All();
        DataTable GetSeleByCondi(int userid, string data, string enddata);
        bool GetUpdataAdmin(int id, int adminid);
        /// <summary>
        /// Sets pay date and pay state for one id in one call. GetUpdataAdmin above likewise
        /// changes a single value by id.
        /// </summary>
        bool GetUpdatePaySta(int id, DateTime paydate, int paystate);
    }
}
