/*
 * Declares data access for M_CutModule: one insert and lookups by several int keys. It also
 * exposes two mapping helpers as part of the contract.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Model.Component;

namespace EvreTix.IDAL.Component
{
    public interface ID_CutModule
    {
        int AddBasic(M_CutModule mcutmodule);
        System.Collections.Generic.IList<M_CutModule> SelectAllByID(int id);
        M_CutModule SelectAllByCID(int id);
        object SelectClassTitle(int classid);
        bool IsExist(int comid);
        System.Collections.Generic.IList<M_CutModule> SelectAllByUiD(int uid);
        /// <summary>
        /// getAddBasic turns an M_CutModule into a SqlParameter[], and getCutModule takes a
        /// SqlDataReader, so these members depend on SqlClient types.
        /// </summary>
        SqlParameter[] getAddBasic(M_CutModule mcm);
        M_CutModule getCutModule(SqlDataReader reader);
    }
}
