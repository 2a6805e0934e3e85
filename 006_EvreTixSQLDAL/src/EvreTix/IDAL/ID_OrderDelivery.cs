/*
 * Declares insert, update and delete for M_OrderDelivery records, reads by id, all rows or user
 * id, and DeleteByIDs, which takes all its ids in one string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_OrderDelivery
    {
        int GetInsert(EvreTix.Model.M_OrderDelivery orderdelivery);
        bool GetUpdate(EvreTix.Model.M_OrderDelivery orderdelivery);
        bool DeleteByGroupID(int ID);
        M_OrderDelivery GetSelect(int ID);
        DataTable Select_All();
        DataTable SelectUserid(int userid);
        bool DeleteByIDs(string ids);
    }
}
