/*
 * Declares the data-access contract for M_Compete. Both GetUpdate and GetSelect are heavily
 * overloaded, so the argument types alone pick the variant. Some GetSelect forms return a
 * DataTable and one returns a single model. Records are addressed by ID, by shop id, by order id,
 * by user or by state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Compete
    {
        int GetInsert(M_Compete compete);
        bool GetUpdate(M_Compete compete);
        /// <summary>
        /// GetUpdate has five overloads. This one takes an id and a shopnum; others take the full
        /// model, a filename, or a user with count, price and time.
        /// </summary>
        bool GetUpdate(int id, int shopnum);
        bool GetUpdate(int id, int userid, int competeCount, double inprice, DateTime dt);
        /// <summary>
        /// Same arguments as the preceding overload plus a filename string.
        /// </summary>
        bool GetUpdate(int id, int userid, int competeCount, double inprice, DateTime dt, string filename);
        bool GetUpdate(int id, string filename);
        bool DeleteByGroupID(int ID);
        /// <summary>
        /// Takes shop ids packed in one string for a batch delete.
        /// </summary>
        bool GetDeletes(string shopids);
        M_Compete GetSelect(int ID);
        M_Compete GetSelectBySID(int shopid);
        DataTable Select_Con(string con);
        DataTable Select_All();
        /// <summary>
        /// Spelled GetUdpate, so it is a separate member from the GetUpdate overloads, not one of
        /// them.
        /// </summary>
        bool GetUdpate(int id, int comstate);
        DataTable GetSelect(int userid, int comState);
        DataTable GetSelect(string ids);
        /// <summary>
        /// Three-argument GetSelect: a node id, a state int and a keyword string, returning a
        /// DataTable.
        /// </summary>
        DataTable GetSelect(int nodeid, int state, string keyword);
        /// <summary>
        /// Combines a state, a userid, a string of ids and a type int into one DataTable read.
        /// </summary>
        DataTable SelectCom(int state, int userid, string comids, int type);
        M_Compete Select_OrderId(int orderid);
        bool GetUpdateOrderId(int id, int orderid);
        DataTable GetSelectTa(int type, int userid);
    }
}
