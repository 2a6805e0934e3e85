/*
 * Declares M_SNum data access: an int-returning insert, bool writes including InsertUpdate, and
 * deletion by id or where text. Reads return one model or DataTables: all rows, a key-based
 * search, or where, select and order strings.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_SNum
    {
        int GetInsert(EvreTix.Model.M_SNum sNum);
        DataTable LikeSelect_All(string key);
        bool GetUpdate(EvreTix.Model.M_SNum sNum);
        bool InsertUpdate(EvreTix.Model.M_SNum sNum);
        bool GetDelete(int SNumID);
        bool Delete_Where(string strSQL);
        EvreTix.Model.M_SNum GetSelect(int SNumID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
