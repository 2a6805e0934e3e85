/*
 * Declares the contract for M_UserCartPro rows, with lookups by row id, user id, CartID or
 * Orderid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UserCartPro
    {
        bool Add(M_UserCartPro m_UserCartPro);
        bool DeleteByID(int CartProId);
        bool Update(M_UserCartPro m_UserCartPro);
        DataTable GetCartProAll();
        /// <summary>
        /// Takes id and cproid as two ints in that order.
        /// </summary>
        bool UpCartProorcode(int id, int cproid);
        M_UserCartPro GetCartProByid(int CartProId);
        DataTable GetM_UserCartProByUid(int id);
        DataTable GetCartProCartID(int CartID);
        DataTable GetCartProOrderID(int Orderid);
        /// <summary>
        /// Takes proid first and cartid second, and both are ints, so reversing them still
        /// compiles.
        /// </summary>
        M_UserCartPro GetSelect(int proid, int cartid);
    }
}
