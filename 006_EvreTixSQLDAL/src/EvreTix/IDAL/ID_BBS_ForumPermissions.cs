/*
 * Declares CRUD for M_BBS_ForumPermissions, plus a DataTable read filtered by role id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EvreTix.Model;
using System.Data.Common;

namespace EvreTix.IDAL
{
    public interface ID_BBS_ForumPermissions
    {
        int GetInsert(M_BBS_ForumPermissions bbsforumpermissions);
        bool GetUpdate(M_BBS_ForumPermissions bbsforumpermissions);
        /// <summary>
        /// GetUpdateByID is a second update that takes the same model as GetUpdate.
        /// </summary>
        bool GetUpdateByID(M_BBS_ForumPermissions bbsforumpermissions);
        bool DeleteByGroupID(int ForumPermissionsID);
        M_BBS_ForumPermissions GetSelect(int ForumPermissionsID);
        DataTable Select_All();
        DataTable GetForumPermissionsByRoleID(int RoleID);
    }
}
