/*
 * Declares insert, update, upsert and delete by id for M_MuPic records, a delete by string
 * condition, and reads returning one model or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MuPic
    {
        int GetInsert(M_MuPic muPic);
        bool GetUpdate(M_MuPic muPic);
        bool InsertUpdate(M_MuPic muPic);
        bool GetDelete(int MuPicID);
        bool Delete_Where(string strSQL);
        M_MuPic GetSelect(int MuPicID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
