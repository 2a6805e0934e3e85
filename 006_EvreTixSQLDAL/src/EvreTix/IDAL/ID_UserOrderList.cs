/*
 * Declares the order-list contract over M_UserOrderList. Several queries come in pairs whose
 * second overload adds a string order-type argument. Most reads return DataTable, and the counters
 * and Getmoney return int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UserOrderList
    {
        bool Add(M_UserOrderList m_UserOrderList);
        bool DeleteByID(int OrderListId);
        /// <summary>
        /// Takes the order list as a string, while DeleteByID takes one int id.
        /// </summary>
        bool Delorderlist(string OrderList);
        bool UpOrderinfo(string info, int id);
        DataTable viewprolist(int UserID);
        DataTable viewproinfolist(int UserID);
        /// <summary>
        /// Takes nodeid then UserID, both ints.
        /// </summary>
        int showpronum(int nodeid, int UserID);
        DataTable orderuser(int UserID);
        DataTable orderbuyuser(int UserID);
        int orderusernum(string username, int UserID);
        /// <summary>
        /// orderusernum and orderusernums have identical signatures and differ only by name.
        /// </summary>
        int orderusernums(string username, int UserID);
        bool Update(M_UserOrderList m_UserOrderList);
        int Getmoney(int userid);
        DataTable GetOrderListAll();
        /// <summary>
        /// Overload with a string ordertype; the parameterless GetOrderListAll above is chosen when
        /// no argument is passed.
        /// </summary>
        DataTable GetOrderListAll(string ordertype);
        DataTable GetOrderbyOrderNo(string OrderNo);
        /// <summary>
        /// Takes the ids as a single string idlist plus an int Sid.
        /// </summary>
        DataTable GetOrderbyOrderlist(string idlist, int Sid);
        DataTable GetOrderListtype(int type, int Sid);
        DataTable Getsouchinfo(int type, string keyinfo, int Sid);
        DataTable GetOrderListtype(int type, int Sid, string ordertype);
        DataTable Getsouchinfo(int type, string keyinfo, int Sid, string orderType);
        /// <summary>
        /// Returns one M_UserOrderList, whereas GetOrderListsByid on the next line returns a
        /// DataTable for the same int.
        /// </summary>
        M_UserOrderList GetOrderListByid(int OrderListId);
        DataTable GetOrderListsByid(int OrderListId);
        bool FondOrder(int id);
        DataTable GetOrderListByUid(int id);
        DataTable GetUserlist(string Username, int type);
        /// <summary>
        /// Takes one string strsql and returns bool.
        /// </summary>
        bool OrderListColumnAdd(string strsql);
        DataTable GetSelectBySid(int sid);
        /// <summary>
        /// Overload of GetSelectBySid that adds a string ordetype.
        /// </summary>
        DataTable GetSelectBySid(int sid, string ordetype);
        bool GetUpdateState(int id, string updcondition);
        bool GetUpdateItem(int id, int itemid);
        /// <summary>
        /// Takes sid first and id second, which is the reverse of the id-first order in the two
        /// methods above it.
        /// </summary>
        bool GetUpdateSid(int sid, int id);
    }
}
