/*
 * Provides access to M_IServer records: two add members (Add returns bool, AddQuestion returns an
 * int), update, delete, lookup by id or user, and many filtered queries. getiServerNum and
 * SeachTop each have three overloads, picked by argument types: state and user only; those plus an
 * order string and a bool; or those plus an int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_IServer
    {
        Boolean Add(M_IServer iServer);
        int AddQuestion(M_IServer iServer);
        Boolean Update(M_IServer iServer);
        Boolean DeleteById(int QuestionId);
        M_IServer SeachById(int QuestionId);
        DataTable SeachByUserId(int UserId);
        DataTable SeachIServerAll();
        /// <summary>
        /// Takes nine filters, six of them strings, so arguments passed in the wrong order still
        /// compile; the two DateTime values come as BetweenSubTime then ToSubTime.
        /// </summary>
        DataTable SeachSendIServer(int QuestionId, int UserId, string Title, string State, string Type, string Root, string Priority, DateTime BetweenSubTime, DateTime ToSubTime);
        DataTable SeachIServerByOrder(int OrderType,string ordername);
        int getiServerNum(string state, int UserId);
        int getiServerNum(string state, int UserId, string orderall, Boolean isrun);
        int getiServerNum(string state, int UserId, int OrderID);
        DataTable SeachTop(string State, int UserId);
        DataTable SeachTop(string State, int UserId, string orderall, Boolean isrun);
        DataTable SeachTop(string State, int UserId,int OrderType);
        DataTable SeachLikeTitle(string Title, string State, int UserId);
        DataTable SeachLikeTitle(string Title, string State, int UserId, string orderall, Boolean isrun);
        DataTable SeachLikeTitle(string Title, string State, int UserId,int OrderType);
        /// <summary>
        /// This overload takes only a title, with no state or user filter.
        /// </summary>
        DataTable SeachLikeTitle(string Title);
    }
}
