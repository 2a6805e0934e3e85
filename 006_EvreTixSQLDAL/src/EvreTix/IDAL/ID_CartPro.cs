/*
 * Declares the data-access contract for M_CartPro. Besides key-based members, it exposes reads
 * that take caller-written SQL text with an array of SqlParameter. That ties callers to the
 * System.Data.SqlClient provider. Lookups also run by cart id, order id, user id, or a product and
 * cart pair.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_CartPro
    {
        /// <summary>
        /// Takes SQL text and SqlParameter values. The values travel as parameters instead of being
        /// joined into the text.
        /// </summary>
        M_CartPro GetSelectBySqlParams(string sql, SqlParameter[] param);
        DataTable GetSelectTableBySql(string sql, SqlParameter[] param);
        /// <summary>
        /// Two inserts exist: Add returns only a bool, while GetInsert returns an int.
        /// </summary>
        bool Add(M_CartPro m_CartPro);
        int GetInsert(M_CartPro cartpro);
        bool DeleteByID(int CartProId);
        /// <summary>
        /// Takes the same int as DeleteByID under a different member name.
        /// </summary>
        bool DeleteByPreID(int CartProId);
        bool Update(M_CartPro m_CartPro);
        DataTable GetCartProAll();
        bool UpCartProorcode(int id, int cproid);
        M_CartPro GetCartProByid(int CartProId);
        DataTable GetM_CartProByUid(int id);
        DataTable GetCartProCartID(int CartID);
        DataTable GetCartProOrderID(int Orderid);
        DataTable GetCartProOrderIDW(int Orderid);
        bool Upsended(int ID);
        /// <summary>
        /// GetSelect is overloaded. This form takes three strings and returns a DataTable, while
        /// the next takes two ints and returns one M_CartPro.
        /// </summary>
        DataTable GetSelect(string select, string where, string order);
        M_CartPro GetSelect(int proid, int cartid);
    }
}
