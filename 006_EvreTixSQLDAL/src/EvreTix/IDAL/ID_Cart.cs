/*
 * Declares the data-access contract for M_Cart. Carts are reached by int id, by user id, by user
 * name or by cart number string, and listings come back as DataTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Cart
    {
        M_Cart GetCartByUserId(int userid);
        bool Add(M_Cart m_Cart);
        bool DeleteByID(int CartId);
        bool Update(M_Cart m_Cart);
        DataTable FondCartno(string Cartno);
        /// <summary>
        /// Takes CartID as a string, while GetCartByid takes an int CartId and returns a model.
        /// </summary>
        DataTable GetByCartID(string CartID);
        bool FondCart(int id);
        /// <summary>
        /// GetCartAll is overloaded with different return types. This form returns a DataTable,
        /// while the string-argument form returns a string.
        /// </summary>
        DataTable GetCartAll();
        DataTable GetCartUser(string Username);
        M_Cart GetCartByid(int CartId);
        DataTable GetCartByUid(int id);
        DataTable Getotherinfo(int selecttype);
        bool delotherinfo(int info);
        DataTable GetCarProList(string charid);
        /// <summary>
        /// Takes a string charid and returns a string, not rows.
        /// </summary>
        string GetCartAll(string charid);
    }
}
