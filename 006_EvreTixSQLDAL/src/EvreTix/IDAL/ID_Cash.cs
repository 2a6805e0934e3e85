/*
 * Declares the data-access contract for M_Cash. Several reads are overloaded with an extra int
 * type argument, and money totals per user come back as double.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Cash
    {
        Boolean Add(M_Cash card);
        bool UpCash(M_Cash c);
        /// <summary>
        /// SelectAll is overloaded: with an int type argument or with none.
        /// </summary>
        DataTable SelectAll(int type);
        DataTable SelectAll();
        DataTable SelectyState(int start);
        DataTable SelectUserAll(int UserID);
        bool DelCashid(int id);
        /// <summary>
        /// Takes ids packed in one string, while DelCashid takes a single int.
        /// </summary>
        bool DelCashAll(string c_id);
        M_Cash SelectCashID(int cid);
        /// <summary>
        /// Returns a double sum for a user. The overload below also takes a type.
        /// </summary>
        double SelectCashMoney(int uid);
        double SelectCashMoney(int uid, int type);
        DataTable SelectUserAll(int UserID, int type);
    }
}
