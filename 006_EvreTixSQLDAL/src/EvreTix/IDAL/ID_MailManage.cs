/*
 * Provides access to M_MailManage records: an insert returning an int, bool update, upsert and
 * delete members, a delete by string condition, and reads returning one model or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_MailManage
    {
        int GetInsert(EvreTix.Model.M_MailManage mailManage);
        bool GetUpdate(EvreTix.Model.M_MailManage mailManage);
        bool InsertUpdate(EvreTix.Model.M_MailManage mailManage);
        bool GetDelete(int MailManageID);
        bool Delete_Where(string strSQL);
        M_MailManage GetSelect(int MailManageID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
