/*
 * Declares the data-access contract for M_ExChange. Listings and single lookups both take an id
 * with a type int, and deletes come in int and string forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ExChange
    {
        bool Add(M_ExChange card);
        DataTable SelectAll(int cid, int type);
        /// <summary>
        /// Takes two ints, c and type, instead of the model.
        /// </summary>
        bool UpCardType(int c, int type);
        M_ExChange SelectExChangeID(int cid, int type);
        bool delid(int id);
        bool Delall(string c_id);
    }
}
