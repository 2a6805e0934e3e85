/*
 * Declares the contract for M_UserBank records. Insert returns an int, update, upsert and deletes
 * return bool, and reads return an M_UserBank or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_UserBank
    {
        int GetInsert(M_UserBank userBank);
        bool GetUpdate(M_UserBank userBank);
        bool InsertUpdate(M_UserBank userBank);
        bool GetDelete(int UserBankID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_UserBank GetSelect(int UserBankID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
