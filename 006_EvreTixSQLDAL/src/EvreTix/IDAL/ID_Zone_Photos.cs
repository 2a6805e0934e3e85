/*
 * Declares insert, update, delete by ID, single fetch and DataTable queries for M_Zone_Photos;
 * @where is the where parameter written with the verbatim prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Zone_Photos
    {
        int GetInsert(M_Zone_Photos zonephotos);
        bool GetUpdate(M_Zone_Photos zonephotos);
        bool DeleteByGroupID(int ID);
        M_Zone_Photos GetSelect(int ID);
        DataTable Select_All();
        DataTable SelectWhere(string select, string @where, string order);
    }
}
