/*
 * Provides access to M_Honor records, where reads return a single model, a List<M_Honor> or, for
 * one state query, a DataTable, filtered by id, state, user, type or order date, plus a money
 * total and an admin assignment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Honor
    {
        int GetInsert(M_Honor honor);
        bool GetUpdate(M_Honor honor);
        bool GetDelete(int id);
        M_Honor GetSelectId(int id);
        List<M_Honor> GetSelectAll();
        List<M_Honor> GetSelectByState(int state);
        /// <summary>
        /// Returns a DataTable for a state, where GetSelectByState returns a List&lt;M_Honor&gt;.
        /// </summary>
        DataTable GetSelByStata(int state);
        List<M_Honor> GetSelectByUserid(int userid);
        List<M_Honor> GetSelectByUseridAndtype(int userid, int type, int state);
        M_Honor GetSelectByOrderData(DateTime orderData);
        /// <summary>
        /// The total comes back as a double.
        /// </summary>
        double GetHonorMoneyByState(int UserID,int State);
        bool GetUpdateAdmin(int id,int adminid);
    }
}
