/*
 * Provides access to M_MiUserInfo records with id-based insert, update, upsert, delete and select,
 * a delete and select by caller-supplied strings, and GetSelectUserID, which looks up by user id
 * instead of record id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MiUserInfo
    {
        int GetInsert(M_MiUserInfo miUserInfo);
        bool GetUpdate(M_MiUserInfo miUserInfo);
        bool InsertUpdate(M_MiUserInfo miUserInfo);
        bool GetDelete(int MiUserInfoID);
        bool Delete_Where(string strSQL);
        M_MiUserInfo GetSelect(int MiUserInfoID);
        M_MiUserInfo GetSelectUserID(int UserID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
