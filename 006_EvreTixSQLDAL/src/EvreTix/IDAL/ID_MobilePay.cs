/*
 * Declares insert, update, upsert, delete and query operations for M_MobilePay records; insert
 * returns an int, the other writes return bool, and Select_Where takes three strings in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MobilePay
    {
        int GetInsert(M_MobilePay mobilePay);
        bool GetUpdate(M_MobilePay mobilePay);
        bool InsertUpdate(M_MobilePay mobilePay);
        bool GetDelete(int MobilePayID);
        bool Delete_Where(string strSQL);
        M_MobilePay GetSelect(int MobilePayID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
