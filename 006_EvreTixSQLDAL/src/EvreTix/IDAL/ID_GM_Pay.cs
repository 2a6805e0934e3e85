/*
 * Storage contract for M_GM_Pay in the shared GM shape, plus payment-specific calls. These are a
 * status update by string PID, lookup by payment number, int queries per GM and area, and a latest
 * hidden pay time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GM_Pay
    {
        int GetInsert(M_GM_Pay gmPay);
        bool GetUpdate(M_GM_Pay gmPay);
        bool UpdateStatus(string PID,string Status);
        bool InsertUpdate(M_GM_Pay gmPay);
        bool GetDelete(int GM_PayID);
        bool Delete_Where(string strSQL);
        M_GM_Pay GetSelect(int GM_PayID);
        DataTable Select_Where(string strSQL,string strSelect,string Orderby);
        DataTable Select_All();
        M_GM_Pay GetPayBypmn(string paymentNum);
        int isHidden(int GMID, int areaID);
        int success(int GMID, int areaID);
        /// <summary>
        /// Returns a non-nullable DateTime, so a case with no matching row must come back as some
        /// DateTime value or as an exception.
        /// </summary>
        DateTime maxPaytime_hidden(int GMID);
        DataTable SelectOther();
        DataTable SelectOrder(string Excsql);
    }
}
