/*
 * Stores M_GroupFieldPermissions rows keyed by a project, group and field id triple; reads come
 * back as a DataTable per project and group, or as one model for the full triple.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GroupFieldPermissions
    {
        bool Add(M_GroupFieldPermissions info);
        bool Update(M_GroupFieldPermissions info);
        DataTable GroupFieldGetByPGid(int Prid, int Gid);
        M_GroupFieldPermissions GroupFieldPerGetById(int projectid, int groupid, int fieldid);
        int OperateDeleteByPGF(int projectid, int groupid, int fieldid);
    }
}
