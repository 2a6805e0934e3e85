/*
 * Declares the cart contract over M_UserCart. It has bool-returning writes and lookups by Cartno,
 * user name, CartId or user id, plus two members keyed by an int selecttype or info.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UserCart
    {
        bool Add(M_UserCart m_UserCart);
        bool DeleteByID(int CartId);
        bool Update(M_UserCart m_UserCart);
        DataTable FondCartno(string Cartno);
        /// <summary>
        /// Returns bool for an int id, while FondCartno above returns a DataTable for a string
        /// Cartno.
        /// </summary>
        bool FondCart(int id);
        DataTable GetCartAll();
        DataTable GetCartUser(string Username);
        M_UserCart GetCartByid(int CartId);
        DataTable GetCartByUid(int id);
        DataTable Getotherinfo(int selecttype);
        bool delotherinfo(int info);
    }
}
