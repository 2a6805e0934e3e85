/*
 * Declares the data-access contract for M_Card. Records are addressed by CardID, by card number
 * string or by userid. Bulk operations take several ids packed into one string, and a type int
 * selects a variant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Card
    {
        bool GetInsert(EvreTix.Model.M_Card card);
        bool GetUpdate(EvreTix.Model.M_Card card);
        bool InsertUpdate(EvreTix.Model.M_Card card);
        bool GetDelete(int CardID);
        /// <summary>
        /// Identifies the card by its number string plus a userid, and passes the new PAS as a
        /// string.
        /// </summary>
        bool GetUpdatePas(string Cardnum, string PAS, int userid);
        /// <summary>
        /// Takes several user ids in one string, unlike SelCarByUserID, which takes a single int.
        /// </summary>
        DataTable SelCarByUserIDs(string ids, int type);
        /// <summary>
        /// Plural form taking card numbers as one string. OpenOrStopCard takes a single number
        /// typed as int, although SelectNum and GetUpdatePas type card numbers as strings.
        /// </summary>
        bool OpenOrStopCards(string Cardnums, int type);
        bool OpenOrStopCard(int Cardnum, int type);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_Card GetSelect(int CardID);
        EvreTix.Model.M_Card SelectNum(string CardNum);
        EvreTix.Model.M_Card SelectUser(int userid);
        /// <summary>
        /// Answers with a bool from a card number and PAS pair instead of returning the card.
        /// </summary>
        bool SelectPas(string Cardnum, string PAS);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
        /// <summary>
        /// Takes one string argument, like Delete_Where, rather than an int key.
        /// </summary>
        bool delcards(string str);
        DataTable SelCarByUserID(int id);
        DataTable SelCarByUsers(int id, int type);
    }
}
