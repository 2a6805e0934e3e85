/*
 * Provides access to M_Payment records: an add returning an int, update, delete by id or string
 * condition, status updates, and reads by id, payment number, user or platform, split into
 * succeeded and unsucceeded lists. Del_Payment returns void.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Payment
    {
        bool Delete_Where(string strSQL);
        DataTable GetPaymentById(string paymentnum);
        void Del_Payment(DateTime whereSql);
        int Add(EvreTix.Model.M_Payment info);
        bool Update(EvreTix.Model.M_Payment info);
        bool UpdateStatus(string PID, string Status);
        bool Del(int paymentid);
        bool SetCStatus(int payid);
        /// <summary>
        /// Takes an int id, while GetPayment below takes a payment-number string.
        /// </summary>
        EvreTix.Model.M_Payment GetPament(int paymentid);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        EvreTix.Model.M_Payment GetPayment(string paymentNum);
        DataTable GetUserPayment(int UserID);
        DataTable GetPayList();
        DataTable GetAllSucc();
        DataTable GetPayNoSucc();
        DataTable GetPayPlatSucc(int PlatID);
        DataTable GetPayPlatUnSucc(int PlatID);
        DataTable GetPayListID(int id);
    }
}
