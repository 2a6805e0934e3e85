/*
 * Declares the contract for M_WapForum_Class records. Unlike most contracts here, its multi-row
 * reads return List<M_WapForum_Class> rather than DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_WapForum_Class
    {
        int GetInsert(M_WapForum_Class M_WapForum_class);
        bool GetUpdate(M_WapForum_Class wapClass);
        bool GetDelete(int id);
        M_WapForum_Class GetSelectByid(int id);
        List<M_WapForum_Class> GetSelectAll();
        List<M_WapForum_Class> GetSelectByclassId(int classId);
        M_WapForum_Class GetSelectByName(string name);
    }
}
