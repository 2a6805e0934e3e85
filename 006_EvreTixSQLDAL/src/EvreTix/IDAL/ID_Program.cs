/*
 * Provides access to M_Program records through id-based and string-condition members, a maximum
 * order value per SID, and listings by type, id strings and F_ID. GetPageListContent returns a
 * DataSet for one page, given table, field, page size, current page, order, sort flag and sid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Program
    {
        int GetInsert(M_Program program);
        bool GetUpdate(M_Program program);
        bool InsertUpdate(M_Program program);
        bool GetDelete(int ProgramID);
        int maxorder(int SID);
        bool Delete_Where(string strSQL);
        M_Program GetSelect(int ProgramID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable SelectAllType(int type);
        DataTable Select_All();
        DataTable SelectArice(string ids);
        DataTable Program(int SID, int type);
        DataTable ProgramS(string SID);
        DataTable ProgramID(int F_ID);
        DataSet GetPageListContent(string tablename, string fieldname, int pagesize, int currentpage, string orderid, int sort, string sid);
    }
}
