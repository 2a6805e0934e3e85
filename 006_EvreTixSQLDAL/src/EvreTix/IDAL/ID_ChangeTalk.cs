/*
 * Declares the data-access contract for M_ChangeTalk: add, delete by int or string, and listing by
 * ExChangeID and type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_ChangeTalk
    {
        bool Add(M_ChangeTalk card);
        bool delid(int id);
        bool Delall(string c_id);
        DataTable SelectAll(int ExChangeID, int type);
    }
}
