/*
 * Declares data access for M_Redindulgence records: record-level operations, lookups by url or by
 * mail plus user id, and user-scoped DataTable filters with a count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using System.Web;

namespace EvreTix.IDAL
{
    public interface ID_Redindulgence
    {
        int GetInsert(M_Redindulgence redindulgence);
        bool GetUpdate(M_Redindulgence redindulgence);
        bool DeleteByGroupID(int id);
        M_Redindulgence GetSelect(int id);
        M_Redindulgence SelectByUrl(string url);
        DataTable SelectByUse(int isUse, int userid);
        DataTable Select_All();
        DataTable SelectByUserId(int userid);
        DataTable select_con(int userid, int type, int isuse);
        /// <summary>
        /// Takes userid then isUse, the reverse of SelectByUse's argument order, so two int
        /// arguments swapped between the calls still compile.
        /// </summary>
        int GetRedCount(int userid, int isUse);
        M_Redindulgence GetSelectByMail(string mail,int userid);
    }
}
