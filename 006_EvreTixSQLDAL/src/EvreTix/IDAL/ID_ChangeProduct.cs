/*
 * Declares the data-access contract for M_ChangeProduct. Deletes come in single int and
 * string-batch forms, and listings take an ExChangeID with a type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ChangeProduct
    {
        bool Add(M_ChangeProduct card);
        bool UpProductNum(M_ChangeProduct c);
        bool UpProduct(M_ChangeProduct c);
        bool delid(int id);
        /// <summary>
        /// Takes ids as one string, while delid takes one int. DelProduct repeats that same
        /// int-or-string pair as overloads.
        /// </summary>
        bool Delall(string c_id);
        DataTable SelectAll(int ExChangeID,int type);
        bool DelProduct(int id);
        bool DelProduct(string c_id);
    }
}
