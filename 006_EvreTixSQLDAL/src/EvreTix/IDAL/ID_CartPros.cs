/*
 * Declares the data-access contract for cart product rows. It covers add, update and delete by id,
 * single-row reads that return an M_CartPros, and lookups that return a DataTable keyed by cart,
 * order, user or product. Several lookups are overloaded under one name, taking a plain id, an id
 * with a user name, or an id with an int type. The interface itself sets no rule for choosing
 * among these overloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_CartPros
    {
        bool Add(M_CartPros m_CartPros);
        bool DeleteByID(int CartProId);
        bool Update(M_CartPros m_CartPros);
        DataTable GetCartProAll();
        bool UpCartProorcode(int id, int cproid);
        M_CartPros GetCartProByid(int CartProId, int type);
        M_CartPros GetCartProByid(int CartProId);
        DataTable GetM_CartProByUid(int id);
        DataTable GetCartProCartID(int CartID);
        DataTable GetCartProCartID(int CartID, string username);
        DataTable GetCartProCartID(int CartID, int type);
        DataTable GetShopCarID(int CarID);
        DataTable GetCartProOrderID(int Orderid);
        DataTable GetCartProOrderID(int Orderid, string userName);
        DataTable GetCartProOrderID(int Orderid, int type);
        bool Upsended(int ID);
        DataTable GetUserAndPID(string username, int pid);
        DataTable GetCartProOrderIDW(int Orderid);
        DataTable GetCartProOrderIDW(int Orderid, string userName);
        DataTable GetCartProOrderIDW(int Orderid, int type);
        bool DeleteByPreID(int CartProId);
        double GetSumAllMoney(M_CartPros m_CartPros);
    }
}
