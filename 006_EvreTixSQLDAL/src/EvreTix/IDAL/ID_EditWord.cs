/*
 * Declares one contract over two model types, M_Bnum and M_EditWord, whose namespaces come in
 * through the two Model using directives. Most Bnum members take where strings and return ints,
 * while EditWord members cover add, update, delete and content reads by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Model.User;

namespace EvreTix.IDAL
{
    public interface ID_EditWord
    {
        int AddBnum(M_Bnum Bnum);
        int UpdateBnum(M_Bnum Bnum);
        int GetTime(string time);
        /// <summary>
        /// Returns one M_Bnum for a raw where string. BnumCount takes the same kind of string and
        /// returns an int.
        /// </summary>
        M_Bnum SelectBnum(string where);
        int BnumCount(string where);
        int GetPaNid(string nodeid);
        int Add(M_EditWord m_EditWord);
        string SeleCon(int id);
        /// <summary>
        /// Takes text content and a userid and returns an int, separate from Add, which takes the
        /// full model.
        /// </summary>
        int AddTg(string content, int userid);
        /// <summary>
        /// Passes status as a Byte[] alongside the id, title and content strings.
        /// </summary>
        bool Update(Byte[] status, int id, string title, string content);
        /// <summary>
        /// Takes content, an id and a bool named istitle, and returns an int.
        /// </summary>
        int UpdateTg(string content, int id,bool istitle);
        bool Del(int ID);
        DataTable Sel(int ID);
        bool Delete_Where(string strSQL);
        DataTable SelectByUserID(int UserID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
        /// <summary>
        /// Select_Content and Select_C_Tname both take an ItemId and return a string each.
        /// </summary>
        string Select_Content(int ItemId);
        string Select_C_Tname(int ItemId);
    }
}
