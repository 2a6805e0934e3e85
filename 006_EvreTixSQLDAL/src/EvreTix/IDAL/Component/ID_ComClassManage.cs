/*
 * Declares data access for M_ComClassManage entries split into parent and child levels. Each level
 * has its own add and delete calls and its own max query. Lookups return a DataTable, a DataSet, a
 * list or a single model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;
using EvreTix.Model.Component;

namespace EvreTix.IDAL.Component
{
    public interface ID_ComClassManage
    {
        DataTable GetComManage();
        List<M_ComClassManage> GetComChild();
        M_ComClassManage GetComChildID(int id);
        /// <summary>
        /// GetComManageMax and GetComChildMax each return an int and take no filter argument.
        /// </summary>
        int GetComManageMax();
        DataSet GetdataNode(int ClassID);
        DataTable Select_All();
        DataTable Select_AllByID(int classid);
        int GetComChildMax();
        int GetParentCount(int id);
        List<M_ComClassManage> GetComNodeList();
        bool AddComParent(M_ComClassManage mc);
        bool AddComChild(M_ComClassManage mc);
        bool DeleteComParent(int id);
        bool DeleteComChild(int id);
        bool DeleteComChildCh(int id);
        M_ComClassManage GetComChildSelect(int id);
        bool GetComClassUpdate(M_ComClassManage Cominfo);
    }
}
