/*
 * Provides access to M_NodeRole records through id-based and string-condition insert, update,
 * delete and select members, plus a lookup by node id and role id where the role id is passed as a
 * string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_NodeRole
    {
        int GetInsert(M_NodeRole nodeRole);
        bool GetUpdate(M_NodeRole nodeRole);
        bool InsertUpdate(M_NodeRole nodeRole);
        bool GetDelete(int NodeRoleID);
        bool Delete_Where(string strSQL);
        M_NodeRole GetSelect(int NodeRoleID);
        DataTable GetSelectNodeANDRid(int Nodeid, string RoleID);
        DataTable Select_Where(string strSQL, string strSelect, string Orderby);
        DataTable Select_All();
    }
}
