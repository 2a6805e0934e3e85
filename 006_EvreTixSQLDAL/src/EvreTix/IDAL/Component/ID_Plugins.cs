/*
 * Declares insert, update, status change, delete and filtered or ranged reads of M_Plugins rows.
 */
using System;
using System.Data;
using EvreTix.Model.Component;

namespace EvreTix.IDAL.Component
{
    public interface ID_Plugins
    {
        int Add(M_Plugins plugins);
        DataTable GetTable(string where);
        /// <summary>
        /// This overload adds begin and end int bounds to the same where string.
        /// </summary>
        DataTable GetTable(int begin, int end, string where);
        int Update(M_Plugins plugins);
        int UpdateStatus(int Status, string ids);
        M_Plugins GetModel(int id);
        int Del(int id);
        int Del(string ids);
    }
}
